/*
 * Charts the DG oil-trimming fine vacuum against a pass limit while a worker task polls the
 * device, then passes or fails the step on the last reading. Execute builds the chart dialog,
 * starts the polling task, shows the dialog modally and awaits the task once the dialog closes.
 * The task and Execute share _pressure and a local failure flag. The factory creates a prototype
 * or reads one back from XML, and the prototype's Instantiate wires up the starting-pressure input
 * and the ending-pressure output.
 */
using Dna2CSharp;
using StepInterfaces;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using OxyPlot;

namespace Dna2Components.DG
{
    public class ChartOilTrimmingPressureStep : IStep
    {
        public const string StepDescription = "DG - Chart oil trimming pressure step";

        protected Dna2 _dna2;
        private readonly bool _simulation;
        private readonly uint _delayLength;
        private readonly double _threshold;
        /// <summary>
        /// When true the step fails if the reading's magnitude drops below the limit; when false it
        /// fails if the magnitude rises above it.
        /// </summary>
        private readonly bool _maintainPressure;
        private readonly IInputSource<double> _startingPressure;
        private readonly string _chartTitle;
        private readonly string _traceName;
        /// <summary>
        /// Assigned by InitializeNodes at the start of each non-simulated Execute and null before
        /// that.
        /// </summary>
        private NodeContainer DGFluidicsController;

        /// <summary>
        /// Holds the last reading after DG_Utils.RawToVacuum. The polling task writes it and
        /// GetEndingPressure returns it, so in simulation the output stays 0 unless an earlier
        /// Execute on this instance set it.
        /// </summary>
        private double _pressure = 0;
        
        public ChartOilTrimmingPressureStep(Dna2 dna2, uint delayLength, double threshold, bool maintainPressure, 
            IInputSource<double> startingPressure, string chartTitle, string traceName, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
            _delayLength = delayLength;
            _threshold = threshold;
            _maintainPressure = maintainPressure;
            _startingPressure = startingPressure;
            _chartTitle = chartTitle;
            _traceName = traceName;
        }

        public async Task Execute()
        {
            bool testFailed = false;
            // Simulation returns before touching the device or opening a chart, so the step
            // passes.
            if (_simulation) return;

            // Must run before the worker starts, because the worker reads DGFluidicsController on
            // every pass.
            InitializeNodes();
            
            // The y axis runs from 0, or one below the starting input where that is lower, to one
            // above the input's magnitude, so a vacuum trace and the threshold (a magnitude) show.
            LineChartDialog chart = new LineChartDialog(_chartTitle, 800, 500, 0, _delayLength, Math.Min(0, _startingPressure.Get() - 1), Math.Abs(_startingPressure.Get()) + 1);

            string thresholdTitle = "Threshold";
            // Drawn as a flat line at limitChange so the trace can be compared against it by eye.
            chart.AddSeries(thresholdTitle, OxyColors.DarkGoldenrod);
            chart.AddSeries(_traceName, OxyColors.Green);

            //This potentially long running task is awaited after the dialog closes
            Task worker = Task.Run(async () =>
            {
                Stopwatch sw = new Stopwatch();
                sw.Start();

                // The pass limit is the starting pressure's magnitude minus the threshold,
                // computed once. For example, a starting input of -12.0 and a threshold of 1.5
                // give 10.5. In maintain mode a final magnitude of 10.2 fails and 10.8 passes, and
                // the other mode reverses that. A reading exactly at the limit passes in both
                // modes.
                double limitChange = Math.Abs(_startingPressure.Get()) - _threshold;
                // Polls until the user closes the dialog or the timeout elapses. With a zero
                // timeout the body never runs, and the verdict uses whatever _pressure already
                // held.
                while (!(chart.IsClosed) && sw.Elapsed.TotalSeconds < _delayLength)
                {
                    double elaspsedSec = sw.Elapsed.TotalSeconds;
               
                    // CheckForApiError throws inside the worker task, and the exception fails the
                    // step when the task is awaited after the dialog closes.
                    Response result = Dna2DLib.Utils.CheckForApiError(DGFluidicsController.DGOilTrimming.GetFineVacuum(), StepDescription, "getting the oil trimming pressure");
                    _pressure = DG_Utils.RawToVacuum(result.ParameterByNameAsDecimal("value"));
                    var startingPressure = _startingPressure.Get();

                    // Turns the trace red while the current reading sits on the failing side of
                    // the limit, as a live preview of the final verdict.
                    if ((_maintainPressure && Math.Abs(_pressure) < limitChange) || (!_maintainPressure && Math.Abs(_pressure) > limitChange))
                    {
                        chart.ChangeSeriesColor(_traceName, OxyColors.Red);
                    }
                    else
                    {
                        chart.ChangeSeriesColor(_traceName, OxyColors.Green);
                    }

                    chart.UpdateStatus("Threshold = " + (limitChange).ToString("F2") + "  " + _traceName + " = " + _pressure.ToString("F2"));
                    // X values are elapsed seconds, which matches the 0.._delayLength x range
                    // given to the chart.
                    chart.UpdateSeries(_traceName, new DataPoint(elaspsedSec, _pressure));
                    chart.UpdateSeries(thresholdTitle, new DataPoint(elaspsedSec, limitChange));

                    //Delay is to give ui thread a chance to update the chart so it doesn't freeze
                    Thread.Sleep(100);
                }

                // Only the last sample decides the result, so a brief excursion that recovers
                // before the loop ends still passes.
                if ((_maintainPressure && Math.Abs(_pressure) < limitChange) || (!_maintainPressure && Math.Abs(_pressure) > limitChange))
                {
                    chart.UpdateStatus("Test Failed:  " + _traceName + " = " + _pressure.ToString("F2"));
                    // This write goes to a captured local that Execute reads only after awaiting
                    // the worker, so it is seen there.
                    testFailed = true;
                }
                else
                {
                    chart.UpdateStatus("Test Passed:  " + _traceName + " = " + _pressure.ToString("F2"));
                    // On a pass the dialog closes by itself. On a fail it stays open showing the
                    // failure status until the user closes it, which also ends the wait in
                    // Execute.
                    chart.AutoClose();
                    testFailed = false;
                }
            });

            //This will block current thread, but keep the UI alive
            chart.ShowDialog();
            // Once the dialog is closed the worker sees IsClosed on its next check and leaves its
            // loop, and awaiting it then waits for the verdict to be recorded.
            while (!(chart.IsClosed))
            {
                await Task.Delay(100);
            }
            await worker;

            if (testFailed)
            {
                // Thrown only after the dialog has closed, so the user has already seen the
                // failure status.
                throw new StepFailedException(StepDescription, "Oil trimming pressure test failed");
            }
        }

