/*
 * Reads a Mensor DPG pressure gauge over serial and plots the readings live in a chart dialog
 * until the user closes it or the sample limit is reached. A background task polls the gauge and
 * pushes points and status text into the chart. Meanwhile Execute shows the dialog, waits for it
 * to close, then awaits the poll task and disposes the gauge. The factory is exported for
 * composition and needs no Dna2 handle.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using System.Xml.Serialization;
using StepInterfaces;

using Dna2DLib;
using OxyPlot;
using OxyPlot.Axes;
using System.ComponentModel.Composition;
using OxyPlot.Series;

namespace Dna2Components.TC
{
    public class MensorDpgTestStep : IStep
    {
        public const string StepDescription = "Mensor DPG 2400 test";

        private bool _simulation;
        private MensorDpg _mensor;
        private LoadCellBuffer _loadCellBuffer;

        public MensorDpgTestStep(bool simulation)
        {
            _simulation = simulation;
        }

        public async Task Execute()
        {
            // In simulation the gauge is never opened and no chart appears.
            if (_simulation)
                return;
            // Opens the gauge on onboard COM2 at 230400 baud.
            var _mensor = new MensorDpg(Rs232Ports.ONBOARD_COM2, 230400);
            _mensor.Initialize();

            // Allow the Mensor DPG time to reset itself
            await Task.Delay(1000);

            // Create the chart and series to display.
            var chart = new LineChartDialog("Mensor DPG Test", 1500, 800, 0, 0, 0, 15);
            var mensorSeries = "Mensor";
            chart.AddSeries(mensorSeries, OxyColors.Green);
            var pollTask = Task.Run(async () =>
            {
                var dataPointCount = 0;
                // Takes at most 600 samples, one about every 100 ms plus read time, so roughly a
                // minute; closing the chart ends the loop early at the next check.
                for (int i = 0; i < 600 && !chart.IsClosed; i++)
                {
                    var currentReading = _mensor.ReadPressure();
                    // The x value is the sample index, not elapsed time.
                    chart.UpdateSeries(mensorSeries, new DataPoint(dataPointCount++, currentReading));
                    chart.UpdateStatus(currentReading.ToString());
                    await Task.Delay(100);
                }
            });

            // Display the dialog telling us the reading from the Mensor.
            chart.ShowDialog();

            // Wait for the UI to close, then allow gauge to be disposed.
            while (!chart.IsClosed)
                await Task.Delay(100);
            // Awaiting the poll loop first keeps it from reading a disposed gauge, and finally
            // disposes the gauge even when the loop threw.
            try
            {
                await pollTask;
            }
            finally
            {
                _mensor.Dispose();
            }
        }
    }


    /// <summary>
    /// The MEF Export lets a composition container discover this factory as an IStepFactory; it
    /// uses the implicit public parameterless constructor.
    /// </summary>
    [Export(typeof(IStepFactory))]
    public class MensorDpgTestStepFactory : IStepFactory
    {
        public string Description
        {
            get
            {
                return MensorDpgTestStep.StepDescription;
            }
        }

        public IStepPrototype CreateNew()
        {
            return new MensorDpgTestStepPrototype();
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer ser = new XmlSerializer(typeof(MensorDpgTestStepPrototype));
            MensorDpgTestStepPrototype msp = ser.Deserialize(dataStream) as MensorDpgTestStepPrototype;
            return msp;
        }

        public class MensorDpgTestStepPrototype : IStepPrototype
        {
            [StepInterfaces.Attributes.SimulationFlagAttribute]
            [System.ComponentModel.DisplayName(@"Simulation")]
            public bool Simulation { get; set; }

            public override string ToString()
            {
                return MensorDpgTestStep.StepDescription;
            }

            public MensorDpgTestStepPrototype()
            {
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new MensorDpgTestStep(Simulation);
                return step;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer ser = new XmlSerializer(typeof(MensorDpgTestStepPrototype));
                ser.Serialize(dataStream, this);
                return;
            }
        }
    }
}
