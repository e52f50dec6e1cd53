using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading.Tasks;
using Dna2DLib;
using Dna2CSharp;
using OxyPlot;
using StepInterfaces;
using StepInterfaces.Exceptions;
using NLog;

namespace Dna2Components.TC
{
    /// <summary>
    /// Runs the protocol a set number of times, charting force and temperatures live. Fails on a
    /// device error event, a timeout or a user abort.
    /// </summary>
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

        private TcRunState _runState;
        private TCLCServiceEvents _tcLcEvent;
        private TCMainEvtCode_e _cyclerStatus;
        private float _voltsPerLb;
        private double _baselineVoltage;
        private int _currentIteration;
        private TCLCServiceEvents _errorEvent;

        private readonly List<TCLCServiceEvents> _tcErrors = new List<TCLCServiceEvents>()
        {
            TCLCServiceEvents.ErrorHeatingHotLid,
            TCLCServiceEvents.ErrorHotLidOverheat,
            TCLCServiceEvents.ErrorKilledOnRamp,
            TCLCServiceEvents.ErrorInitializeHotLid,
            TCLCServiceEvents.ErrorInternalTemperature,
            TCLCServiceEvents.ErrorLid,
            TCLCServiceEvents.ErrorOpticalBoard,
            TCLCServiceEvents.ErrorOpticalCommunications,
            TCLCServiceEvents.ErrorOpticalTiming,
            TCLCServiceEvents.ErrorPlateNotPrepared,
            TCLCServiceEvents.ErrorPopulateHotLid,
            TCLCServiceEvents.ErrorProtocol,
            TCLCServiceEvents.ErrorRampLidLoss,
            TCLCServiceEvents.ErrorRampLidMax,
            TCLCServiceEvents.ErrorSampleOverheat,
            TCLCServiceEvents.ErrorSampleTempChange,
            TCLCServiceEvents.ErrorSampleTempInitial,
            TCLCServiceEvents.ErrorSampleTempMaxInitial,
            TCLCServiceEvents.ErrorSampleTempMissing,
            TCLCServiceEvents.Reject
        };

        private NodeContainer TCLocalController;
        private BulkTransferWrapper BTWrapperForNode;

        private enum TcRunState { RUNNING, ITERATION_COMPLETE, ALL_ITERATIONS_COMPLETE, FAILED, ABORTED, TIMED_OUT }
        public RunTcProtocolMultipleTimesStep(Dna2 dna2, IInputSource<string> protocol, IInputSource<double> lbsPerPlate, IInputSource<int> numIterations, uint timeout, bool simulation)
        {
            _dna2 = dna2;
            _protocol = protocol;
            _lbsPerPlate = lbsPerPlate;
            _numIterations = numIterations;
            // The timeout is given in seconds and stored in ms for EventSet.Wait. For example, 30
            // becomes 30000.
            _timeout = timeout * 1000;
            _simulation = simulation;
        }