        private void InitializeNodes()
        {
            DGFluidicsController = new NodeContainer(_dna2, NodeIds.DGFluidicsController);

            // A node without the oil-trimming service fails the step before any chart is created.
            if (DGFluidicsController.DGOilTrimming == null)
            {
                throw new StepFailedException(StepDescription, "DG Oil Trimming service unavailable");
            }
        }


        /// <summary>
        /// Bound as the step's "Ending Pressure (psi)" output, and returns whatever the last poll
        /// stored.
        /// </summary>
        public double GetEndingPressure()
        {
            return _pressure;
        }
    }

    /// <summary>
    /// Hands out prototypes carrying the shared Dna2 handle. The handle is not part of the XML, so
    /// Deserialize puts it back on each loaded prototype.
    /// </summary>
    public class ChartOilTrimmingPressureStepFactory : IStepFactory
    {
        private Dna2 _dna2;
        public string Description => ChartOilTrimmingPressureStep.StepDescription;

        internal ChartOilTrimmingPressureStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new ChartOilTrimmingPressureStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(System.IO.Stream dataStream, IDeserializeFileService fileServices)
        {
            var serializer = new System.Xml.Serialization.XmlSerializer(typeof(ChartOilTrimmingPressureStepPrototype));
            var protoType = serializer.Deserialize(dataStream) as ChartOilTrimmingPressureStepPrototype;
            protoType.Dna2 = _dna2;
            return protoType;
        }

        /// <summary>
        /// Editable, XML-persisted settings for one step. XmlSerializer writes the public
        /// read-write properties, and the write-only internal Dna2 is left out.
        /// </summary>
        public class ChartOilTrimmingPressureStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;
            private bool _simulation;
            private uint _delayLength;
            private double _limitChange;
            private bool _limitMax;
            private string _chartTitle;
            private string _traceName;

            internal Dna2 Dna2
            {
                set
                {
                    _dna2 = value;
                }
            }

            [SimulationFlag]
            [DisplayName("Simulation")]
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

            [DisplayName("Timeout (sec)")]
            public uint Timeout
            {
                get
                {
                    return _delayLength;
                }

                set
                {
                    _delayLength = value;
                }
            }
            /// <summary>
            /// Passed to the step as its threshold, which is subtracted from the starting
            /// pressure's magnitude.
            /// </summary>
            [DisplayName("Change in Pressure (psi)")]
            public double PressureChange
            {
                get
                {
                    return _limitChange;
                }

                set
                {
                    _limitChange = value;
                }
            }
            /// <summary>
            /// Stored in _limitMax and passed on as the step's maintainPressure flag.
            /// </summary>
            [DisplayName("Maintaing Pressure? (True/False")]
            public bool MaintainPressure
            {
                get
                {
                    return _limitMax;
                }

                set
                {
                    _limitMax = value;
                }
            }

            [DisplayName("Chart Title")]
            public string ChartTitle
            {
                get
                {
                    return _chartTitle;
                }

                set
                {
                    _chartTitle = value;
                }
            }

            [DisplayName("Trace Name")]
            public string TraceName
            {
                get
                {
                    return _traceName;
                }

                set
                {
                    _traceName = value;
                }
            }


            public override string ToString()
            {
                return ChartOilTrimmingPressureStep.StepDescription;
            }

            /// <summary>
            /// Defaults for a new step are a 30 s timeout, a 1 psi change and maintain mode.
            /// </summary>
            public ChartOilTrimmingPressureStepPrototype(Dna2 dna2) : this()
            {
                _dna2 = dna2;

                Timeout = 30;
                PressureChange = 1;
                MaintainPressure = true;
                ChartTitle = "Chart Title";
                TraceName = "Trace Name";
            }

            /// <summary>
            /// XmlSerializer needs this parameterless constructor. Values found in the XML then
            /// overwrite the field defaults.
            /// </summary>
            public ChartOilTrimmingPressureStepPrototype(){}

            /// <summary>
            /// The starting pressure is read at run time from a declared input rather than stored
            /// as a setting. The ending-pressure output is bound to the new step's
            /// GetEndingPressure.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new ChartOilTrimmingPressureStep(_dna2, Timeout, PressureChange, MaintainPressure,
                    visitor.DeclareDoubleInput("Starting Pressure (psi)"), 
                    ChartTitle, TraceName, Simulation);
                visitor.DeclareDoubleOutput(step.GetEndingPressure, "Ending Pressure (psi)");
                return step;
            }

            public void Serialize(System.IO.Stream dataStream, ISerializeFileService fileServices)
            {
                var serializer = new System.Xml.Serialization.XmlSerializer(typeof(ChartOilTrimmingPressureStepPrototype));
                serializer.Serialize(dataStream, this);
            }
        }
    }
}
