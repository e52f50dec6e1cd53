using Dna2CSharp;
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
    public class RunTcProtocolStep : StepInterfaces.IStep
    {
        public const string StepDescription = "TC - Run TC Protocol";

        private Dna2 _dna2;

        private readonly IInputSource<string> _protocol;
        private readonly IInputSource<double> _lbsPerPlate;
        private readonly uint _timeout;
        private readonly bool _simulation;
        private TcRunState _runState;
        private float _voltsPerLb;
        /// <summary>
        /// Load cell reading taken before the run, subtracted from every later sample so force is
        /// measured relative to the starting load.
        /// </summary>
        private double _baselineVoltage;
        private enum TcRunState
        {
            RUNNING,
            SUCCEEDED,
            FAILED,
            ABORTED,
            TIMED_OUT
        }
        private TcServiceEvents _errorEvent;
        private TCMainEvtCode_e _mainEvent;
        private NodeContainer TCLocalController;
        private Node BTWrapperForNode;
        private string _status = " ";

        public RunTcProtocolStep(Dna2 dna2,
                                   IInputSource<string> protocol,
                                   IInputSource<double> lbsPerPlate,
                                   uint timeout,
                                   bool simulation)
        {
            _dna2 = dna2;
            _protocol = protocol;
            _lbsPerPlate = lbsPerPlate;
            // The timeout arrives in seconds and is kept in milliseconds for the event wait; 0
            // makes that wait return at once.
            _timeout = timeout * 1000;
            _simulation = simulation;
        }

        public async Task Execute()
        {
            if (!_simulation)
            {
                InitializeNodes();
                _runState = TcRunState.RUNNING;

                // Get the ADC for the TC LC Node and read the current ADC value so
                // we can use it to zero out the load

                Response response = Utils.CheckForApiError(
                    TCLocalController.TcService.VoltsPerLb(),
                    StepDescription, "reading the volts per pound");
                // Calibration used by VoltsToLbs; a zero value makes every plotted force infinite
                // or NaN.
                _voltsPerLb = response.ParameterByNameAsDecimal("VoltsPerLb");

                response = Utils.CheckForApiError(
                    TCLocalController.TCLocalController.LoadCellValue(),
                    StepDescription, "reading load cell voltage");
                _baselineVoltage = response.ParameterByNameAsDecimal("Volts");

                // Set the ADC to use.  We set it in this function during run. if it fails we have to bail out.
                TC_Utils.InitTc(TCLocalController, StepDescription);

                //  And Download the protocol to the node
                TC_Utils.DownloadProtocol(BTWrapperForNode, _protocol.Get(), StepDescription);

                // The Y axis tops out 20 lbf above the target, so a 200 lbf target gives a 0 to
                // 220 range.
                var chart = new LineChartDialog("TC Load Cell", 1500, 800, 0, 0, 0, _lbsPerPlate.Get() + 20);
                string loadCellSeries = "LoadCell Force";
                chart.AddSeries(loadCellSeries, OxyColors.Green);
                string targetSeries = "Target Force";
                chart.AddSeries(targetSeries, OxyColors.Blue);
                string sampleTemp = "Sample Temp";
                chart.AddSeries(sampleTemp, OxyColors.Orange);
                string lidTemp = "Lid Temp";
                chart.AddSeries(lidTemp, OxyColors.Red);

                // Charting runs in the background until the monitor leaves the RUNNING state,
                // sampling about every 100 ms.
                Task graph = Task.Run(async () =>
                {
                    Stopwatch timer = new Stopwatch();
                    timer.Start();
                    double loadCellForce = 0.0;
                    double x = 0.0;
                    // _runState is written from other tasks and is not marked volatile.
                    while (_runState == TcRunState.RUNNING)
                    {
                        chart.UpdateStatus(_status, 0);
                        response = Utils.CheckForApiError(
                    TCLocalController.TCLocalController.LoadCellValue(),
                    StepDescription, "reading load cell voltage");
                        double loadCellVolts = response.ParameterByNameAsDecimal("Volts") - _baselineVoltage;
                        loadCellForce = VoltsToLbs(loadCellVolts);
                        BulkDataTcStatus stat = TCLocalController.Node.BulkCmdReadTcStatus();
                        var time = timer.Elapsed.TotalSeconds;
                        chart.UpdateSeries(loadCellSeries, new DataPoint(timer.Elapsed.TotalSeconds, loadCellForce));
                        chart.UpdateSeries(targetSeries, new DataPoint(timer.Elapsed.TotalSeconds, _lbsPerPlate.Get()));
                        chart.UpdateSeries(sampleTemp, new DataPoint(timer.Elapsed.TotalSeconds, stat.SampleTemp));
                        chart.UpdateSeries(lidTemp, new DataPoint(timer.Elapsed.TotalSeconds, stat.LidTemp));
                        await Task.Delay(100);
                    }
                    chart.UpdateStatus(_status, 0);
                });

                // The monitor and the run are started only after the chart series exist;
                // ShowDialog then blocks here until the dialog closes.
                Task.Run(() => MonitorTCEvents(_timeout));
                Task run = Task.Run(() => RunTC());
                chart.ShowDialog();
                // A lid that fails to close or a run that fails to start fails the step with its
                // own message.
                await run;

                // A run still RUNNING after the dialog closes, or one that timed out, is stopped
                // on the node so cycling does not continue unattended.
                if (_runState == TcRunState.RUNNING || _runState == TcRunState.TIMED_OUT)
                {
                    Utils.CheckForApiError(
                        TCLocalController.TcService.StopRun(),
                        StepDescription, "Stopping TC");
                }
                else if (_lbsPerPlate.Get() > 170)
                {
                    // Lid is still closed- need to open it

                    // Watch for TC lid to open
                    _status = "Run complete, opening the lid";
                    TcLidMotionStatus stat = TC_Utils.WaitForTCLid(TCLocalController, StepDescription, true, 60000, 150f);
                    if (stat != TcLidMotionStatus.Success)
                        throw new StepFailedException(StepDescription,
                            "TC lid failed to open with status of " + stat.ToString());
                }

                // ShowDialog has already returned; this loop only continues once IsClosed reports
                // true.
                while (!chart.IsClosed)
                    await Task.Delay(100);
                // A reading that failed has ended the charting early; it fails the step with its own
                // message. A chart still running goes on until the run leaves RUNNING.
                if (graph.IsFaulted)
                    await graph;

                // Check the final status of the run
                if (_runState == TcRunState.FAILED)
                {
                    // TC errors carry the main temperature control event code read in
                    // MonitorTCEvents, so the message includes it.
                    if (_errorEvent == TcServiceEvents.TcError)
                        throw new StepFailedException(StepDescription,
                        "TC run terminated by " + _errorEvent.ToString() + ": " + _mainEvent.ToString());
                    else
                        throw new StepFailedException(StepDescription,
                            "TC run terminated by error event:  " + _errorEvent.ToString());
                }
                else if (_runState == TcRunState.TIMED_OUT)
                    throw new StepFailedException(StepDescription, "TC run timed out");
            }
        }

        /// <summary>
        /// Waits on thermal cycler and lid error events, mapping TcRunCompleted to SUCCEEDED,
        /// RunAborted to ABORTED and anything else to FAILED.
        /// </summary>
        private void MonitorTCEvents(uint timeout)
        {
            _status = "TC Running...";
            // Set up for event waiting
            EventSet events = new EventSet();
            events.Add(new Event(NodeIds.TCLocalController, ServiceTypes.TcService,
                (byte)TcServiceEvents.RunAborted)); // User aborted
            events.Add(new Event(NodeIds.TCLocalController, ServiceTypes.TcService,
                (byte)TcServiceEvents.TcRunFailed));
            events.Add(new Event(NodeIds.TCLocalController, ServiceTypes.TcService,
                (byte)TcServiceEvents.TcCommunicationBroken));
            events.Add(new Event(NodeIds.TCLocalController, ServiceTypes.TcService,
                (byte)TcServiceEvents.TcRunCompleted)); // Cycling finished normally
            events.Add(new Event(NodeIds.TCLocalController, ServiceTypes.TcService,
                (byte)TcServiceEvents.TcError));

            TC_Utils.RegisterToTcLidErrors(events);

            // Wait for one of the following:
            // Run completed, run aborted, TC error, TC lid error

            while (_runState == TcRunState.RUNNING)
            {
                events.Activate(EventSet.WaitTypes.Any);
                // The wait uses the _timeout field rather than the parameter; both hold the same
                // milliseconds value here.
                bool fired = events.Wait(_timeout);
                if (fired)
                {
                    // Every triggered event is processed, so a later event in the same batch
                    // overwrites the state set by an earlier one.
                    foreach (Event evt in events.EventsTriggered)
                    {
                        if (evt.ServiceType == ServiceTypes.TcService)
                        {
                            _status = ((TcServiceEvents)evt.EventId).ToString();
                            TcServiceEvents tcEvt = (TcServiceEvents)evt.EventId;
                            if (tcEvt == TcServiceEvents.TcRunCompleted)
                                _runState = TcRunState.SUCCEEDED;
                            else if (tcEvt == TcServiceEvents.RunAborted)
                                _runState = TcRunState.ABORTED;
                            else if (tcEvt == TcServiceEvents.TcError)
                            {
                                // Get the main temperature control event code to put in log and exception
                                BulkDataTcStatus status = TCLocalController.Node.BulkCmdReadTcStatus();
                                _mainEvent = (TCMainEvtCode_e)status.TCMainEventCode;
                                _errorEvent = tcEvt;
                                _status += ": " + _mainEvent.ToString();
                                _runState = TcRunState.FAILED;
                            }
                            else
                            {
                                _runState = TcRunState.FAILED;
                                _errorEvent = tcEvt;
                            }
                        }
                        else
                        {
                            // Lid error events registered by RegisterToTcLidErrors arrive here,
                            // since their service type is not TcService; they end the run as a
                            // lid error.
                            _status = "unknown event";
                            _runState = TcRunState.FAILED;
                            _errorEvent = TcServiceEvents.TcLidError;
                        }
                    }
                }
                else
                {
                    // Any wait with no event at all ends the run as timed out, so the timeout
                    // bounds the gap between events.
                    _runState = TcRunState.TIMED_OUT;
                }
            }
        }

        /// <summary>
        /// Above 170 lbf the lid is closed by software before the run; otherwise the node closes it
        /// during the run, using LbsPerPlate.
        /// </summary>
        private void RunTC()
        {
            // Should the lid be already closed?  Hol on high force steps is after the lid clsoes it seems.
            if (_lbsPerPlate.Get() > 170.0)
            {
                _status = "Closing Lid";
                TcLidMotionStatus status = TC_Utils.WaitForTCLid(TCLocalController,
                       StepDescription, false, 60000, (float)_lbsPerPlate.Get());

                if (status != TcLidMotionStatus.Success)
                    throw new StepFailedException(StepDescription,
                        "TC Lid failed to close with status of " + status.ToString());

                // Set the ActiveLid to false so a subsequent software driven lid opening
                // doesn't cause a lid motor crash

                Utils.CheckForApiError(
                    TCLocalController.TcService.ActiveLid((byte)(false ? 1 : 0)),
                    StepDescription, "Setting ActiveLid to false");
            }
            else
            {
                // Set lid to not-active so TC run won't try to move it, its already closed
                Utils.CheckForApiError(
                    TCLocalController.TcService.ActiveLid((byte)(true ? 1 : 0)),
                    StepDescription, "Setting ActiveLid to false");

                // Set the lbs per plate- the StartRun checks that this was done, not the value
                Utils.CheckForApiError(
                    TCLocalController.TcService.LbsPerPlate((float)_lbsPerPlate.Get()),
                    StepDescription, "Setting lbs per plate");
            }
            _status = "Running Protocol";
            Utils.CheckForApiError(
                TCLocalController.TcService.StartRun(),
                StepDescription, "Running TC");
        }

        /// <summary>
        /// Converts a baseline-corrected voltage to pounds, e.g. 1.5 V at 0.03 V/lb gives 50 lbf.
        /// </summary>
        private double VoltsToLbs(double volts)
        {
            return volts / _voltsPerLb;
        }
        
        /// <summary>
        /// All three handles are checked before use so a missing service fails the step before any
        /// hardware is moved.
        /// </summary>
        private void InitializeNodes()
        {
            TCLocalController = new NodeContainer(_dna2, NodeIds.TCLocalController);
            if (TCLocalController.TcService == null)
                throw new StepFailedException(StepDescription, "TcService service is not available.");
            if (TCLocalController.AdcBasedMotion == null)
                throw new StepFailedException(StepDescription, "AdcBasedMotionService is not available");
            BTWrapperForNode = TCLocalController.Node;
            if (BTWrapperForNode == null)
                throw new StepFailedException(StepDescription, "TC node not available");
        }
    }
}
