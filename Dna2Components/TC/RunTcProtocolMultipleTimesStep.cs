/*
 * Runs a TC protocol a set number of times while charting load-cell force, target force, sample
 * temperature and lid temperature live. Execute reads calibration values, initializes the TC, then
 * starts two background loops that share the step's fields. UpdatingGraph polls readings about
 * every 100 ms into the chart. MonitorTCEvents starts the first run, waits on controller events,
 * advances iterations and moves _runState to a final value. Both loops continue while the state is
 * RUNNING or ITERATION_COMPLETE. After the modal chart closes, Execute stops or finishes the run
 * and maps the final state to a StepFailedException. In simulation nothing is done.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;
using Dna2DLib;
using Dna2CSharp;
using Lib;
using OxyPlot;
using StepInterfaces;
using StepInterfaces.Exceptions;
using NLog;

namespace Dna2Components.TC
{
    public class RunTcProtocolMultipleTimesStep : IStep
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        public const string StepDescription = "TC - Run TC Protocol Multiple Times";
        private Dna2 _dna2;
        private readonly IInputSource<string> _protocol;
        private readonly IInputSource<double> _lbsPerPlate;
        private readonly IInputSource<int> _numIterations;

        private readonly uint _timeout;
        private readonly bool _simulation;

        /// <summary>
        /// Written by MonitorTCEvents, StartTCRun and Execute, and read by both loops. RUNNING and
        /// ITERATION_COMPLETE keep the loops going; the other four values are final.
        /// </summary>
        private TcRunState _runState;
        /// <summary>
        /// The last TcService event received, shown in the chart's status line.
        /// </summary>
        private TcServiceEvents _tcLcEvent;
        /// <summary>
        /// The last board event other than NoEvent, kept across polls for the status line and the
        /// TcError message.
        /// </summary>
        private TCMainEvtCode_e _cyclerStatus;
        private float _voltsPerLb;
        /// <summary>
        /// The load-cell reading taken before the first run. Subtracting it makes the charted force
        /// relative to that starting reading.
        /// </summary>
        private double _baselineVoltage;
        /// <summary>
        /// Counts from 1 and is compared with _numIterations in MonitorTCEvents to decide whether
        /// another run starts.
        /// </summary>
        private int _currentIteration;
        private TcServiceEvents _errorEvent;

        /// <summary>
        /// Events in this list set FAILED. RunAborted and TcRunCompleted are handled separately in
        /// MonitorTCEvents.
        /// </summary>
        private readonly List<TcServiceEvents> _tcErrors = new List<TcServiceEvents>()
        {
            TcServiceEvents.TcRunFailed,
            TcServiceEvents.TcError,
            TcServiceEvents.TcLidError,
            TcServiceEvents.TcCommunicationBroken,
            TcServiceEvents.OpNotAllowedError
        };

        private NodeContainer TCLocalController;
        private Node BTWrapperForNode;
        /// <summary>
        /// Starts as a completed task, so Execute can await it even if no run has been started yet.
        /// Each StartTCRun launch replaces it.
        /// </summary>
        private Task _startRun = Task.CompletedTask;

        private enum TcRunState { RUNNING, ITERATION_COMPLETE, ALL_ITERATIONS_COMPLETE, FAILED, ABORTED, TIMED_OUT }
        public RunTcProtocolMultipleTimesStep(Dna2 dna2, IInputSource<string> protocol, IInputSource<double> lbsPerPlate, IInputSource<int> numIterations, uint timeout, bool simulation)
        {
            _dna2 = dna2;
            _protocol = protocol;
            _lbsPerPlate = lbsPerPlate;
            _numIterations = numIterations;
            // The timeout is given in seconds and kept in milliseconds for EventSet.Wait; for
            // example, 30 becomes 30000.
            _timeout = timeout * 1000;
            _simulation = simulation;
        }

        public async Task Execute()
        {
            if (!_simulation)
            {
                _currentIteration = 1;
                InitializeNodes();
                // The state must be RUNNING before the loops start, or both would exit at their
                // first check.
                _runState = TcRunState.RUNNING;

                Response response = Utils.CheckForApiError(TCLocalController.TcService.VoltsPerLb(),
                    StepDescription, "reading the volts per pound");
                _voltsPerLb = (float)response.ParameterByNameAsDecimal("VoltsPerLb");

                response = Utils.CheckForApiError(TCLocalController.TCLocalController.LoadCellValue(),
                    StepDescription, "reading load cell voltage");
                _baselineVoltage = response.ParameterByNameAsDecimal("Volts");

                TC_Utils.InitTc(TCLocalController, StepDescription);

                var chart = new LineChartDialog("TC Check Protocol Test", 1500, 800, 0, 0, 0, _lbsPerPlate.Get() + 20);

                const string loadCellSeries = "LoadCell Force";
                chart.AddSeries(loadCellSeries, OxyColors.Green);

                const string targetSeries = "Target Force";
                chart.AddSeries(targetSeries, OxyColors.Blue);

                const string sampleTemp = "Sample Temp";
                chart.AddSeries(sampleTemp, OxyColors.Orange);

                const string lidTemp = "Lid Temp";
                chart.AddSeries(lidTemp, OxyColors.Red);

                // Each point's x value is the number of seconds since the loop began, and the
                // status line is refreshed on every pass.
                async Task UpdatingGraph()
                {
                    Stopwatch time = new Stopwatch();
                    time.Start();
                    while (_runState == TcRunState.RUNNING || _runState == TcRunState.ITERATION_COMPLETE)
                    {
                        response = Utils.CheckForApiError(TCLocalController.TCLocalController.LoadCellValue(),
                            StepDescription, "reading load cell voltage");
                        var currentVoltage = response.ParameterByNameAsDecimal("Volts");
                        // Example: 0.55 V read with a 0.05 V baseline and 0.002 V/lb gives 0.5 /
                        // 0.002 = 250 lbs.
                        var force = VoltsToLbs(currentVoltage - _baselineVoltage);

                        var bs = TCLocalController.Node.BulkCmdReadTcStatus();
                        var cyclerEvent = (TCMainEvtCode_e)bs.TCMainEventCode;
                        // No event code keeps the last known board status instead of
                        // overwriting it.
                        if (cyclerEvent != TCMainEvtCode_e.NoEvent) _cyclerStatus = cyclerEvent;
                        var elapsedSeconds = time.Elapsed.TotalSeconds;

                        chart.UpdateSeries(loadCellSeries, new DataPoint(time.Elapsed.TotalSeconds, force));
                        chart.UpdateSeries(targetSeries, new DataPoint(time.Elapsed.TotalSeconds, _lbsPerPlate.Get()));
                        chart.UpdateSeries(sampleTemp, new DataPoint(time.Elapsed.TotalSeconds, bs.SampleTemp));
                        chart.UpdateSeries(lidTemp, new DataPoint(time.Elapsed.TotalSeconds, bs.LidTemp));
                        var status = $"                                                           Iteration {_currentIteration} of {_numIterations.Get()}\n" +
                            $"Test State: {_runState},   TcService Event:  {_tcLcEvent},   TC Board Event:  {_cyclerStatus}";
                        chart.UpdateStatus(status);
                        await Task.Delay(100);
                    }
                    Logger.Info("UpdatingGraph:  Stopped");
                }

                Task graph = Task.Run(async () => await UpdatingGraph());
                // MonitorTCEvents runs on a pool thread and starts the first run itself.
                Task.Run(async () => MonitorTCEvents(_timeout));
                // ShowDialog blocks until the user closes the chart, while both loops keep running
                // in the background.
                chart.ShowDialog();
                Logger.Info("Graph closed");
                // A lid that fails to open or close, or a run that fails to start, fails the step
                // with its own message.
                await _startRun;
                // Closing the chart while the iterations are still going counts as a user abort; a
                // failure or timeout keeps its state. The run is stopped only while it is still
                // RUNNING.
                if (_runState == TcRunState.ALL_ITERATIONS_COMPLETE)
                {
                    // The lid moves only for targets above 170 lbs, and a failed opening throws.
                    OpenLidIfNeeded();
                }
                else if (_runState == TcRunState.RUNNING || _runState == TcRunState.ITERATION_COMPLETE)
                {
                    // In ITERATION_COMPLETE no run is in progress between iterations, so there is
                    // nothing to stop.
                    if (_runState == TcRunState.RUNNING)
                    {
                        Logger.Info("Stop current TC run");
                        Utils.CheckForApiError(TCLocalController.TcService.StopRun(),
                            StepDescription, "Stopping TC");
                    }
                    // ABORTED also ends both loops at their next state check.
                    _runState = TcRunState.ABORTED;
                }
                while (!chart.IsClosed)
                {
                    await Task.Delay(100);
                }
                // The graph loop has ended with the run; a reading that failed in it fails the step
                // with its own message.
                await graph;

                // Final states are checked in a fixed order; ALL_ITERATIONS_COMPLETE falls through
                // and the step passes.
                if (_runState == TcRunState.FAILED)
                {
                    // For a TC error, the last board status is added to the message.
                    if (_errorEvent == TcServiceEvents.TcError)
                        throw new StepFailedException(StepDescription, $"TC run terminated by {_errorEvent}: {_cyclerStatus}");
                    throw new StepFailedException(StepDescription, $"TC run terminated by error event:  {_errorEvent}");
                }
                if (_runState == TcRunState.TIMED_OUT)
                {
                    throw new StepFailedException(StepDescription, "TC run timed out");
                }
                if (_runState == TcRunState.ABORTED)
                {
                    throw new StepFailedException(StepDescription, "Run aborted by user");
                }
            }
        }

        /// <summary>
        /// Downloads the protocol, sets the state back to RUNNING and prepares the lid before
        /// starting. Above 170 lbs it waits up to 60000 ms for the lid to be closed manually at
        /// that force and turns the active lid off. Otherwise it turns the active lid on and sends
        /// the target force to the controller. For example, 200 lbs takes the manual path and 150
        /// lbs the active-lid path.
        /// </summary>
        private void StartTCRun()
        {
            Logger.Info("StartTCRun:  DownloadProtocol");
            TC_Utils.DownloadProtocol(BTWrapperForNode, _protocol.Get(), StepDescription);
            // Set before the lid steps so that a following iteration leaves ITERATION_COMPLETE,
            // which the chart's status line shows.
            _runState = TcRunState.RUNNING;
            if (_lbsPerPlate.Get() > 170)
            {
                Logger.Info("StartTCRun:  Close lid manually");
                var waitStatus = TC_Utils.WaitForTCLid(TCLocalController, StepDescription, opening: false, timeout: 60000, (float)_lbsPerPlate.Get());
                if (waitStatus != TcLidMotionStatus.Success)
                {
                    throw new StepFailedException(StepDescription, "TC Lid failed to close with status of " + waitStatus);
                }
                Utils.CheckForApiError(TCLocalController.TcService.ActiveLid((byte)0), StepDescription, "Setting ActiveLid to false");
            }
            else
            {
                Utils.CheckForApiError(TCLocalController.TcService.ActiveLid((byte)1), StepDescription, "Setting ActiveLid to false");
                Utils.CheckForApiError(TCLocalController.TcService.LbsPerPlate((float)_lbsPerPlate.Get()), StepDescription, "Setting lbs per plate");
            }
            Logger.Info("StartTCRun:  StartRun");
            Utils.CheckForApiError(TCLocalController.TcService.StartRun(), StepDescription, "Running TC");
        }

        /// <summary>
        /// Below or at 170 lbs nothing is done, matching the active-lid path in StartTCRun.
        /// </summary>
        private void OpenLidIfNeeded()
        {
            if (_lbsPerPlate.Get() > 170)
            {
                Logger.Info("OpenLidIfNeeded:  Open lid");
                var waitStatus = TC_Utils.WaitForTCLid(TCLocalController, StepDescription, opening: true, timeout: 60000, 150);
                if (waitStatus != TcLidMotionStatus.Success)
                {
                    throw new StepFailedException(StepDescription, "TC Lid failed to open with status of " + waitStatus);
                }
            }
        }
        /// <summary>
        /// Float division by a zero _voltsPerLb gives infinity or NaN rather than an exception.
        /// </summary>
        private double VoltsToLbs(double volts)
        {
            return volts / _voltsPerLb;
        }

        /// <summary>
        /// Event loop that drives the iterations. Every wait is limited by timeout, so the limit
        /// applies to the gap between events and not to the whole run.
        /// </summary>
        private void MonitorTCEvents(uint timeout)
        {
            EventSet tcEvents = new EventSet();
            tcEvents.Add(new Event(NodeIds.TCLocalController, ServiceTypes.TcService, (byte)TcServiceEvents.TcRunFailed));
            tcEvents.Add(new Event(NodeIds.TCLocalController, ServiceTypes.TcService, (byte)TcServiceEvents.TcError));
            tcEvents.Add(new Event(NodeIds.TCLocalController, ServiceTypes.TcService, (byte)TcServiceEvents.TcLidError));
            tcEvents.Add(new Event(NodeIds.TCLocalController, ServiceTypes.TcService, (byte)TcServiceEvents.TcCommunicationBroken));
            tcEvents.Add(new Event(NodeIds.TCLocalController, ServiceTypes.TcService, (byte)TcServiceEvents.OpNotAllowedError));
            tcEvents.Add(new Event(NodeIds.TCLocalController, ServiceTypes.TcService, (byte)TcServiceEvents.RunAborted));
            tcEvents.Add(new Event(NodeIds.TCLocalController, ServiceTypes.TcService, (byte)TcServiceEvents.TcRunCompleted));
            tcEvents.Add(new Event(NodeIds.TCLocalController, ServiceTypes.TcService, (byte)TcServiceEvents.TcRunStarted));

            // Lid errors registered here arrive under another service type and are handled in the
            // else branch below.
            TC_Utils.RegisterToTcLidErrors(tcEvents);
            // A lid or start failure inside StartTCRun surfaces when Execute awaits _startRun.
            _startRun = Task.Run(() => StartTCRun());

            while (_runState == TcRunState.RUNNING || _runState == TcRunState.ITERATION_COMPLETE)
            {
                tcEvents.Activate(EventSet.WaitTypes.Any);
                bool eventOccurred = tcEvents.Wait(timeout);
                if (eventOccurred)
                {
                    // Several events from one wait are applied in order, so a later event can
                    // overwrite the state set by an earlier one.
                    foreach (Event ev in tcEvents.EventsTriggered)
                    {
                        if (ev.ServiceType == ServiceTypes.TcService)
                        {
                            _tcLcEvent = (TcServiceEvents)ev.EventId;
                            Logger.Info("MonitorTCEvents:  TcServiceEvent received:  " + _tcLcEvent + " with _runState = " + _runState);
                            if (_tcLcEvent == TcServiceEvents.TcRunCompleted)
                            {
                                Task openLid = Task.Run(() => OpenLidIfNeeded());
                                // When the last iteration completes, the state becomes final.
                                // Otherwise the next run is started once the lid has opened, and
                                // the counter is advanced.
                                if (_currentIteration == _numIterations.Get())
                                {
                                    _runState = TcRunState.ALL_ITERATIONS_COMPLETE;
                                }
                                else
                                {
                                    // The lid must finish opening before the next run starts.
                                    // Replacing _startRun means Execute awaits only the most
                                    // recent start.
                                    _startRun = Task.Run(async () => { await openLid; StartTCRun(); });
                                    _currentIteration++;
                                    // ITERATION_COMPLETE keeps both loops alive until StartTCRun
                                    // sets RUNNING again.
                                    _runState = TcRunState.ITERATION_COMPLETE;
                                }
                            }
                            else if (_tcLcEvent == TcServiceEvents.RunAborted)
                            {
                                _runState = TcRunState.ABORTED;
                            }
                            else if (_tcErrors.Contains(_tcLcEvent))
                            {
                                _errorEvent = _tcLcEvent;
                                _runState = TcRunState.FAILED;
                            }
                            Logger.Info("MonitorTCEvents:  _runState = " + _runState);
                        }
                        else
                        {
                            // The lid's motion faults registered by RegisterToTcLidErrors end the
                            // run as a lid error.
                            _errorEvent = TcServiceEvents.TcLidError;
                            _runState = TcRunState.FAILED;
                        }
                    }
                }
                else
                {
                    // No event within the timeout ends the run as TIMED_OUT, which also stops the
                    // graph loop.
                    _runState = TcRunState.TIMED_OUT;
                }
            }
        }

        /// <summary>
        /// Checks the TcService, AdcBasedMotion and node of the TC controller and throws before any
        /// command is sent when one is missing.
        /// </summary>
        private void InitializeNodes()
        {
            TCLocalController = new NodeContainer(_dna2, NodeIds.TCLocalController);

            if (TCLocalController.TcService == null)
            {
                throw new StepFailedException(StepDescription, "TcService service is not available.");
            }

            if (TCLocalController.AdcBasedMotion == null)
            {
                throw new StepFailedException(StepDescription, "AdcBasedMotionService is not available");
            }

            BTWrapperForNode = TCLocalController.Node;
            if (BTWrapperForNode == null)
            {
                throw new StepFailedException(StepDescription, "TC node not available");
            }
        }
    }
}
