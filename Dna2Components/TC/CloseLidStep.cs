/*
 * Closes the TC lid to a target force while watching the load cell, and fails the step if the
 * force passes an abort limit or the lid reports something other than a closed event. Execute
 * reads the volts-per-pound scale and a baseline load-cell voltage, starts WaitForLid on a
 * background task, sends the close command, and starts a polling task that plots force. The tasks
 * and Execute share the _lidEvent, _lidTimeout, _lidAbort, _success and _failureDescription
 * fields. Execute returns only after the lid wait has ended and the chart dialog is closed.
 */
namespace Dna2Components.TC
{
    using C1.Win.C1Chart;
    using System;
    using System.Diagnostics;
    using System.Threading.Tasks;

    using Dna2DLib;
    using Lib;
    using ServiceTypes = global::ServiceTypes;

    using StepInterfaces;
    using StepInterfaces.Exceptions;

    using OxyPlot;

    public class CloseLidStep : IStep
    {
        public const string StepDescription = "TC - Close Lid";

        Dna2 _dna2;
        /// <summary>
        /// Execute replaces this with the value read from the TC, so GetOutputVoltsPerLb returns
        /// 0.03 only before Execute runs or in simulation.
        /// </summary>
        double _voltsPerLb = 0.03;

        /// <summary>
        /// The target force is sent in the close command and plotted; the abort force is the limit
        /// the polled force is checked against.
        /// </summary>
        readonly float _targetForce;
        readonly float _abortForce;
        /// <summary>
        /// Passed to the event wait in WaitForLid as its timeout.
        /// </summary>
        readonly uint _timeout;
        bool _simulation;
        TestStatus _testStatus;
        /// <summary>
        /// Set by WaitForLid on its background task; either flag being true means the wait has
        /// ended, which stops the polling loop and Execute's final wait.
        /// </summary>
        bool _lidEvent;
        bool _lidTimeout;
        /// <summary>
        /// Set by Execute when the polled force reaches the abort force; WaitForLid then only
        /// reports that its wait ended and leaves _success and _failureDescription alone.
        /// </summary>
        bool _lidAbort;
        bool _success;
        string _failureDescription;

        NodeContainer TCLocalController;

        public CloseLidStep(Dna2 dna2, double targetForce, double abortForce, uint timeout, bool simulation)
        {
            _dna2 = dna2;
            _targetForce = (float)targetForce;
            _abortForce = (float)abortForce;
            _timeout = timeout;
            _simulation = simulation;
        }

        /// <summary>
        /// Get the volts per pound
        /// </summary>
        /// <returns>volts</returns>
        public double GetOutputVoltsPerLb()
        {
            return _voltsPerLb;
        }

        /// <summary>
        /// Executes the step. 
        /// The flow is:
        /// 1.  Initialize the nodes
        /// 2.  get the baseline voltage
        /// 3.  send close lid command to TC.
        /// 4. wait for TC to create lid close event, or timeout
        /// 5.  verify current Load cell readings < Abort Force
        /// 6.  verify event is closed lid event
        /// </summary>
        /// <returns>Awaitable task</returns>
        public async Task Execute()
        {
            // In simulation nothing is sent and the step succeeds.
            if (!_simulation)
            {
                Response response;

                InitializeNodes();
                _testStatus = TestStatus.NotRun;

                response = Utils.CheckForApiError(
                    TCLocalController.TcService.VoltsPerLb(), StepDescription, "reading the volts per poun");

                _voltsPerLb = response.ParameterByNameAsDecimal("VoltsPerLb");

                response = Utils.CheckForApiError(
                    TCLocalController.TCLocalController.LoadCellValue(), StepDescription, "reading ADC kill switch value");
                // Each later reading has this baseline subtracted, so the plotted force is
                // relative to the load at the start of the step.
                double baselineVolts = response.ParameterByNameAsDecimal("Value");

                LineChartDialog chart = new LineChartDialog("TC Load Cell", 1500, 800, 0, 0, 0, 200);
                string loadCellSeries = "LoadCell Force";
                chart.AddSeries(loadCellSeries, OxyColors.Green);
                string targetSeries = "Target Force";
                chart.AddSeries(targetSeries, OxyColors.Red);

                // The lid wait is started before the close command is sent and runs alongside the
                // polling task.
                Task t = Task.Run(() => WriteTCLidCloseLid());

                Utils.CheckForApiError(TCLocalController.TcService.CloseLid(_targetForce), StepDescription, "closing the TC lid to " + _targetForce + " lbf");

                double loadCellForce = 0;

                Task c = Task.Run(async () =>
                    {
                        Stopwatch watch = new Stopwatch();
                        watch.Start();
                        chart.UpdateStatus("Closing Lid");
                        // Polling stops on the first of these: the lid wait receiving an event,
                        // the wait timing out, or the force rising above the abort force.
                        while (!_lidEvent && !_lidTimeout && loadCellForce <= _abortForce)
                        {
                            // Get New Load cell Reading
                            response = Utils.CheckForApiError(
                                TCLocalController.TCLocalController.LoadCellValue(), StepDescription, "reading ADC kill switch value");
                            // Example: a baseline of 0.50 V, a reading of 0.62 V and 0.03 V/lb
                            // give 0.12 V and a force of 4 lbf.
                            double volts = response.ParameterByNameAsDecimal("Value") - baselineVolts;
                            loadCellForce = VoltsToLbs(volts);
                            chart.UpdateSeries(loadCellSeries, new DataPoint(watch.Elapsed.TotalSeconds, loadCellForce));
                            chart.UpdateSeries(targetSeries, new DataPoint(watch.Elapsed.TotalSeconds, _targetForce));
                            await Task.Delay(10);
                        }
                        chart.UpdateStatus("Done");
                    });

                chart.ShowDialog();
                // Uses the last force written by the polling task at the time the dialog returns.
                if (loadCellForce >= _abortForce)
                {
                    _lidAbort = true;
                    _success = false;
                    _failureDescription = string.Format("The loadcell reading {0} exceeds the abort force of {1}", loadCellForce, _abortForce);
                }

                // The abort outcome is captured before waiting for the lid result.
                bool success = !_lidAbort;
                string failureDescription = _failureDescription;

                // Waits until the lid wait has ended and the chart dialog has been closed.
                while (!(_lidEvent || _lidTimeout) || chart.IsClosed == false)
                {
                    await Task.Delay(100);
                }

                await c;

                // An abort failure is reported ahead of any failure that WaitForLid recorded.
                if (success == false)
                {
                    throw new StepFailedException(StepDescription, failureDescription);
                }

                if (_success == false)
                {
                    throw new StepFailedException(StepDescription, _failureDescription);
                }
            }
        }

