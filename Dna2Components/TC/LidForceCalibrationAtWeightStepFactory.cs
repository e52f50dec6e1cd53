/*
 * Calibrates the lid load cell's volts-per-pound factor against an external load-cell fixture read
 * over a serial port, unless the step runs in simulation. Execute reads the current factor from
 * the controller, tares the fixture and takes a baseline ADC reading. It then closes the lid to
 * the target force while a background wait listens for lid events and a monitor task samples both
 * sensors onto a chart. After settling and averaging, it reopens the lid and stores averaged volts
 * divided by averaged fixture force as the new factor. Execute and WaitForLid share state only
 * through the flag and result fields. The factory creates or XML-deserializes prototypes, whose
 * Instantiate builds the step and declares four double outputs.
 */
namespace Dna2Components.TC
{
    using Dna2CSharp;
    using Dna2DLib;
    using Lib;
    using ServiceTypes = global::ServiceTypes;
    using OxyPlot;
    using StepInterfaces;
    using StepInterfaces.Exceptions;
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Threading.Tasks;
    using System.Xml.Serialization;

    public class LidForceCalibrationAtWeightStep : IStep
    {
        /// <summary>
        /// Shown by the factory and the prototype's ToString, and passed as the context of every
        /// StepFailedException this step throws.
        /// </summary>
        public const string StepDescription = "TC - Compute lid loadcell volts/pound";
        private Dna2 _dna2;
        private readonly float _targetForce;
        /// <summary>
        /// Threshold on the fixture reading: reaching it ends monitoring early and fails the step.
        /// </summary>
        private readonly float _abortForce;
        /// <summary>
        /// Passed unchanged to EventSet.Wait for both the close wait and the open wait; the
        /// prototype labels it in milliseconds.
        /// </summary>
        private readonly uint _timeout;
        private bool _simulation;
        private TestStatus _testStatus;
        /// <summary>
        /// Set by WaitForLid on a background task and polled by Execute's loops; _lidAbort goes the
        /// other way, telling WaitForLid to leave the results alone.
        /// </summary>
        private bool _lidEvent;
        private bool _lidTimeout;
        private bool _lidAbort;
        /// <summary>
        /// Outcome written by WaitForLid; Execute copies it after the close phase because the open
        /// wait overwrites it.
        /// </summary>
        private bool _success;
        private string _failureDescription;
        /// <summary>
        /// Averages over the final 100-sample window; they stay 0 in simulation or after an abort.
        /// </summary>
        private double _avgLoadCellVolts = 0;
        private double _avgTestFixtureForce = 0;
        /// <summary>
        /// Default used until the controller's value replaces it, so in simulation the volts/pound
        /// output reports 0.03.
        /// </summary>
        private double _voltsPerLb = 0.03;
        /// <summary>
        /// Created by InitializeNodes; every controller call in the step goes through it.
        /// </summary>
        private NodeContainer TCLocalController;

        /// <summary>
        /// Forces arrive as double from the prototype and are narrowed to float.
        /// </summary>
        public LidForceCalibrationAtWeightStep(Dna2 dna2, double targetForce, double abortForce, uint timeout, bool simulation)
        {
            _dna2 = dna2;
            _targetForce = (float)targetForce;
            _abortForce = (float)abortForce;
            _timeout = timeout;
            _simulation = simulation;
        }

        /// <summary>
        /// If read after a successful Execute, _voltsPerLb equals avg volts / avg force, so this
        /// returns the fixture average: 1.5 V with 50 lbf gives 0.03, and 1.5 / 0.03 = 50.
        /// </summary>
        public double GetOutputLoadCellForce()
        {
            return this._avgLoadCellVolts / this._voltsPerLb;
        }

        public double GetOutputTestFixtureForce()
        {
            return this._avgTestFixtureForce;
        }

        /// <summary>
        /// Uses the same conversion as GetOutputLoadCellForce, so its value depends on whether
        /// _voltsPerLb has already been replaced by the recomputed ratio.
        /// </summary>
        public double GetOutputAbsDiffBetweenSensors()
        {
            return Math.Abs(this._avgLoadCellVolts / this._voltsPerLb - this._avgTestFixtureForce);
        }

