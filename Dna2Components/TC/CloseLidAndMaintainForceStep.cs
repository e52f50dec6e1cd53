/*
 * Closes the thermal cycler lid to a target force, then charts the load cell force until a hold
 * time has passed since the lid closed, and fails the step if the force reaches an abort limit.
 * Execute reads the volts-per-pound calibration and a baseline voltage, then opens a chart and
 * starts three background tasks. WaitForLidToClose sends CloseLid and waits for lid events, the
 * charting loop samples the load cell about every 10 ms, and the hold timer ends charting. These
 * tasks share _isLidClosed, _stopChartingLidForce, _success and _failureDescription, which Execute
 * turns into a failure once ShowDialog returns. In simulation mode Execute does nothing.
 */
using Dna2DLib;
using Lib;
using OxyPlot;
using StepInterfaces;
using StepInterfaces.Exceptions;
using System;
using System.Diagnostics;
using System.Threading.Tasks;

namespace Dna2Components.TC
{
    public class CloseLidAndMaintainForceStep : StepInterfaces.IStep
    {
        /// <summary>
        /// Used as the step name in every StepFailedException and API error message raised here.
        /// </summary>
        public const string StepDescription = "TC - Close Lid And Maintain Force";

        private readonly Dna2 _dna2;
        /// <summary>
        /// Both forces are in pounds and are held as float because CloseLid takes a float force.
        /// </summary>
        private readonly float _targetForce;
        private readonly float _abortForce;
        /// <summary>
        /// Seconds, since the hold timer passes it to TimeSpan.FromSeconds.
        /// </summary>
        private readonly uint _holdTime;
        private readonly bool _simulation;
        /// <summary>
        /// The flags below are written by the background tasks and read by Execute and by each
        /// other's loops.
        /// </summary>
        private bool _success;
        private bool _stopChartingLidForce;
        private bool _isLidClosed;
        private string _failureDescription;
        private NodeContainer TCLocalController;
        /// <summary>
        /// GetOutputVoltsPerLb returns this 0.03 until Execute reads the device value, and keeps
        /// returning it in simulation mode.
        /// </summary>
        private double _voltsPerLb = 0.03;

        public double GetOutputVoltsPerLb()
        {
            return _voltsPerLb;
        }

        public CloseLidAndMaintainForceStep(Dna2 dna2, 
                             double targetForce, double abortForce, uint holdTime, bool simulation)
        {
            _dna2 = dna2;
            _targetForce = (float)targetForce;
            _abortForce = (float)abortForce;
            _holdTime = holdTime;
            _simulation = simulation;
        }

        public async Task Execute()
        {
            if (!_simulation)
            {
                // The node container must exist before any device call. SetUp then resets the
                // flags, and it must set _success to true, because the charting loop runs only
                // while _success holds.
                InitializeNodes();
                SetUp();

                Response response = Utils.CheckForApiError(
                    TCLocalController.TcService.VoltsPerLb(),
                    StepDescription, "reading the volts per pound");
                _voltsPerLb = response.ParameterByNameAsDecimal("VoltsPerLb");

                response = Utils.CheckForApiError(
                    TCLocalController.TCLocalController.LoadCellValue(),
                    StepDescription, "reading ADC kill switch value");
                // The reading taken before the lid moves is the zero point. Each sample has it
                // subtracted, so a baseline of 1.20 V and a sample of 1.80 V at 0.03 V/lb chart as
                // 0.60 / 0.03 = 20 lb.
                double baselineVolts = response.ParameterByNameAsDecimal("Volts");

                var chart = new LineChartDialog("TC Load Cell", 1500, 800, 0, 0, 0, 250);
                string loadCellSeries = "Load Cell Force";
                chart.AddSeries(loadCellSeries, OxyColors.Green);
                string targetSeries = "Target Force";
                chart.AddSeries(targetSeries, OxyColors.Red);

                // Started without being awaited; its outcome reaches Execute only through the
                // shared fields.
                Task.Run(() => WaitForLidToClose());
                // Declared outside the lambda so Execute can read the last sampled force after the
                // dialog closes.
                double loadCellForce = 0.0;
                Task.Run(async () =>
                {
                    Stopwatch timer = new Stopwatch();
                    timer.Start();
                    chart.UpdateStatus("Closing Lid", 0);
                    bool statusUpdated = false;
                    try
                    {   // Lid is closed or abort force exceeded or step complete
                        // The loop ends on a sample above the abort force, on the stop flag, or
                        // when _success turns false after a lid error, a wait timeout or a failed
                        // reading.
                        while (loadCellForce <= _abortForce && !_stopChartingLidForce && _success)
                        {
                            if (_isLidClosed && !statusUpdated)
                            {
                                statusUpdated = true;
                                chart.UpdateStatus("Maintaining Force", 0);
                            }
                            response = Utils.CheckForApiError(
                                    TCLocalController.TCLocalController.LoadCellValue(),
                                    StepDescription, "reading ADC kill switch value");
                            double loadCellVolts = response.ParameterByNameAsDecimal("Volts") - baselineVolts;
                            loadCellForce = VoltsToLbs(loadCellVolts);
                            chart.UpdateSeries(loadCellSeries, new DataPoint(timer.Elapsed.TotalSeconds, loadCellForce));
                            chart.UpdateSeries(targetSeries, new DataPoint(timer.Elapsed.TotalSeconds, _targetForce));
                            await Task.Delay(10);  // so this will have about 100 points per sec.
                        }
                    }
                    catch (StepFailedException ex)
                    {
                        // A failed reading ends charting, and Execute reports it through _success
                        // and _failureDescription.
                        _success = false;
                        _failureDescription = ex.FailureMessage;
                    }
                    if (_success)
                        chart.UpdateStatus("Done", 0);
                    else
                        chart.UpdateStatus("Failed", 0);
                });

                // The hold time counts from the LID_CLOSED event, not from the CloseLid command;
                // if the lid never closes this task polls until the chart is closed.
                Task.Run(async () =>
                {
                    while (!_isLidClosed && !_stopChartingLidForce) await Task.Delay(TimeSpan.FromMilliseconds(100));
                    // With a hold time of 0 the stop flag is set as soon as the lid-closed flag is
                    // seen.
                    await Task.Delay(TimeSpan.FromSeconds(_holdTime));
                    _stopChartingLidForce = true;
                });

                chart.ShowDialog();
                // The flag can only be true here if the hold timer finished, so it records whether
                // the hold completed. Setting it on the next line then ends the charting loop and
                // the timer's wait for the lid.
                bool holdCompleted = _stopChartingLidForce;
                _stopChartingLidForce = true;
                // Checks run in order: abort force, then any recorded failure, then an incomplete
                // hold. With an abort force of 200, a last sample of 205 produces the first
                // message.
                if (loadCellForce >= _abortForce)
                {
                    _failureDescription = string.Format("The load cell reading {0} exceeds the abort force of {1}",
                        loadCellForce, _abortForce);
                    throw new StepFailedException(StepDescription, _failureDescription);
                }
                else if (!_success)
                {
                    throw new StepFailedException(StepDescription, _failureDescription);
                }
                else if (!holdCompleted)
                {
                    _failureDescription = "The chart was closed before the lid closed and the hold time elapsed";
                    throw new StepFailedException(StepDescription, _failureDescription);
                }
            }
        }

