/*
 * Calibrates the TC load cell against a LoadStar fixture. Execute first saves the controller's
 * volts/lb, no-load strain volts and kill switch voltage, and reads a fresh no-load offset. It
 * then writes a nominal volts/lb and the maximum kill switch voltage. A background task closes and
 * opens the lid NUM_TIME_TO_CLOSE_LID times, averaging offset-corrected load cell volts and
 * fixture force during each hold, while the chart dialog runs on the calling thread; _testState
 * and _lidMotionStatus carry progress between threads. A completed run yields the new volts/lb and
 * kill switch voltage. Any outcome other than PASS restores the saved values and throws
 * StepFailedException.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;
using System.Linq;
using Dna2CSharp;
using Dna2DLib;
using Lib;
using OxyPlot;
using StepInterfaces;
using StepInterfaces.Exceptions;
using Dna2Components;

namespace Dna2Components.TC
{
    /// <summary>
    /// Calibrate the load cell strain reading from the board by cycling the TC lid a few times
    /// while comparing this reading with the LoadStar selected from the test fixture.
    /// </summary>
    public class CalibrateLoadCellStep : StepInterfaces.IStep
    {
        // max voltage as per HW design of the kill switch
        private const float MAX_KILL_SWITCH_VOLTS = 3.3f;
        /// <summary>
        /// Shared with the factory and prototype as the step's display name, and used as the step
        /// name in every StepFailedException raised here.
        /// </summary>
        public const string StepDescription = "TC - Calibrate Load Cell";
        /// <summary>
        /// Written to the controller for the lid cycles in place of its stored volts/lb; the
        /// calibrated value replaces it only on the COMPLETED path.
        /// </summary>
        private const float NOMINAL_VOLTS_PER_LB = 0.006505f;

        // Adjust when simulating to shorten the time consumed
        private const int LID_CLOSING_TIMEOUT = 60000;
        /// <summary>
        /// Compared with Stopwatch seconds after each close, so the settle phase lasts this long
        /// unless the run fails or the chart is closed.
        /// </summary>
        private const int LID_SETTLING_TIME = 30; // seconds
        private const int LID_OPENING_TIMEOUT = 30000;
        /// <summary>
        /// Sizes the per-cycle average arrays and bounds the cycle loop; the final averages divide
        /// by this count.
        /// </summary>
        private const int NUM_TIME_TO_CLOSE_LID = 3; // iterations
        /// <summary>
        /// Samples taken per hold; each cycle's sums are divided by this count, e.g. 100 samples
        /// totalling 97.5 V give 0.975 V.
        /// </summary>
        private const int NUM_LOAD_CELL_READS = 100; // iterations
        /// <summary>
        /// Passed to UnlockKillSwitchDac before every kill switch DAC read or write.
        /// </summary>
        private const uint KILL_SWITCH_KEY = 0xF01A6B4E;

        // ----------------------------- Members ------------------------------

        private Dna2 _dna2;
        /// <summary>
        /// Lid force requested for each close, also drawn as the flat target series on the chart.
        /// </summary>
        private readonly double _targetForce;
        /// <summary>
        /// Force at which the kill switch should trip; it is converted to volts with the calibrated
        /// slope and offset.
        /// </summary>
        private readonly double _killSwitchTriggerForce;
        /// <summary>
        /// When true, Execute returns at once and all six output values stay at zero.
        /// </summary>
        private readonly bool _simulation;
        /// <summary>
        /// Written by both the background lid loop and Execute. Execute waits while it is STARTED,
        /// and only PASS avoids the restore.
        /// </summary>
        private TestState _testState;
        private string _errorMessage;

        /// <summary>
        /// Set to MOVING by WaitForLid on its own task and to a final value when the wait ends; the
        /// lid loop polls it to learn when motion has stopped.
        /// </summary>
        private LidMotionStatus _lidMotionStatus;
        // Store the original values to make our temporary changes and return them if test fails
        private double _originalVoltsPerLb;
        /// <summary>
        /// Kill switch voltage as converted by ReadKillSwitch from the DAC counts; on failure
        /// SetKillSwitch writes it back.
        /// </summary>
        private double _originalKillSwitchVolts;
        /// <summary>
        /// Controller's stored no-load strain volts, restored on failure; a successful run replaces
        /// it with the offset measured in this run.
        /// </summary>
        private double _originalStrainVoltsNoLoad;

        // Data to be return in the output event
        private double _computedVoltsPerPound;
        /// <summary>
        /// Trigger force times the new volts/lb plus the new offset; written to the DAC only if it
        /// is not above 3.3 V.
        /// </summary>
        private double _computedKillSwitchVolts;
        /// <summary>
        /// Load cell volts read at the start of Execute; subtracted from every later reading and
        /// stored as the new no-load value on success.
        /// </summary>
        private double _newStrainVoltsNoLoad;

        // Chart that will be displayed while the test is running
        private LidCalibrationChart _chart;

        #region Nodes
        /// <summary>
        /// Created by InitializeNodes; every controller command goes through its TcService or
        /// TCLocalController members.
        /// </summary>
        private NodeContainer TCLocalController;
        #endregion

        // --------------------------------------------------------------------

        public CalibrateLoadCellStep(Dna2 dna2, double targetForce, double killSwitchTriggerForce, bool simulation)
        {
            _dna2 = dna2;
            _targetForce = targetForce;
            _killSwitchTriggerForce = killSwitchTriggerForce;
            _simulation = simulation;
            // Stays empty until a failure path sets the text carried by StepFailedException.
            _errorMessage = "";
        }

        // --------------------------------------------------------------------

        public double GetOriginalStrainNoLoadVolts()
        {
            // These getters back the outputs declared by the prototype. Each returns zero until
            // Execute sets it, and a failed run keeps whatever was computed before the restore.
            return _originalStrainVoltsNoLoad;
        }

        public double GetNewStrainNoLoadVolts()
        {
            return _newStrainVoltsNoLoad;
        }

        public double GetOriginalVoltsPerLb()
        {
            return _originalVoltsPerLb;
        }

        public double GetNewVoltsPerLb()
        {
            // Holds the slope from the last completed run, even if the kill switch check that
            // follows then fails.
            return _computedVoltsPerPound;
        }

        public double GetOriginalKillSwitchVolts()
        {
            return _originalKillSwitchVolts;
        }

        public double GetNewKillSwitchVolts()
        {
            return _computedKillSwitchVolts;
        }

        // --------------------------------------------------------------------

        public async System.Threading.Tasks.Task Execute()
        {
            // If simulating, do nothing since we don't have a LoadStar
            if (_simulation)
            {
                return;
            }

            // STARTED keeps both the background loop and the wait loop below running until another
            // state replaces it.
            _testState = TestState.STARTED;
            // Throws before anything is changed if either required service is missing.
            InitializeNodes();
            // The originals must be captured before the try block writes the nominal volts/lb and
            // the maximum kill switch voltage.
            SaveInitialValues();
            // Offset taken before any lid motion in this step; both the averages and the chart's
            // load cell force subtract it.
            _newStrainVoltsNoLoad = ReadLoadCell();

            System.Threading.Thread.Sleep(1000);

            // Initialize the LoadStar test fixture
            Loadcell testFixture = new Loadcell(Rs232Ports.PORT_1, 230400);
            // A failed connect throws here, outside the try block, so no restore runs; nothing on
            // the controller has been changed yet.
            bool connected = testFixture.Connect();
            System.Threading.Thread.Sleep(1000);
            if (!connected)
            {
                throw new StepFailedException(StepDescription, "unable to connect to the LoadStar test fixture");
            }
            testFixture.SelectAllSensors();
            // The fixture is zeroed once here, and every later ReadFixtureForce is read against
            // that zero.
            testFixture.Tare();

            try
            {
                // Set volts/lb to a nominal value to be able to read calibrated Volts
                Utils.CheckForApiError(TCLocalController.TcService.VoltsPerLb(NOMINAL_VOLTS_PER_LB), StepDescription,
                    "setting volts/lb to a nominal value.");

                // The maximum voltage stays in force for the calibration cycles; the computed or
                // the saved voltage replaces it when the step ends.
                SetKillSwitch(MAX_KILL_SWITCH_VOLTS);

                // Initialize the test UI
                _chart = new LidCalibrationChart();
                // One clock for the whole run supplies the chart's time axis and times the
                // settling phase.
                Stopwatch timer = new Stopwatch();
                timer.Start();

                // As a first pass to set parameters, just bounce the lid a few times and averate Volts/lb
                double[] avgLoadCellVolts = new double[NUM_TIME_TO_CLOSE_LID];
                // Each slot accumulates one cycle's samples and then becomes that cycle's mean.
                double[] avgFixtureForce = new double[NUM_TIME_TO_CLOSE_LID];

                // The lid sequence runs on a pool thread because ShowDialog below blocks the
                // calling thread until the chart closes. The task is never awaited, so its own
                // catch must set the final state.
                System.Threading.Tasks.Task.Run(async () =>
                {
                    try
                    {
                    // Stops early when a failure sets FAIL or the user closes the chart.
                    for (int i = 0; i < NUM_TIME_TO_CLOSE_LID && _testState == TestState.STARTED && !_chart.IsClosed; i++)
                    {
                        int time = i + 1;
                        _chart.UpdateStatus("Closing lid for iteration #" + time, 0);
                        // Only starts the close; completion is detected separately through
                        // WaitForLid.
                        Utils.CheckForApiError(TCLocalController.TcService.CloseLid((float)_targetForce), StepDescription,
                            string.Format("closing the TC lid to {0} lbf", _targetForce));
                        // WaitForLid blocks on the event set, so it runs on its own task while
                        // this thread keeps plotting.
                        System.Threading.Tasks.Task.Run(async () =>
                        {
                            WaitForLid(LID_CLOSING_TIMEOUT, false);
                        });
                        // Gives WaitForLid time to set MOVING first; otherwise the previous
                        // cycle's MOTION_DONE could end the poll loop below at once.
                        System.Threading.Thread.Sleep(100);

                        // Wait for lid to be done moving while updating the graph
                        while (_lidMotionStatus == LidMotionStatus.MOVING)
                        {
                            // Each UpdateChart call sleeps 100 ms, so the chart gets at most about
                            // ten points a second while the lid moves.
                            UpdateChart(timer.Elapsed.TotalSeconds, ReadFixtureForce(testFixture), ReadLoadCellLbs());
                        }

                        // TIMED_OUT or ERROR marks FAIL. The settle and averaging loops are then
                        // skipped, but the lid is still commanded open below.
                        if (_lidMotionStatus != LidMotionStatus.MOTION_DONE)
                        {
                            _testState = TestState.FAIL;
                            _errorMessage = "The TC lid close operation failed.";
                        }

                        // Settling time counts from when the close finished, not from when it was
                        // commanded.
                        double endTime = timer.Elapsed.TotalSeconds;
                        _chart.UpdateStatus("Lid settling for iteration #" + time, 0);
                        // Wait a bit for the lid to settle
                        while ((timer.Elapsed.TotalSeconds - endTime) < LID_SETTLING_TIME &&
                               _testState == TestState.STARTED && !_chart.IsClosed)
                        {
                            UpdateChart(timer.Elapsed.TotalSeconds, ReadFixtureForce(testFixture), ReadLoadCellLbs());
                        }

                        // Hold the lid closed to average out the reading
                        _chart.UpdateStatus("Lid averaging for iteration #" + time, 0);
                        for (int j = 0; j < NUM_LOAD_CELL_READS && _testState == TestState.STARTED && !_chart.IsClosed; j++)
                        {
                            double fixtureForce = ReadFixtureForce(testFixture);
                            // Both sums start at zero from the array allocation. Removing the
                            // offset means only force-induced volts enter the slope.
                            avgLoadCellVolts[i] += (ReadLoadCell() - _newStrainVoltsNoLoad);
                            avgFixtureForce[i] += fixtureForce;
                            UpdateChart(timer.Elapsed.TotalSeconds, fixtureForce, ReadLoadCellLbs());
                        }
                        // Divides by the full count even if the loop stopped early; such a run
                        // ends in FAIL or ABORTED, so these values are never averaged.
                        avgLoadCellVolts[i] = avgLoadCellVolts[i] / (float)NUM_LOAD_CELL_READS;
                        avgFixtureForce[i] = avgFixtureForce[i] / (float)NUM_LOAD_CELL_READS;

                        // Open the lid
                        _chart.UpdateStatus("Opening lid for iteration #" + time, 0);
                        // The lid is opened after every cycle, including one whose close failed.
                        Utils.CheckForApiError(TCLocalController.TcService.OpenLid(), StepDescription, string.Format("opening the TC lid"));
                        System.Threading.Tasks.Task.Run(async () => { WaitForLid(LID_OPENING_TIMEOUT, true); });
                        System.Threading.Thread.Sleep(100);

                        // Wait for lid to be done moving while updating the graph
                        while (_lidMotionStatus == LidMotionStatus.MOVING)
                        {
                            if (_testState == TestState.STARTED || !_chart.IsClosed)
                            {
                                UpdateChart(timer.Elapsed.TotalSeconds, ReadFixtureForce(testFixture), ReadLoadCellLbs());
                            }
                            else
                            {
                                System.Threading.Thread.Sleep(1000);
                            }
                        }
                    }
                    // A closed chart takes precedence, so a run the user closed is ABORTED even if
                    // a failure happened first.
                    if (_chart.IsClosed)
                    {
                        _testState = TestState.ABORTED;
                        _errorMessage = "Test aborted by user";
                    }
                    else if (_testState != TestState.FAIL)
                    {
                        // COMPLETED is not the final result; Execute still computes and checks the
                        // kill switch voltage before setting PASS.
                        _testState = TestState.COMPLETED;
                        _chart.UpdateStatus("Done", 0);
                    }
                    else
                    {
                        _chart.UpdateStatus("Failed", 0);
                    }
                    }
                    catch (Exception)
                    {
                        // Without this catch, an exception would leave STARTED set and the wait
                        // loop in Execute would never end.
                        _testState = TestState.FAIL;
                        _errorMessage = "An unexpected exception occurred.";
                    }
                });

                // Show the dialog and wait until the test is done
                _chart.ShowDialog();
                // ShowDialog returns once the chart is closed, but the background task may still
                // be finishing, so this polls once a second until the state leaves STARTED.
                while (_testState == TestState.STARTED)
                {
                    System.Threading.Thread.Sleep(1000);
                }

                if (_testState == TestState.COMPLETED)    // The test completed
                {
                    // Average all of the cycles to get Volts/Lb
                    double avgVolts = 0;
                    double avgForce = 0;
                    // Each cycle's mean carries equal weight.
                    for (int i = 0; i < NUM_TIME_TO_CLOSE_LID; i++)
                    {
                        avgVolts += avgLoadCellVolts[i];
                        avgForce += avgFixtureForce[i];
                    }
                    avgVolts = avgVolts / (float)NUM_TIME_TO_CLOSE_LID;
                    avgForce = avgForce / (float)NUM_TIME_TO_CLOSE_LID;
                    // Worked example: a mean of 0.975 V over a mean of 150 lb gives 0.0065 volts
                    // per pound.
                    _computedVoltsPerPound = avgVolts / avgForce;

                    // Set the volts/lb and update the experimental "no load" volts
                    Utils.CheckForApiError(TCLocalController.TcService.VoltsPerLb((float)_computedVoltsPerPound), StepDescription,
                        String.Format("setting the volts/lb to {0}", _computedVoltsPerPound));
                    // Stores the offset measured at the start of this run as the new no-load
                    // value.
                    Utils.CheckForApiError(TCLocalController.TcService.StrainVoltsNoLoad((float)_newStrainVoltsNoLoad), StepDescription,
                        String.Format("setting the StrainVoltsNoLoad to {0}", _newStrainVoltsNoLoad));
                    // SaveConfig is called after both writes; the kill switch is set separately
                    // through the DAC.
                    Utils.CheckForApiError(TCLocalController.TcService.SaveConfig(), StepDescription, "saving the TC configuration");

                    // Calibrate the kill switch
                    _computedKillSwitchVolts = _killSwitchTriggerForce * _computedVoltsPerPound + _newStrainVoltsNoLoad;
                    // Example: a 190 lbf trigger at 0.0065 V/lb with a 0.5 V offset gives 1.735 V,
                    // which is within the limit and gets written. Above 3.3 V the run fails, and
                    // the restore writes back the saved values, including the volts/lb just saved.
                    if(_computedKillSwitchVolts > 3.3)
                    {
                        _testState = TestState.FAIL;
                        _errorMessage = "the computed killswitch value of " + _computedKillSwitchVolts.ToString() + " volts exceeds the limit of 3.3 volts";
                        _chart.UpdateStatus(_errorMessage, 0);
                    }
                    else
                    {
                        // Only this branch reaches PASS, so only here do the new calibration and
                        // kill switch voltage stay in place.
                        SetKillSwitch(_computedKillSwitchVolts);
                        _testState = TestState.PASS;
                    }
                }
                else if (_testState == TestState.STARTED) // Test canceled by user (by closing the window)
                {
                    _testState = TestState.ABORTED;
                    _errorMessage = "The test was aborted by the user.";
                }
            }
            catch (Exception)
            {
                _testState = TestState.FAIL;
                _errorMessage = "An unexpected exception occurred.";
            }

            // Reached after normal completion and after any exception caught above.
            testFixture.Dispose();
        
            if (_testState != TestState.PASS)   // Something went wrong (Fail, Abort, or exception)
            {
                RestoreOriginalData();
                // Neither state is expected to survive to this point, so the message names the
                // state instead of carrying stale text.
                if (_testState == TestState.STARTED || _testState == TestState.COMPLETED)
                {
                    _errorMessage = "An unknown error occurred leaving the test in the " + _testState.ToString() + " state.";
                }
                throw new StepFailedException(StepDescription, _errorMessage); // Test failed, fail the step
            }
        }

        #region Helper methods

        private void InitializeNodes()
        {
            // Builds the node wrapper; both service checks must pass before any command is sent.
            TCLocalController = new NodeContainer(_dna2, NodeIds.TCLocalController);

            if (TCLocalController.TcService == null)
            {
                throw new StepFailedException(StepDescription, "TcService service is not available.");
            }

            if (TCLocalController.AdcBasedMotion == null)
            {
                throw new StepFailedException(StepDescription, "AdcBasedMotionService is not available");
            }
        }

        private void SaveInitialValues()
        {
            // Calling VoltsPerLb with no argument reads the value; the same call with a value
            // writes it.
            Response reply = Utils.CheckForApiError(TCLocalController.TcService.VoltsPerLb(), StepDescription, "reading the TC volts per pound");
            _originalVoltsPerLb = reply.ParameterByNameAsDecimal("VoltsPerLb");
            reply = Utils.CheckForApiError(TCLocalController.TcService.StrainVoltsNoLoad(), StepDescription, "reading the TC strain volts no load");
            _originalStrainVoltsNoLoad = reply.ParameterByNameAsDecimal("StrainVoltsNoLoad");
            // The kill switch is read last, through the DAC unlock, read and lock sequence.
            _originalKillSwitchVolts = ReadKillSwitch();
        }

        private double ReadKillSwitch()
        {
            // The DAC must be unlocked with KILL_SWITCH_KEY before the read; a status other than
            // SUCCESS fails the step.
            Response unlockResp = Utils.CheckForApiError(TCLocalController.TCLocalController.UnlockKillSwitchDac(KILL_SWITCH_KEY), StepDescription, "unlocking the kill switch");
            CommandStatus_e cmdStatus = (CommandStatus_e)unlockResp.ParameterByNameAsValue("CommandStatus").uint8;
            if (cmdStatus != CommandStatus_e.SUCCESS)
            {
                throw new StepFailedException(StepDescription, "Failed to UnlockKillSwitch so could not set digital pot value");
            }

            // Get Kill Switch parameters from utils
            double vRef = TC_Utils.GetKillSwitchVRef();
            double hysteresis = TC_Utils.GetKillSwitchHysteresis();

            ushort originalKsValue;
            try
            {
                Response ksResponse = Utils.CheckForApiError(TCLocalController.TCLocalController.ReadKillSwitchDac(), StepDescription, "reading the killSwitch value to TC");
                originalKsValue = ksResponse.ParameterByNameAsValue("Value").uint16;
            }
            finally
            {
                // Relocked also when the read fails, so the DAC is not left unlocked.
                Utils.CheckForApiError(TCLocalController.TCLocalController.LockKillSwitchDac(), StepDescription, "locking the kill switch");
            }
            // Reverses SetKillSwitch's conversion: counts to volts, minus vRef, plus hysteresis.
            // Saving and restoring therefore round-trip the same voltage up to DAC resolution.
            double val = TC_Utils.DacCountsToVolts(originalKsValue) - vRef + hysteresis;
            return val;
        }

        private void SetKillSwitch(double volts)
        {
            Response unlockResp = Utils.CheckForApiError(TCLocalController.TCLocalController.UnlockKillSwitchDac(KILL_SWITCH_KEY), StepDescription, "unlocking the kill switch");
            CommandStatus_e cmdStatus = (CommandStatus_e)unlockResp.ParameterByNameAsValue("CommandStatus").uint8;
            if (cmdStatus != CommandStatus_e.SUCCESS)
            {
                throw new StepFailedException(StepDescription, "Failed to UnlockKillSwitch so could not set digital pot value");
            }

            // Get Kill Switch parameters from utils
            double vRef = TC_Utils.GetKillSwitchVRef();
            double hysteresis = TC_Utils.GetKillSwitchHysteresis();

            // Adds vRef and subtracts hysteresis before converting to counts, the reverse of
            // ReadKillSwitch.
            Response ksResponse = Utils.CheckForApiError(TCLocalController.TCLocalController.WriteKillSwitchDacValue(TC_Utils.DacVoltsToCounts(volts + vRef - hysteresis)), StepDescription, "writing the killSwitch value to TC");
            cmdStatus = (CommandStatus_e)ksResponse.ParameterByNameAsValue("CommandStatus").uint8;
            if (cmdStatus != CommandStatus_e.SUCCESS)
            {
                throw new StepFailedException(StepDescription, "Failed to WriteKillSwitchValue");
            }
            Utils.CheckForApiError(TCLocalController.TCLocalController.LockKillSwitchDac(), StepDescription, "locking the kill switch");
        }

        private void UpdateChart(double seconds, double fixtureForce, double loadCellForce)
        {
            // Plots one point in each series and then sleeps 100 ms, which paces every polling
            // loop that calls it.
            _chart.UpdateGraph(seconds, fixtureForce, loadCellForce, _targetForce);
            System.Threading.Thread.Sleep(100);
        }

        /// <summary>
        /// Runs on its own task and reports only through _lidMotionStatus and _errorMessage, which
        /// the lid loop reads.
        /// </summary>
        private void WaitForLid(uint timeout, bool opening)
        {
            // Set first, so the poller sees motion in progress until the wait resolves.
            _lidMotionStatus = LidMotionStatus.MOVING;

            // Create an event set with events we expect to happen to be able to wait on it
            Event lidEvent;
            if (opening)
            {
                lidEvent = new Event(NodeIds.TCLocalController, ServiceTypes.TcService, (byte)TcServiceEvents.LidOpened);
            }
            else
            {
                lidEvent = new Event(NodeIds.TCLocalController, ServiceTypes.TcService, (byte)TcServiceEvents.LidClosed);
            }
            EventSet eventSet = new EventSet(lidEvent);

            // Register to all TC lid errors
            TC_Utils.RegisterToTcLidErrors(eventSet);
            // Wait for either of those events
            eventSet.Activate(EventSet.WaitTypes.Any);

            // Now actually wait
            bool eventOccurred = eventSet.Wait(timeout);

            // Determine what happened
            if (eventOccurred)
            {
                // Only the first triggered event decides the outcome; a lid error arriving first
                // counts as ERROR.
                if (eventSet.EventsTriggered[0].EventId == lidEvent.EventId) // This is the event we were looking for
                {
                    _lidMotionStatus = LidMotionStatus.MOTION_DONE;
                }
                else // A different event happened first
                {
                    // The first event was a lid error registered by RegisterToTcLidErrors; its
                    // name is also shown on the chart.
                    _lidMotionStatus = LidMotionStatus.ERROR;
                    _errorMessage = "Event " + ((TcServiceEvents)eventSet.EventsTriggered[0].EventId).ToString() + " occurred while waiting for the TC lid to close";
                    _chart.UpdateStatus(_errorMessage, 0);
                }
            }
            else // The event wait timed out
            {
                // Neither the expected event nor an error event arrived within the timeout.
                _lidMotionStatus = LidMotionStatus.TIMED_OUT;
                _errorMessage = "Wait on event timed out before receiving the lid " + (opening ? "opening" : "closing") + " event";
                _chart.UpdateStatus(_errorMessage, 0);
            }
        }

        /// <summary>
        /// Runs inside Execute, so its exceptions reach the caller;
        /// SetKillSwitch runs after the configuration save.
        /// </summary>
        private void RestoreOriginalData()
        {
            // Restore the original volts per pound
            Utils.CheckForApiError(TCLocalController.TcService.VoltsPerLb((float)_originalVoltsPerLb), StepDescription,
                String.Format("setting the volts/lb to {0}", _originalVoltsPerLb));
            // Writes back the values captured by SaveInitialValues, replacing the nominal or
            // computed values set during the run.
            Utils.CheckForApiError(TCLocalController.TcService.StrainVoltsNoLoad((float)_originalStrainVoltsNoLoad), StepDescription,
                String.Format("setting the StrainVoltsNoLoad to {0}", _originalStrainVoltsNoLoad));

            // Restore saved kill switch value
            Utils.CheckForApiError(TCLocalController.TcService.SaveConfig(), StepDescription, "saving the TC configuration");
            SetKillSwitch(_originalKillSwitchVolts);
        }

        private double VoltsToLbs(double volts)
        {
            // Converts with the volts/lb saved at the start, not the nominal value written to the
            // controller; e.g. 0.975 V / 0.0065 = 150 lb.
            return volts / _originalVoltsPerLb;
        }

        private double ReadLoadCell()
        {
            Response reply = Utils.CheckForApiError(TCLocalController.TCLocalController.LoadCellValue(), StepDescription, "reading the TC load cell value");
            // Returns the controller's Volts parameter, widened from float.
            return reply.ParameterByNameAsValue("Volts").float4;
        }

        private double ReadLoadCellLbs()
        {
            // Offset-corrected load cell force for the chart; e.g. a 1.2 V reading with a 0.2 V
            // offset at 0.0065 V/lb is about 153.8 lb.
            return VoltsToLbs(ReadLoadCell() - _newStrainVoltsNoLoad);
        }

        private double ReadFixtureForce(Loadcell fixture)
        {
            // Scales the fixture reading down by 1000, e.g. 150000 becomes 150.
            return fixture.ReadValue() / (float)1e3;
        }

        #endregion

        // ----------------------------- Private Enums -----------------------------

        private enum LidMotionStatus { MOVING, MOTION_DONE, TIMED_OUT, ERROR };
        /// <summary>
        /// STARTED and COMPLETED are intermediate states; Execute either ends in PASS or throws
        /// after FAIL or ABORTED.
        /// </summary>
        private enum TestState { STARTED, COMPLETED, ABORTED, PASS, FAIL };
    }
}