        public double GetOutputVoltsPerLb()
        {
            return this._voltsPerLb;
        }

        /// <summary>
        /// In simulation nothing runs, and outputs keep their initial values.
        /// </summary>
        public async Task Execute()
        {
            if (!this._simulation)
            {
                // Must come first: every later controller call dereferences TCLocalController.
                this.InitializeNodes();
                this._testStatus = TestStatus.NotRun;

                // get actual volts per pound
                Response response = Utils.CheckForApiError(this.TCLocalController.TcService.VoltsPerLb(), StepDescription, "reading the volts per poun");
                // The monitor converts volts to pounds with this controller value, not the
                // default.
                this._voltsPerLb = response.ParameterByNameAsDecimal("VoltsPerLb");

                // connect to Loadstar fixture
                var testFixture = new Loadcell(Rs232Ports.Com2, 230400);
                var connected = testFixture.Connect();
                // The delay happens before the connected check, so a failed connect still costs
                // one second.
                await Task.Delay(1000); // necessary after connect
                if (!connected)
                {
                    throw new StepFailedException(StepDescription, "unable to connect to the LoadStar test fixture");
                }

                // select all data channels and tare
                testFixture.SelectAllSensors();
                // Taring with the lid open makes fixture readings relative to the unloaded state.
                testFixture.Tare();

                // read baseline
                response = Utils.CheckForApiError(this.TCLocalController.TCLocalController.LoadCellValue(), StepDescription, "reading ADC load cell value");
                // Captured before CloseLid; UpdateForces subtracts it from every ADC reading so
                // both sensors start near zero.
                var baselineVolts = response.ParameterByNameAsDecimal("Value");

                // create dialog and chart
                var chart = new LineChartDialog("TC Load Cell Calibration", 1500, 800, 0, 0, 0, 200);
                // Series names double as keys for later UpdateSeries calls.
                var loadCellSeries = "LoadCell Force";
                chart.AddSeries(loadCellSeries, OxyColors.Green);
                var testFixtureSeries = "Test Fixture Force";
                chart.AddSeries(testFixtureSeries, OxyColors.Indigo);
                var targetSeries = "Target Force";
                chart.AddSeries(targetSeries, OxyColors.Red);

                // start wait on lid close event
                Task.Run(() => this.WaitForLidClosed());

                // command the lid to close
                Utils.CheckForApiError(this.TCLocalController.TcService.CloseLid(this._targetForce),
                    StepDescription, $"closing the TC lid to {this._targetForce} lbf");

                // monitor forces as lid closes
                double loadCellVolts = 0;
                double loadCellForce = 0;
                double testFixtureForce = 0;

                // This runs while ShowDialog blocks the calling thread and is awaited once the
                // dialog closes. The ref locals it updates are later read by Execute to decide on abort.
                var monitorTask = Task.Run(async () =>
                {
                    var monitorTime = new Stopwatch();
                    monitorTime.Start();
                    chart.UpdateStatus("Closing Lid");
                    // Ends on any lid event, including error events that leave _success false, on
                    // a timeout, or when the fixture reaches the abort force; samples about every
                    // 100 ms.
                    while (this._lidEvent == false && this._lidTimeout == false && testFixtureForce < this._abortForce)
                    {
                        this.UpdateForces(testFixture, chart, loadCellSeries, testFixtureSeries, targetSeries, baselineVolts,
                            monitorTime.Elapsed.TotalSeconds, ref testFixtureForce, ref loadCellForce, ref loadCellVolts);
                        await Task.Delay(100);
                    }

                    // Returning here skips settling and averaging, so the averages remain 0.
                    if (testFixtureForce >= this._abortForce)
                    {
                        chart.UpdateStatus("Abort force exceeded");
                        return;
                    }

                    // wait 30 seconds for lid to settle.  Monitor forces then
                    chart.UpdateStatus("Lid settling");
                    var tsW1 = monitorTime.Elapsed;
                    double initialTime = tsW1.TotalSeconds;
                    // The monitor keeps sampling for 30 s after the loop ends, even when it ended
                    // on a timeout.
                    while (monitorTime.Elapsed.TotalSeconds - initialTime < 30)
                    {
                        this.UpdateForces(testFixture, chart, loadCellSeries, testFixtureSeries, targetSeries, baselineVolts,
                            monitorTime.Elapsed.TotalSeconds, ref testFixtureForce, ref loadCellForce, ref loadCellVolts);
                        await Task.Delay(100); // need 100 ms between reads of test fixtire
                    }

                    // Update the final lid force as the average of 100 readings
                    chart.UpdateStatus("Reading lid force");
                    // Reset so the sums start from zero.
                    this._avgTestFixtureForce = 0;
                    this._avgLoadCellVolts = 0;
                    int num = 100;
                    // 100 samples with a 100 ms delay each take at least 10 seconds.
                    for (int i = 0; i < num; i++)
                    {
                        this.UpdateForces(testFixture, chart, loadCellSeries, testFixtureSeries, targetSeries, baselineVolts,
                            monitorTime.Elapsed.TotalSeconds, ref testFixtureForce, ref loadCellForce, ref loadCellVolts);
                        this._avgTestFixtureForce += testFixtureForce;
                        this._avgLoadCellVolts += loadCellVolts;
                        await Task.Delay(100); // need 100 ms between reads of test fixtire
                    }
                    this._avgLoadCellVolts /= num;
                    this._avgTestFixtureForce /= num;

                    // plot the final lid force 
                    chart.UpdateSeries(testFixtureSeries, new DataPoint(monitorTime.Elapsed.TotalSeconds, this._avgTestFixtureForce));
                    chart.UpdateStatus("Done");
                });

                // wait for user to dismiss dialog
                chart.ShowDialog();
                await monitorTask;
                // Disposed only after the monitor finishes, so no read runs against a closed port.
                testFixture.Dispose();

                // if lidforce goes above abortforce, we must abort
                if (testFixtureForce >= this._abortForce)
                {
                    // Tells a WaitForLid still running from the close phase to return without
                    // touching _success.
                    this._lidAbort = true;
                    this._success = false;
                    this._failureDescription = $"The test fixture load {testFixtureForce} exceeds the abort force of {this._abortForce}";
                }
                // Snapshot of the close-phase result, because WaitForLidOpen rewrites _success and
                // _failureDescription.
                var success = this._success;
                var failureDescription = this._failureDescription;

                // open lid and wait for lid opened event
                this._lidEvent = false;
                this._lidAbort = false;
                Task.Run(() => this.WaitForLidOpen());
                Utils.CheckForApiError(this.TCLocalController.TcService.OpenLid(), StepDescription, "opening the TC lid");
                // Waits for the open event or a timeout, and also for the chart to report closed.
                while ( (this._lidEvent == false && this._lidTimeout == false) || chart.IsClosed == false)
                {
                    await Task.Delay(100);
                }

                // report any errors
                if(success == false)
                {
                    throw new StepFailedException(StepDescription, failureDescription);
                }
                else if (this._success == false)
                {
                    throw new StepFailedException(StepDescription, this._failureDescription);
                }

                // compute the volts per pound
                this._voltsPerLb = this._avgLoadCellVolts / this._avgTestFixtureForce;
            }
        }