        private void WaitForLidToClose()
        {
            try
            {
                // The set is activated before CloseLid is sent, so the wait covers events raised
                // as soon as the command starts.
                EventSet events = new EventSet();
                TC_Utils.RegisterToTcLidErrors(events);
                events.Add(new Event(NodeIds.TCLocalController, ServiceTypes.TcService,
                    (byte)TcServiceEvents.LidClosed)); // Lid closed
                events.Add(new Event(NodeIds.TCLocalController, ServiceTypes.TcService,
                    (byte)TcServiceEvents.LidOpened)); // Lid opened

                events.Activate(EventSet.WaitTypes.Any);
                Utils.CheckForApiError(
                    TCLocalController.TcService.CloseLid(_targetForce),
                    StepDescription, $"closing the TC lid to {_targetForce} lbf");

                // closing lids takes at most 23 second (in testing)- could be up to 30s?
                bool fired = events.Wait(60000);
                // The wait is 60000 ms, 60 s; if no registered event fires in that time, the step
                // fails with a timeout.
                if (fired)
                {
                    // Only the first triggered event is examined; any event but LidClosed counts
                    // as a failure.
                    if (events.EventsTriggered[0].EventId == (byte)TcServiceEvents.LidClosed)
                    {
                        // Setting this starts the hold timer and switches the chart status to
                        // "Maintaining Force".
                        _isLidClosed = true;
                        _success = true;
                    }
                    else
                    {
                        // LidOpened or any registered lid error lands here; clearing _success also
                        // ends the charting loop.
                        _success = false;
                        _failureDescription = "Event " +
                            ((TcServiceEvents)events.EventsTriggered[0].EventId).ToString() +
                            " occurred while waiting for the TC lid to close";
                    }
                }
                else
                {
                    _success = false;
                    _failureDescription = "Wait on event timed out before receiveing the lid closing event";
                }
            }
            catch (StepFailedException ex)
            {
                // A CloseLid command rejected by the device lands here instead of escaping the
                // background task.
                _success = false;
                _failureDescription = ex.FailureMessage;
            }
        }

        private double VoltsToLbs(double volts)
        {
            // Worked example: 0.3 V above the baseline at 0.03 V/lb is 0.3 / 0.03 = 10 lb.
            return volts / _voltsPerLb;
        }

        private void InitializeNodes()
        {
            // Both services are required, so a missing one fails the step before any command is
            // sent.
            TCLocalController = new NodeContainer(_dna2, NodeIds.TCLocalController);
            if (TCLocalController.TcService == null)
                throw new StepFailedException(StepDescription, "TcService service is not available.");
            if (TCLocalController.AdcBasedMotion == null)
                throw new StepFailedException(StepDescription, "AdcBasedMotionService is not available");
        }

        private void SetUp()
        {
            _stopChartingLidForce = false;
            _isLidClosed = false;
            _success = true;
            _failureDescription = "";
        }

    }
}
