/*
 * Runs a heater check on the DG local controller while showing a live temperature chart. The file
 * also holds the factory and the XML-serialized prototype that create the step. Execute starts
 * HeatAndWaitForHeater on the thread pool, which turns the heater on, waits for one of six
 * controller events and records the outcome in _testStatus and _failureDescription. Meanwhile
 * Execute reads the setpoint, opens a chart dialog and starts MeasureTemp, which plots the
 * temperature every 100 ms until that status leaves InProgress. Execute throws StepFailedException
 * unless the status ended as Passed.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Dna2DLib;
using System.IO;
using System.Xml.Serialization;
using StepInterfaces;
using Dna2CSharp;
using StepInterfaces.Attributes;
using System.ComponentModel;
using StepInterfaces.Exceptions;
using OxyPlot;
using NLog;



namespace Dna2Components.DG
{
    /// <summary>
    /// Holds the settings passed in by its prototype, plus the status fields through which the two
    /// background tasks report back to Execute.
    /// </summary>
    public class HeaterTestStep : IStep
    {
        public const string StepDescription = "DG - Turn on the heater and verify it reaches setpoint";
        private const int DEFAULT_POLLING_CYCLE = 100;  // milliseconds
        private Dna2 _dna2;
        private bool _simulation;
        private uint _heaterTimeout;   // milliseconds
        /// <summary>
        /// Written by HeatAndWaitForHeater (Passed or Failed) and by MeasureTemp (Cancelled), and
        /// read both by MeasureTemp's loop and by Execute after the chart dialog returns.
        /// </summary>
        private TestStatus _testStatus;
        /// <summary>
        /// Stays empty when the test passes; otherwise it is set together with _testStatus and
        /// becomes the message of the StepFailedException thrown by Execute.
        /// </summary>
        private string _failureDescription = "";
        /// <summary>
        /// Null until InitializeNodes runs inside Execute after the simulation check, so the
        /// background tasks must not start before that call.
        /// </summary>
        private NodeContainer DGLocalController;

        public HeaterTestStep(Dna2 dna2, bool simulation, uint heaterTimeout)
        {
            _dna2 = dna2;
            _simulation = simulation;
            // The prototype supplies seconds and the Event wait takes milliseconds, so a
            // HeaterTimeout of 30 is stored as 30000.
            _heaterTimeout = heaterTimeout * 1000;
        }

        public async Task Execute()
        {
            // In simulation mode no hardware calls, chart or background tasks are made, and the
            // step completes at once.
            if (_simulation) return;

            InitializeNodes();

            // start a background task that turns on the heater and waits for it to reach setpoint
            _testStatus = TestStatus.InProgress;
            // Status is set to InProgress before either task starts so MeasureTemp's loop does not
            // exit on its first check; this task is not awaited, and its result arrives only
            // through the status fields.
            Task.Run(HeatAndWaitForHeater);

            // request the heater setpoint
            Response response = Utils.CheckForApiError(
                DGLocalController.DGLocalController.HeaterSetpoint(),
                StepDescription,
                "getting heater setpoint");
            // The setpoint is read once and drawn as a flat red line; the chart's last constructor
            // argument is 10 above it, so a setpoint of 60 passes 70.
            float targetTemp = response.ParameterByNameAsDecimal("HeaterSetpoint");

            // create and initialize the chart
            var chart = new LineChartDialog("Heat Staker Temperature", 1500, 500, 0.0, 0, 0, targetTemp + 10);
            var tempSeries = "Heat Staker Temperature";
            var setpointSeries = "Heat Staker Setpoint";

            chart.AddSeries(setpointSeries, OxyColors.Red);
            chart.AddSeries(tempSeries, OxyColors.Green);

            // start a background task to plot the data
            _ = Task.Run(MeasureTemp);

            // display the chart (blocks until the user closes it)
            chart.ShowDialog();

            // turn off the heater
            Utils.CheckForApiError(
                DGLocalController.DGLocalController.HeaterOff(),
                StepDescription,
                "turning off the heater");

            // throw exceptions if something went wrong during the test
            if (_testStatus != TestStatus.Passed)
            {
                // Covers both a Failed result from the heater task and a Cancelled result from
                // MeasureTemp; the message is whichever description was stored last.
                throw new StepFailedException(StepDescription, _failureDescription);
            }

            // wait until the chart is closed
            while (!chart.IsClosed)
            {
                await Task.Delay(DEFAULT_POLLING_CYCLE);
            }

            // A local function, so it can use chart, targetTemp and the two series names; each
            // pass reads the temperature and adds one point to both series at the same elapsed
            // time.
            async Task MeasureTemp()
            {
                // runs in the background, reads current temp and updates the chart status
                var stopwatch = new System.Diagnostics.Stopwatch();
                stopwatch.Start();
                string lastText = "";

                // Ends once the heater task sets Passed or Failed, or after this loop itself marks
                // the test Cancelled.
                while (_testStatus == TestStatus.InProgress)
                {
                    if (chart.IsClosed)
                    {
                        // After Cancelled is set, this pass still reads and plots one more sample
                        // before the while condition stops the loop.
                        _testStatus = TestStatus.Cancelled;
                        _failureDescription = "Heat Staker test cancelled";
                    }

                    Response tempResponse = Utils.CheckForApiError(
                        DGLocalController.DGLocalController.GetHeaterTemp(),
                        StepDescription,
                        "getting heater temp");

                    float temp = tempResponse.GetFirstAsDecimal();

                    // The X value is seconds since plotting started, not since HeaterOn was sent.
                    var seconds = stopwatch.Elapsed.TotalSeconds;

                    lastText = $"Temp = {temp}";
                    chart.UpdateStatus(lastText);
                    chart.UpdateSeries(setpointSeries, new DataPoint(seconds, targetTemp));
                    chart.UpdateSeries(tempSeries, new DataPoint(seconds, temp));

                    await Task.Delay(DEFAULT_POLLING_CYCLE);
                }

                // The final status text keeps the last reading, for example "Temp = 59.8 - Test
                // Successful".
                if (_testStatus == TestStatus.Passed)
                {
                    chart.UpdateStatus(lastText + " - Test Successful");
                }
                else if (_testStatus == TestStatus.Failed)
                {
                    chart.UpdateStatus(lastText + " - Test Failed");
                }
                else if (_testStatus == TestStatus.Cancelled)
                {
                    chart.UpdateStatus(lastText + " - Test Cancelled");
                }
            }
        }

        private void InitializeNodes()
        {
            // Create local copies on the nodes we will be using in this step, 
            DGLocalController = new NodeContainer(_dna2, NodeIds.DGLocalController);
        }

        /// <summary>
        /// Blocks its thread in eventSet.Wait for up to _heaterTimeout milliseconds and returns an
        /// already completed task, so all the work happens synchronously inside the Task.Run call.
        /// </summary>
        private Task HeatAndWaitForHeater()
        {
            // runs in a background thread pool thread since it blockes while waiting for an event
            Event eventHeaterAtSetpoint = new Event
                (NodeIds.DGLocalController, ServiceTypes.DGLocalController, (byte)DGLocalControllerEvents.HEATER_AT_TEMPERATURE_EVENT);
            Event eventFailedHeaterAtRate = new Event
                (NodeIds.DGLocalController, ServiceTypes.DGLocalController, (byte)DGLocalControllerEvents.EXTERN_HEATER_RAN_FOR_TOO_LONG_ERROR);
            Event eventFailedHeaterAtCycle = new Event
                (NodeIds.DGLocalController, ServiceTypes.DGLocalController, (byte)DGLocalControllerEvents.HEATER_NOT_AT_TEMPERATURE_EVENT);
            Event eventFailedHeaterTimeout = new Event
                (NodeIds.DGLocalController, ServiceTypes.DGLocalController, (byte)DGLocalControllerEvents.HEATER_TIMEOUT_EVENT);
            Event eventHeaterRecoverable = new Event
                (NodeIds.DGLocalController, ServiceTypes.DGLocalController, (byte)DGLocalControllerEvents.EXTERN_HEATER_OUT_OF_BOUNDS_ERROR); 
            Event eventHeaterFailed = new Event
                (NodeIds.DGLocalController, ServiceTypes.DGLocalController, (byte)DGLocalControllerEvents.HEATER_ERROR_EVENT);

            // Only the first event means success; the other five are all treated as reasons to
            // fail.
            var eventSet = new EventSet(eventHeaterAtSetpoint);
            eventSet.Add(eventFailedHeaterAtRate);
            eventSet.Add(eventFailedHeaterAtCycle);
            eventSet.Add(eventFailedHeaterTimeout);
            eventSet.Add(eventHeaterRecoverable);
            eventSet.Add(eventHeaterFailed);

            // The set is activated before HeaterOn is sent, so an event the device raises at once
            // is caught.
            eventSet.Activate(EventSet.WaitTypes.Any);

            Utils.CheckForApiError(
                DGLocalController.DGLocalController.HeaterOn(),
                StepDescription,
                "turning on the heater");

            // True when any event in the set fired before the timeout, false when the full timeout
            // elapsed without one.
            bool result = eventSet.Wait(_heaterTimeout);

            // turn the heater off
            Utils.CheckForApiError(
                DGLocalController.DGLocalController.HeaterOff(),
                StepDescription,
                "turning off the heater");

            if (result)
            {
                // Only the first triggered event decides the result; any others that fired are not
                // examined.
                if (eventSet.EventsTriggered[0].EventId == eventHeaterAtSetpoint.EventId)
                {
                    _testStatus = TestStatus.Passed;
                }
                else
                {
                    _testStatus = TestStatus.Failed;
                    // The message reports the numeric event id, not the name of the event.
                    _failureDescription = $"Event {eventSet.EventsTriggered[0].EventId}" +
                        " occurred while waiting for the heater to reach it's setpoint";
                }
            }
            else
            {
                _testStatus = TestStatus.Failed;
                _failureDescription = $"Wait on event timed out with no response from the DG";
            }

            // Disposed only after the result has been read from EventsTriggered, which it depends
            // on.
            eventSet.Dispose();

            return Task.CompletedTask;
        }
    }

    // Prototype corresponding to HeaterTestStep is a nested public class within its factory
    public class HeaterTestStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        /// <summary>
        /// The factory list shows the same text as the step and its prototype.
        /// </summary>
        public string Description { get => HeaterTestStep.StepDescription; }

        internal HeaterTestStepFactory(Dna2 dna2)
        {
            _dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new HeaterTestStepPrototype(_dna2);
        }

        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer s = new XmlSerializer(typeof(HeaterTestStepPrototype));
            HeaterTestStepPrototype prototype = s.Deserialize(dataStream) as HeaterTestStepPrototype;
            // Dna2 is not part of the XML, so the factory's own instance is attached after
            // reading; without it, Instantiate would pass a null Dna2 to the step.
            prototype.Dna2 = _dna2;
            return prototype;
        }

        public class HeaterTestStepPrototype: IStepPrototype
        {
            /// <summary>
            /// XmlSerializer writes only public read/write members, so this private field and the
            /// set-only Dna2 property are kept out of the XML in any case.
            /// </summary>
            [NonSerialized]
            private Dna2 _dna2;

            internal Dna2 Dna2 { set => _dna2 = value; }

            [DisplayName("Simulation")]
            [SimulationFlag]
            public bool Simulation { get; set; }

            /// <summary>
            /// Entered in seconds; HeaterTestStep converts the value to milliseconds.
            /// </summary>
            [DisplayName("Heater Timeout (sec)")]
            public uint HeaterTimeout { get; set; }

            public override string ToString()
            {
                return HeaterTestStep.StepDescription;
            }

            public HeaterTestStepPrototype(Dna2 dna2) : this() { _dna2 = dna2; }
            /// <summary>
            /// Parameterless constructor needed by XmlSerializer; _dna2 stays null until the
            /// factory sets Dna2.
            /// </summary>
            public HeaterTestStepPrototype() { }

            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                return new HeaterTestStep(_dna2, Simulation, HeaterTimeout);
            }

            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer s = new XmlSerializer(typeof(HeaterTestStepPrototype));
                s.Serialize(dataStream, this);
            }
        }
    }
}