        /// <summary>
        /// Each call makes one fixture read and one ADC read, writes the results through the ref
        /// parameters into Execute's locals, and plots three points at the given time.
        /// </summary>
        private void UpdateForces(Loadcell testFixture, LineChartDialog chart,
                                  string loadCellSeries, string testFixtureSeries, string targetSeries, double baselineVolts,
                                  double time,
                                  ref double fixtureForce, ref double loadCellForce, ref double loadCellVolts)
        {
            // get values from testfixture
            fixtureForce = testFixture.ReadValue() / 1000.0; // convert to lbs

            // read ADC load cell value and subtract out baseline volts
            Response response = Utils.CheckForApiError(this.TCLocalController.TCLocalController.LoadCellValue(), StepDescription, "reading Load cell value");
            // Baseline 0.2 V and raw 1.7 V give 1.5 V, which at 0.03 V/lbf is 50 lbf.
            loadCellVolts = (double)response.ParameterByNameAsDecimal("Value") - baselineVolts;
            loadCellForce = this.VoltsToLbs(loadCellVolts);

            // update plot
            chart.UpdateSeries(loadCellSeries, new DataPoint(time, loadCellForce));
            chart.UpdateSeries(testFixtureSeries, new DataPoint(time, fixtureForce));
            chart.UpdateSeries(targetSeries, new DataPoint(time, this._targetForce));
        }