        public async Task Execute()
        {
            // In simulation mode nothing runs and the step always passes.
            if (!_simulation)
            {
                _currentIteration = 1;
                InitializeNodes();
                _runState = TcRunState.RUNNING;

                Response response = Utils.CheckForApiError(TCLocalController.TCLCService.VoltsPerLb(),
                    StepDescription, "reading the volts per pound");
                // Volts per pound and the baseline load-cell voltage are read before the run, so
                // the plotted force is relative to the unloaded reading.
                _voltsPerLb = (float)response.ParameterByNameAsDecimal("VoltsPerLb");

                response = Utils.CheckForApiError(TCLocalController.AdcBasedMotionService.ReadLoadCellValue(),
                    StepDescription, "reading load cell voltage");
                _baselineVoltage = response.ParameterByNameAsDecimal("Volts");

                TC_Utils.InitTc(TCLocalController, StepDescription);

                // The Y axis spans 0 to the target force plus 20. For example, a 150 lb target
                // gives 0 to 170.
                var chart = new LineChartDialog("TC Check Protocol Test", 1500, 800, 0, 0, 0, _lbsPerPlate.Get() + 20);

                const string loadCellSeries = "LoadCell Force";
                chart.AddSeries(loadCellSeries, OxyColors.Green);

                const string targetSeries = "Target Force";
                chart.AddSeries(targetSeries, OxyColors.Blue);

                const string sampleTemp = "Sample Temp";
                chart.AddSeries(sampleTemp, OxyColors.Orange);

                const string lidTemp = "Lid Temp";
                chart.AddSeries(lidTemp, OxyColors.Red);

                // Polls every 100 ms for as long as the run is running or between iterations. The
                // loop stops once any terminal state is set.
                async Task UpdatingGraph()
                {
                    Stopwatch time = new Stopwatch();
                    time.Start();
                    while (_runState == TcRunState.RUNNING || _runState == TcRunState.ITERATION_COMPLETE)
                    {
                        response = Utils.CheckForApiError(TCLocalController.AdcBasedMotionService.ReadLoadCellValue(),
                            StepDescription, "reading load cell voltage");
                        var currentVoltage = response.ParameterByNameAsDecimal("Volts");
                        var force = VoltsToLbs(currentVoltage - _baselineVoltage);

                        var bs = TCLocalController.TCLCService.ReadTcStatus();
                        var cyclerEvent = (TCMainEvtCode_e)bs.TCMainEventCode;
                        // An Unknown event code keeps the last known board status instead of
                        // overwriting it.
                        if (cyclerEvent != TCMainEvtCode_e.Unknown) _cyclerStatus = cyclerEvent;
                        var elapsedSeconds = time.Elapsed.TotalSeconds;

                        chart.UpdateSeries(loadCellSeries, new DataPoint(time.Elapsed.TotalSeconds, force));
                        chart.UpdateSeries(targetSeries, new DataPoint(time.Elapsed.TotalSeconds, _lbsPerPlate.Get()));
                        chart.UpdateSeries(sampleTemp, new DataPoint(time.Elapsed.TotalSeconds, bs.SampleTemp));
                        chart.UpdateSeries(lidTemp, new DataPoint(time.Elapsed.TotalSeconds, bs.LidTemp));
                        var status = $"                                                           Iteration {_currentIteration} of {_numIterations.Get()}\n" +
                            $"Test State: {_runState},   TCLCService Event:  {_tcLcEvent},   TC Board Event:  {_cyclerStatus}";
                        chart.UpdateStatus(status);
                        await Task.Delay(100);
                    }
                    Logger.Info("UpdatingGraph:  Stopped");
                }

                // Graph polling and event monitoring run in the background while ShowDialog blocks
                // here until the chart is closed.
                Task.Run(async () => await UpdatingGraph());
                Task.Run(async () => MonitorTCEvents(_timeout));
                chart.ShowDialog();
                Logger.Info("Graph closed");
                // Closing the chart before all iterations have finished counts as a user abort.
                // The run is stopped only while it is still RUNNING.
                if (_runState == TcRunState.ALL_ITERATIONS_COMPLETE)
                {
                    OpenLidIfNeeded();
                }
                else
                {
                    if (_runState == TcRunState.RUNNING)
                    {
                        Logger.Info("Stop current TC run");
                        Utils.CheckForApiError(TCLocalController.TCLCService.StopRun(),
                            StepDescription, "Stopping TC");
                    }
                    _runState = TcRunState.ABORTED;
                }
                // Waits until the chart reports that it is fully closed before deciding the
                // result.
                while (!chart.IsClosed)
                {
                    await Task.Delay(100);
                }

                if (_runState == TcRunState.FAILED)
                {
                    // For a sample overheat, the last board status is added to the message.
                    if (_errorEvent == TCLCServiceEvents.ErrorSampleOverheat)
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
        /// Downloads the protocol and starts one iteration. It is called once per iteration from
        /// MonitorTCEvents.
        /// </summary>
        private void StartTCRun()
        {
            Logger.Info("StartTCRun:  DownloadProtocol");
            TC_Utils.DownloadProtocol(BTWrapperForNode, _protocol.Get(), StepDescription);
            _runState = TcRunState.RUNNING;
            // Above 170 lb the lid is closed under this step's control and the active lid is
            // disabled. Otherwise the controller applies the force itself with the active lid and
            // the given lbs per plate.
            if (_lbsPerPlate.Get() > 170)
            {
                Logger.Info("StartTCRun:  Close lid manually");
                var waitStatus = TC_Utils.WaitForTCLid(TCLocalController, StepDescription, closeLid: false, timeout: 60000, (float)_lbsPerPlate.Get());
                if (waitStatus != TcLidMotionStatus.NotMoving)
                {
                    throw new StepFailedException(StepDescription, "TC Lid failed to close with status of " + waitStatus);
                }
                Utils.CheckForApiError(TCLocalController.TCLCService.ActiveLid((byte)0), StepDescription, "Setting ActiveLid to false");
            }
            else
            {
                Utils.CheckForApiError(TCLocalController.TCLCService.ActiveLid((byte)1), StepDescription, "Setting ActiveLid to false");
                Utils.CheckForApiError(TCLocalController.TCLCService.LbsPerPlate((float)_lbsPerPlate.Get()), StepDescription, "Setting lbs per plate");
            }
            Logger.Info("StartTCRun:  StartRun");
            Utils.CheckForApiError(TCLocalController.TCLCService.StartRun(), StepDescription, "Running TC");
        }

        /// <summary>
        /// Only force above 170 lb uses the lid wait. At or below that, nothing is done here.
        /// </summary>
        private void OpenLidIfNeeded()
        {
            if (_lbsPerPlate.Get() > 170)
            {
                Logger.Info("OpenLidIfNeeded:  Open lid");
                var waitStatus = TC_Utils.WaitForTCLid(TCLocalController, StepDescription, closeLid: true, timeout: 60000, 150);
                if (waitStatus != TcLidMotionStatus.NotMoving)
                {
                    throw new StepFailedException(StepDescription, "TC Lid failed to open with status of " + waitStatus);
                }
            }
        }
        /// <summary>
        /// Example: 0.5 V at 0.01 V/lb gives 50 lb.
        /// </summary>
        private double VoltsToLbs(double volts)
        {
            return volts / _voltsPerLb;
        }

        /// <summary>
        /// Listens for run, abort and error events and drives _runState, which the graph loop and
        /// Execute both read.
        /// </summary>
        private void MonitorTCEvents(uint timeout)
        {
            EventSet tcEvents = new EventSet();
            tcEvents.Add(new Event(NodeIds.TCControllerLocal, ServiceTypes.TCProcessController, (byte)TCLCServiceEvents.ErrorInitializeHotLid));
            tcEvents.Add(new Event(NodeIds.TCControllerLocal, ServiceTypes.TCProcessController, (byte)TCLCServiceEvents.ErrorPopulateHotLid));
            tcEvents.Add(new Event(NodeIds.TCControllerLocal, ServiceTypes.TCProcessController, (byte)TCLCServiceEvents.ErrorSampleTempMissing));
            tcEvents.Add(new Event(NodeIds.TCControllerLocal, ServiceTypes.TCProcessController, (byte)TCLCServiceEvents.ErrorSampleTempMaxInitial));
            tcEvents.Add(new Event(NodeIds.TCControllerLocal, ServiceTypes.TCProcessController, (byte)TCLCServiceEvents.ErrorSampleTempInitial));
            tcEvents.Add(new Event(NodeIds.TCControllerLocal, ServiceTypes.TCProcessController, (byte)TCLCServiceEvents.ErrorPlateNotPrepared));
            tcEvents.Add(new Event(NodeIds.TCControllerLocal, ServiceTypes.TCProcessController, (byte)TCLCServiceEvents.ErrorRampLidMax));
            tcEvents.Add(new Event(NodeIds.TCControllerLocal, ServiceTypes.TCProcessController, (byte)TCLCServiceEvents.ErrorSampleTempChange));
            tcEvents.Add(new Event(NodeIds.TCControllerLocal, ServiceTypes.TCProcessController, (byte)TCLCServiceEvents.Aborted));
            tcEvents.Add(new Event(NodeIds.TCControllerLocal, ServiceTypes.TCProcessController, (byte)TCLCServiceEvents.ErrorSampleOverheat));
            tcEvents.Add(new Event(NodeIds.TCControllerLocal, ServiceTypes.TCProcessController, (byte)TCLCServiceEvents.ErrorLid));
            tcEvents.Add(new Event(NodeIds.TCControllerLocal, ServiceTypes.TCProcessController, (byte)TCLCServiceEvents.ErrorInternalTemperature));
            tcEvents.Add(new Event(NodeIds.TCControllerLocal, ServiceTypes.TCProcessController, (byte)TCLCServiceEvents.ErrorHeatingHotLid));
            tcEvents.Add(new Event(NodeIds.TCControllerLocal, ServiceTypes.TCProcessController, (byte)TCLCServiceEvents.ErrorHotLidOverheat));
            tcEvents.Add(new Event(NodeIds.TCControllerLocal, ServiceTypes.TCProcessController, (byte)TCLCServiceEvents.ErrorOpticalBoard));
            tcEvents.Add(new Event(NodeIds.TCControllerLocal, ServiceTypes.TCProcessController, (byte)TCLCServiceEvents.ErroTCBoardRestarted));
            tcEvents.Add(new Event(NodeIds.TCControllerLocal, ServiceTypes.TCProcessController, (byte)TCLCServiceEvents.ErrorKilledOnRamp));
            tcEvents.Add(new Event(NodeIds.TCControllerLocal, ServiceTypes.TCProcessController, (byte)TCLCServiceEvents.ErrorRampLidLoss));
            tcEvents.Add(new Event(NodeIds.TCControllerLocal, ServiceTypes.TCProcessController, (byte)TCLCServiceEvents.ErrorOpticalCommunications));
            tcEvents.Add(new Event(NodeIds.TCControllerLocal, ServiceTypes.TCProcessController, (byte)TCLCServiceEvents.ErrorOpticalTiming));
            tcEvents.Add(new Event(NodeIds.TCControllerLocal, ServiceTypes.TCProcessController, (byte)TCLCServiceEvents.ErrorProtocol));
            tcEvents.Add(new Event(NodeIds.TCControllerLocal, ServiceTypes.TCProcessController, (byte)TCLCServiceEvents.Reject));
            tcEvents.Add(new Event(NodeIds.TCControllerLocal, ServiceTypes.TCProcessController, (byte)TCLCServiceEvents.TCRunCompleted));
            tcEvents.Add(new Event(NodeIds.TCControllerLocal, ServiceTypes.TCProcessController, (byte)TCLCServiceEvents.TCRunStarted));
            tcEvents.Add(new Event(NodeIds.TCControllerLocal, ServiceTypes.TCProcessController, (byte)TCLCServiceEvents.TCRunStopped));

            // The first run is started only after every event is registered, so early events are
            // not lost.
            TC_Utils.RegisterToTcLidErrors(tcEvents);
            Task.Run(() => StartTCRun());

            while (_runState == TcRunState.RUNNING || _runState == TcRunState.ITERATION_COMPLETE)
            {
                // The set is re-activated before each wait so that it catches the next event.
                tcEvents.Activate();
                bool eventOccurred = tcEvents.Wait(timeout);
                if (eventOccurred)
                {
                    foreach (Event ev in tcEvents.EventsTriggered)
                    {
                        if (ev.ServiceType == ServiceTypes.TCProcessController)
                        {
                            _tcLcEvent = (TCLCServiceEvents)ev.EventId;
                            Logger.Info("MonitorTCEvents:  TCLCServiceEvent received:  " + _tcLcEvent + " with _runState = " + _runState);
                            if (_tcLcEvent == TCLCServiceEvents.TCRunCompleted)
                            {
                                Task.Run(() => OpenLidIfNeeded());
                                // When the last iteration completes, the state becomes final.
                                // Otherwise the next run is started and the counter is advanced.
                                if (_currentIteration == _numIterations.Get())
                                {
                                    _runState = TcRunState.ALL_ITERATIONS_COMPLETE;
                                }
                                else
                                {
                                    Task.Run(() => StartTCRun());
                                    _currentIteration++;
                                    _runState = TcRunState.ITERATION_COMPLETE;
                                }
                            }
                            else if (_tcLcEvent == TCLCServiceEvents.Aborted)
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
                    }
                }
                else
                {
                    // No event within the timeout ends the run as TIMED_OUT.
                    _runState = TcRunState.TIMED_OUT;
                }
            }
        }

        /// <summary>
        /// Throws before any device call if a needed service or the bulk transfer wrapper is
        /// missing.
        /// </summary>
        private void InitializeNodes()
        {
            TCLocalController = new NodeContainer(_dna2, NodeIds.TCControllerLocal);

            if (TCLocalController.TCLCService == null)
            {
                throw new StepFailedException(StepDescription, "TCLCService service is not available.");
            }

            if (TCLocalController.AdcBasedMotionService == null)
            {
                throw new StepFailedException(StepDescription, "AdcBasedMotionService is not available");
            }

            BTWrapperForNode = TCLocalController.node.GetBulkTransferWrapper();
            if (BTWrapperForNode == null)
            {
                throw new StepFailedException(StepDescription, "BulkTransferWrapper not available");
            }
        }
    }
}