        async Task WriteTCLidCloseLid()
        {
            // Waits for the lid-closed event, since opening is false.
            WaitForLid(_timeout, false);
        }

        /// <summary>
        /// Wait for the TC lid event
        /// </summary>
        /// <param name="timeout">Timeout of the wait</param>
        /// <param name="opening">TC Lid open or close event</param>
        void WaitForLid(uint timeout, bool opening)
        {
            Event wantedEvents;
            // Both flags are cleared first so that a previous wait's result is not taken for this
            // one.
            _lidEvent = false;
            _lidTimeout = false;

            // Select the event to wait for
            if (opening)
            {
                wantedEvents = new Event(NodeIds.TCLocalController, ServiceTypes.TcService, (byte)TcServiceEvents.LidOpened);
            }
            else
            {
                wantedEvents = new Event(NodeIds.TCLocalController, ServiceTypes.TcService, (byte)TcServiceEvents.LidClosed);
            }

            EventSet events = new EventSet(wantedEvents);
            // The lid's error and abort events are also watched so the wait ends on them as well.
            events.Add(new Event(NodeIds.TCLocalController, ServiceTypes.TcService, (byte)TcServiceEvents.TcLidError));
            events.Add(new Event(NodeIds.TCLocalController, ServiceTypes.TcService, (byte)TcServiceEvents.TcLidAborted));

            // With WaitTypes.Any, the wait returns as soon as one of the three events arrives, or
            // returns false on timeout.
            events.Activate(EventSet.WaitTypes.Any);
            // Wait for Event
            bool eventReceived = events.Wait(timeout);

            // Event "set" occurred
            if (_lidAbort == true)      // If the Lid Abort was detected the don't do any more check
            {
                // The flags still tell Execute that the wait has ended.
                _lidEvent = eventReceived;
                _lidTimeout = !eventReceived;
                return;
            }

            // The result is set before the flag that tells Execute the wait has ended.
            if (eventReceived == true)
            {
                // The first triggered event is compared by id with the wanted one; an error or
                // aborted event instead records a failure that names that event.
                if (events.EventsTriggered[0].EventId == wantedEvents.EventId)
                {
                    _success = true;
                }
                else
                {
                    _success = false;
                    _failureDescription = "Event " + ((TcServiceEvents)events.EventsTriggered[0].EventId).ToString() +
                        " occurred while waiting for the TC lid to close";
                }
                _lidEvent = true;
            }
            else
            {
                _success = false;
                string open_close = opening ? "opening" : "closing";
                _failureDescription = "Wait on event timed out before receiveing the lid " + open_close + " event";
                // _lidTimeout is set after the failure description, so Execute sees the
                // description already filled in.
                _lidTimeout = true;
            }
        }

        double VoltsToLbs(double volts)
        {
            // Example: 0.12 V at 0.03 V/lb gives 4 lbf.
            return volts / _voltsPerLb;
        }

        void InitializeNodes()
        {
            // Execute needs both services on the TC node; if either is missing, the step stops
            // with a StepFailedException before any command is sent.
            TCLocalController = new NodeContainer(_dna2, NodeIds.TCLocalController);

            if (TCLocalController.TCLocalController == null)
            {
                throw new StepFailedException(StepDescription, "TCLocalController service is not available.");
            }

            if (TCLocalController.TcService == null)
            {
                throw new StepFailedException(StepDescription, "TcService service is not available");
            }
        }
    }
}