        /// <summary>
        /// Both wrappers run WaitForLid synchronously; Execute starts them with Task.Run so the
        /// wait does not block it.
        /// </summary>
        private async Task WaitForLidClosed()
        {
            this.WaitForLid(this._timeout, false);
        }

        private async Task WaitForLidOpen()
        {
            this.WaitForLid(this._timeout, true);
        }

        /// <summary>
        /// Waits for the expected lid event or either lid error event; the first event to trigger
        /// decides the outcome.
        /// </summary>
        private void WaitForLid(uint timeout, bool opening)
        {
            // Cleared at the start so flags from an earlier phase cannot end the new wait.
            this._lidEvent = false;
            this._lidTimeout = false;

            // create the list of events to wait for
            Event expectedEvent;
            if (opening == true)
            {
                expectedEvent = new Event(NodeIds.TCLocalController, ServiceTypes.TcService, (byte)TcServiceEvents.LidOpened);
            }
            else
            {
                expectedEvent = new Event(NodeIds.TCLocalController, ServiceTypes.TcService, (byte)TcServiceEvents.LidClosed);
            }
            EventSet eventSet = new EventSet(expectedEvent);
            // With these added, a lid error or abort ends the wait early instead of running until
            // the timeout.
            eventSet.Add(new Event(NodeIds.TCLocalController, ServiceTypes.TcService, (byte)TcServiceEvents.TcLidError));
            eventSet.Add(new Event(NodeIds.TCLocalController, ServiceTypes.TcService, (byte)TcServiceEvents.TcLidAborted));
            if (eventSet.IsValid() == false)
            {
            }

            // Wait for event to trigger
            eventSet.Activate(EventSet.WaitTypes.Any);
            // False means the timeout expired with no event.
            var retVal = eventSet.Wait(timeout);

            // stop waiting if we aborted
            if(this._lidAbort == true)
            {
                return;
            }

            // verify the event triggered; the result is set before the flag that tells Execute
            // the wait has ended
            if (retVal == true)
            {
                // success if we received the expected event
                if (eventSet.EventsTriggered[0].EventId == expectedEvent.EventId)
                {
                    this._success = true;
                }

                // any other event we consider to be an error
                else
                {
                    this._success = false;
                    this._failureDescription = $"Event {(TcServiceEvents)eventSet.EventsTriggered[0].EventId} occurred while waiting for the TC lid to close";
                }
                this._lidEvent = true;
            }
            else
            {
                this._success = false;
                var text = (opening == true) ? "opening" : "closing";
                this._failureDescription = $"Wait on event timed out before receiveing the lid {text} event";
                this._lidTimeout = true;
            }
        }

        /// <summary>
        /// With the default 0.03 V/lbf, 0.3 V gives 10 lbf.
        /// </summary>
        private double VoltsToLbs(double volts)
        {
            return (volts / this._voltsPerLb);
        }

        /// <summary>
        /// Both services are required; either one missing fails the step before the fixture is
        /// touched.
        /// </summary>
        private void InitializeNodes()
        {
            this.TCLocalController = new NodeContainer(this._dna2, NodeIds.TCLocalController);
            if (this.TCLocalController.TCLocalController == null)
            {
                throw new StepFailedException(StepDescription, "TCLocalController service not available");
            }
            if (this.TCLocalController.TcService == null)
            {
                throw new StepFailedException(StepDescription, "TcService service not available");
            }
        }
    }

    public class LidForceCalibrationAtWeightStepFactory : IStepFactory
    {
        private Dna2 _dna2;

