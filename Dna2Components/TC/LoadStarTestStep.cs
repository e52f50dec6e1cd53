/*
 * Reads a LoadStar load cell fixture over RS-232 port 1 at 230400 baud and plots its readings live
 * in a chart for about a minute. It then keeps the port open until the user closes the chart.
 * LoadStarTestStepFactory is exported through MEF as an IStepFactory. Its prototype holds only the
 * simulation flag, stores it with XmlSerializer and passes it to the step on Instantiate. In
 * simulation, Execute returns at once without touching hardware.
 */
using StepInterfaces;
using StepInterfaces.Exceptions;
using StepInterfaces.Attributes;

using System.Threading.Tasks;
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.IO;
using System.ComponentModel.Composition;

namespace Dna2Components.TC
{

	public class LoadStarTestStep : IStep
	{
		public const string StepDescription = "Loadstar test";

        // Fields:

        private bool _simulation;
        private Dna2DLib.Loadcell _loadcell;
        private Dna2DLib.LoadCellBuffer _loadCellBuffer;

		public LoadStarTestStep(bool simulation)
		{
            _simulation = simulation;
        }

        public async Task Execute()
        {
			if (_simulation)
				return;
			_loadcell = new Dna2DLib.Loadcell(Dna2DLib.Rs232Ports.Rs232Port1, 230400);
			var portOpened = _loadcell.Connect();
			await Task.Delay(1000);
			if (!portOpened)
			{
				throw new StepFailedException(StepDescription, "unable to connect to the LoadStar test fixture");
			}
			_loadcell.SelectAllSensors();
			_loadcell.Tare();
			var chart = new UserControlChart(true, StepDescription, 0, 0);
			chart.VisibleSampleCountEnabled = true;
			chart.VisibleSampleCount = 1000;
			var series = chart.CreateSeries();
			series.Title = "Loadstar Fixture reading in lbs";
			chart.Show();
			double loadVal;
			int counter = 0;
			int tareCounter = 0;
			// Runs 60 * 10 = 600 iterations with a 100 ms delay each, so roughly 60 seconds of
			// sampling plus read time; the 600 points stay under the VisibleSampleCount of 1000.
			while (tareCounter < (60 * 10))
			{
				loadVal = _loadcell.ReadValue();
				// X is the running sample index and Y is the raw reading divided by 1000.
				chart.AddToSeries(series, new OxyPlot.DataPoint(counter++, loadVal / 1000));
				// A second Tare is sent at iteration 100, about ten seconds in; reading and
				// plotting carry on through it.
				if (tareCounter == 100) _loadcell.Tare();
				await Task.Delay(100);
				tareCounter++;
			}
			// After sampling stops the chart stays open, and the load cell is disposed only once
			// the user has closed it.
			while (!chart.IsClosed)
			{
				await Task.Delay(100);
			}
			_loadcell.Dispose();
		}
	}

	[Export(typeof(IStepFactory))]
	public class LoadStarTestStepFactory : IStepFactory
	{
		public class LoadStarTestStepPrototype : IStepPrototype
		{
            bool _simulation;

            [DisplayName("Simulation")]
            [StepInterfaces.Attributes.SimulationFlag]
			public bool Simulation
			{
				get
				{
					return _simulation;
				}
				set
				{
					_simulation = value;
				}
			}

			public override string ToString()
			{
				return LoadStarTestStep.StepDescription;
			}
			public LoadStarTestStepPrototype() { }
			#region IStepParameterized

			public IStep Instantiate(IInstantiationVisitor visitor)
			{
				var step = new LoadStarTestStep(Simulation);
				return step;
			}
			public void Serialize(global::System.IO.Stream dataStream, ISerializeFileService fileServices)
			{
				var serializer = new XmlSerializer(typeof(LoadStarTestStepPrototype));
				serializer.Serialize(dataStream, this);
			}

            #endregion
        }

		public string Description => LoadStarTestStep.StepDescription;

		public IStepPrototype CreateNew()
		{
			return new LoadStarTestStepPrototype();
		}

		public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
		{
			var serializer = new XmlSerializer(typeof(LoadStarTestStepPrototype));
			var prototype = serializer.Deserialize(dataStream) as LoadStarTestStepPrototype;
			return prototype;
		}
	}
}
