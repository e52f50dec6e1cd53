/*
 * Runs a timed vacuum check. It polls the coarse vacuum of the fluidics controller node about
 * every 100 ms and plots each reading against a threshold line in a modal chart dialog. It throws
 * StepFailedException when the last reading lands on the wrong side of that threshold. The factory
 * either creates a prototype or XML-deserializes one, and then re-attaches the Dna2 reference,
 * which is private and so never written by XmlSerializer. Instantiate wires a declared "Starting
 * Pressure" input into the step and exposes GetEndingPressure as an output, which reads 0 until a
 * non-simulated Execute has sampled.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Threading.Tasks;
using System.Xml.Serialization;
using Dna2DLib;
using StepInterfaces;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;
using System.Diagnostics;
using OxyPlot;
using OxyPlot.WindowsForms;

namespace Dna2Components.DG
{
	public class ChartCoarseVacuumStep : IStep
    {
        public const string StepDescription = "DG - Chart coarse vacuum step";

        protected Dna2 _dna2;

        private readonly bool _simulation;
		private readonly uint _delayLength;
		private readonly double _threshold;
		private readonly bool _maintainVacuum;
		private readonly IInputSource<double> _startingPressure;
		private readonly string _chartTitle;
        private readonly string _traceName;
		
		/// <summary>
		/// Null until InitializeNodes runs at the start of a non-simulated Execute, and rebuilt on
		/// every run.
		/// </summary>
		private NodeContainer DGFluidicsController; 
        /// <summary>
        /// The latest converted reading. The polling task writes it, and Execute and
        /// GetEndingPressure read it after that task has finished. It stays 0 in simulation.
        /// </summary>
        private double _vacuum = 0;

        public ChartCoarseVacuumStep(Dna2 dna2, uint delayLength, double threshold, bool maintainVacuum, IInputSource<double> startingPressure, string chartTitle, string traceName, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
			_delayLength = delayLength;
			_threshold = threshold;
			_maintainVacuum = maintainVacuum;
			_startingPressure = startingPressure;
			_chartTitle = chartTitle;
            _traceName = traceName;
        }

        public async Task Execute()
        {
            if (!_simulation)
            {
                // Set inside the background task and read only after that task is awaited, so the
                // value seen is final.
                bool testFailed = false;
                InitializeNodes();
                // The last numeric argument is built from the starting-pressure input read once
                // here, while the threshold line below re-reads that input on every sample.
                LineChartDialog chart = new LineChartDialog(_chartTitle, 800, 500, 0, _delayLength, 0, _startingPressure.Get() + 1);
                var thresholdTitle = "Threshold";
                chart.AddSeries(thresholdTitle, OxyColors.Red);
                chart.AddSeries(_traceName, OxyColors.Blue);
                // Polling runs on a thread-pool task because ShowDialog blocks the calling thread
                // until the dialog closes.
                Task t = Task.Run(async () =>
                {
                    Stopwatch stopwatch = new Stopwatch();
                    stopwatch.Start();
                    // Sampling ends when the user closes the chart or when _delayLength seconds
                    // pass. With the default Timeout of 30, that is at most about 300 samples,
                    // fewer because each API call adds time.
                    while (!chart.IsClosed && stopwatch.Elapsed.TotalSeconds < _delayLength)
                    {
                        //first save elapsed time 
						double elapsedTimeTotalSeconds = stopwatch.Elapsed.TotalSeconds;
						//Next get the Vacuum and plot
                        Response vacuumValueResponse = Utils.CheckForApiError(DGFluidicsController.DGFluidicsController.GetCoarseVacuum(), StepDescription, "getting the coarse vacuum");
                        _vacuum = DG_Utils.RawToVacuum(vacuumValueResponse.ParameterByNameAsDecimal("value"));
                        chart.UpdateStatus(_traceName + " = " + _vacuum.ToString("F2"));
						chart.UpdateSeries(_traceName, new OxyPlot.DataPoint(elapsedTimeTotalSeconds, _vacuum));
						// The threshold is plotted at the same x as the reading, as starting
						// pressure plus _threshold.
						chart.UpdateSeries(thresholdTitle, new OxyPlot.DataPoint(elapsedTimeTotalSeconds, _startingPressure.Get() + _threshold));

						System.Threading.Thread.Sleep(100);
                    }

                    //check to see if the final vacuum is above our threshold
					if ((_maintainVacuum && _vacuum > Math.Abs(_startingPressure.Get() + _threshold)) || (!_maintainVacuum && _vacuum < Math.Abs(_startingPressure.Get() + _threshold)))
                    {
                        // The pass/fail check uses the last sampled value and compares it with the
                        // absolute value of the limit. For example, with a start of 10 and a
                        // change of 1 the limit is 11: when maintaining, 11.5 fails, and when not
                        // maintaining, 10.5 fails.
                        chart.UpdateStatus("Test Failed:  " + _traceName + " = " + _vacuum.ToString("F2"));
                        testFailed = true;
                    }
                    else
                    {
                        chart.UpdateStatus("Test Passed:  " + _traceName + " = " + _vacuum.ToString("F2"));
                        // AutoClose is called only on a pass, so after a failure nothing here
                        // closes the chart and the failure status stays visible until the user
                        // dismisses it.
                        chart.AutoClose();
                    }
                });
                // Once the dialog is gone, the code waits for IsClosed and then awaits the task.
                // Awaiting the task rethrows any exception raised while polling and guarantees
                // testFailed and _vacuum are final.
                chart.ShowDialog();
                while (!chart.IsClosed) await Task.Delay(100);
                await t;
                if (testFailed)
                {
                    throw new StepFailedException(StepDescription, "vacuum test failed with " + _traceName + " = " + _vacuum.ToString("F2"));
                }
            }
        }

        /// <summary>
        /// Bound as the step's output through a method group, so the engine gets whatever _vacuum
        /// holds when it calls this.
        /// </summary>
        public double GetEndingPressure()
        {
			return _vacuum;
        }

        private void InitializeNodes()
        {
            DGFluidicsController = new NodeContainer(_dna2, NodeIds.DGFluidicsController);
        }


   }

    public class ChartCoarseVacuumStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description => ChartCoarseVacuumStep.StepDescription;

        //this constructor is for the APE, where the 
        //  engine will instantiate a factory of this type
        internal ChartCoarseVacuumStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new ChartCoarseVacuumStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer xSer = new XmlSerializer(typeof(ChartCoarseVacuumStepPrototype));
            ChartCoarseVacuumStepPrototype prototype = xSer.Deserialize(dataStream) as ChartCoarseVacuumStepPrototype;
            // The parameterless constructor used by XmlSerializer leaves _dna2 null, so it must be
            // set here before Instantiate.
            prototype.Dna2 = _dna2;
            return prototype;
        }

        public class ChartCoarseVacuumStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;

            internal Dna2 Dna2 { set { _dna2 = value; } }

            [SimulationFlag]
            [DisplayName("Simulation")]
            public bool Simulation { get; set; }

			[DisplayName("Timeout (sec)")]
            public uint Timeout { get; set; }

            [DisplayName("Change in Pressure (psi)")]
			public double PressureChange { get; set; }

            [DisplayName("Maintaing Pressure? (True/False")]
			public bool MaintainPressure { get; set; }

            [DisplayName("Chart Title")]
			public string ChartTitle { get; set; }

            [DisplayName("Trace Name")]
            public string TraceName { get; set; }

            public override string ToString()
            {
                return ChartCoarseVacuumStep.StepDescription;
            }

            /// <summary>
            /// These defaults apply only to prototypes from CreateNew; deserialized prototypes take
            /// their values from the XML.
            /// </summary>
            public ChartCoarseVacuumStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;
                Timeout = 30;
				PressureChange = 1;
				MaintainPressure = true;
				ChartTitle = "Chart Title";
                TraceName = "Trace Name";
            }

            public ChartCoarseVacuumStepPrototype()
            {
            }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                // Timeout becomes the sampling window in seconds and PressureChange becomes the
                // threshold offset added to the starting-pressure input.
                ChartCoarseVacuumStep s = new ChartCoarseVacuumStep(_dna2, Timeout, PressureChange, MaintainPressure, visitor.DeclareDoubleInput("Starting Pressure (psi)"), ChartTitle, TraceName, Simulation);
                visitor.DeclareDoubleOutput(s.GetEndingPressure, "Ending Pressure (psi)");
                return s;
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer xSer = new XmlSerializer(typeof(ChartCoarseVacuumStepPrototype));
                xSer.Serialize(dataStream, this);
            }
        }
    }
}