        public string Description => LidForceCalibrationAtWeightStep.StepDescription;

        /// <summary>
        /// Keeps the Dna2 handle so every prototype it creates or deserializes can be given it.
        /// </summary>
        internal LidForceCalibrationAtWeightStepFactory(Dna2 dna2)
        {
            this._dna2 = dna2;
        }

        public IStepPrototype CreateNew()
        {
            return new LidForceCalibrationAtWeightStepPrototype(this._dna2);
        }

        /// <summary>
        /// The Dna2 handle is not part of the XML, so it is reattached from the factory after
        /// deserializing.
        /// </summary>
        public IStepPrototype Deserialize(Stream dataStream, IDeserializeFileService fileServices)
        {
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(LidForceCalibrationAtWeightStepPrototype));
            var prototype = xmlSerializer.Deserialize(dataStream) as LidForceCalibrationAtWeightStepPrototype;
            prototype.Dna2 = this._dna2;
            return prototype;
        }

        public class LidForceCalibrationAtWeightStepPrototype : IStepPrototype
        {
            [NonSerialized]
            private Dna2 _dna2;

            /// <summary>
            /// Passed to the step, where it makes Execute skip all hardware work.
            /// </summary>
            [StepInterfaces.Attributes.SimulationFlag]
            [System.ComponentModel.DisplayName("Simulation")]
            public bool Simulation { get; set; } = false;

            [System.ComponentModel.DisplayName("Target force (lbf)")]
            public double TargetForce { get; set; }

            [System.ComponentModel.DisplayName("Abort test force (lbf)")]
            public double AbortForce { get; set; }

            [System.ComponentModel.DisplayName("Max allowable delta between loadcell and fixture (lbf)")]
            public double AbortForceDelta { get; set; }

            /// <summary>
            /// Stored as ushort here and widened to uint in the step, so the largest timeout is
            /// 65535.
            /// </summary>
            [System.ComponentModel.DisplayName("Timeout (ms)")]
            public ushort Timeout { get; set; }

            /// <summary>
            /// Write-only and internal, so XmlSerializer, which handles only public read/write
            /// members, leaves it out.
            /// </summary>
            internal Dna2 Dna2
            {
                set { this._dna2 = value; }
            }

            public override string ToString()
            {
                return LidForceCalibrationAtWeightStep.StepDescription;
            }

            public LidForceCalibrationAtWeightStepPrototype(Dna2 dna2)
                : this()
            {
                this._dna2 = dna2;
            }

            /// <summary>
            /// XmlSerializer needs this public parameterless constructor to rebuild prototypes.
            /// </summary>
            public LidForceCalibrationAtWeightStepPrototype()
            {
                TargetForce = 0.0;
                AbortForce = 0.0;
                AbortForceDelta = 0.0;
            }

            /// <summary>
            /// Copies the current property values into a new step; the outputs are bound as
            /// delegates to that step, so their values are read from it later rather than copied
            /// now.
            /// </summary>
            public IStep Instantiate(IInstantiationVisitor visitor)
            {
                var step = new LidForceCalibrationAtWeightStep(this._dna2, this.TargetForce, this.AbortForce, this.Timeout,
                    this.Simulation);
                visitor.DeclareDoubleOutput(step.GetOutputLoadCellForce, "Lid Loadcell Force (lbf)", true);
                visitor.DeclareDoubleOutput(step.GetOutputTestFixtureForce, "Test Fixture Force (lbf)", true);
                visitor.DeclareDoubleOutput(step.GetOutputVoltsPerLb, "Lid Loadcell Volts/Pound (volt/lbf)", true);
                visitor.DeclareDoubleOutput(step.GetOutputAbsDiffBetweenSensors, "Absolute difference between lid loadcell and test fixture (lbf)", true);
                return step;
            }

            /// <summary>
            /// Writes only the public properties; the Dna2 handle is supplied again by Deserialize.
            /// </summary>
            public void Serialize(Stream dataStream, ISerializeFileService fileServices)
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(LidForceCalibrationAtWeightStepPrototype));
                xmlSerializer.Serialize(dataStream, this);
            }
        }
    }
}
