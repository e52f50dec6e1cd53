/*
 * Sends a status request to every node, repeated a number of times the user enters, without
 * waiting for each reply, and then fails the step if any reply was not OK. Execute resets the
 * shared counters and flags in SetUp, asks for the iteration count, starts
 * WaitForAsyncCommandResponses as a background consumer of _dna2.Callback.AsyncCommandResponses,
 * and then fires the requests with a running async ID. Execute and the consumer meet only through
 * fields: Execute publishes the sent count and sets _allAsyncRequestSent, while the consumer stops
 * once it has as many replies as requests and sets _allAsyncReponsesProcessed, which Execute
 * polls. In simulation nothing is done.
 */
using Dna2DLib;
using NLog;
using StepInterfaces;
using StepInterfaces.Exceptions;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;
using GenericComponents;

namespace Dna2Components
{
    public class GenerateOverlappingTrafficStep : IStep
    {
        public const string StepDescription = "Instrument - Generate Overlapping Traffic";
        private static readonly Logger _log = LogManager.GetCurrentClassLogger();
        
        /// <summary>
        /// Broadcast, the seven multicast groups and Undefined are not single boards, so they are
        /// left out of the list of nodes that get requests.
        /// </summary>
        private readonly List<NodeIds> _nodeIdsToExclude;
        private readonly Dna2 _dna2;
        private readonly bool _simulation;
        private int _numIterations;
        private int _numFailedMessages;
        /// <summary>
        /// Flags shared by Execute and the consumer task: _running keeps the consumer loop going,
        /// _allAsyncRequestSent tells the consumer that the sent count is final, and
        /// _allAsyncReponsesProcessed tells Execute that the consumer has finished.
        /// </summary>
        private bool _running, _allAsyncRequestSent, _allAsyncReponsesProcessed;
        private int _numAsyncRequestSent;

        public GenerateOverlappingTrafficStep(Dna2 dna2, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
            _nodeIdsToExclude = new List<NodeIds> { NodeIds.Brodcast, NodeIds.MulticastGroup1, NodeIds.MulticastGroup2, NodeIds.MulticastGroup3,
                NodeIds.MulticastGroup4, NodeIds.MulticastGroup5, NodeIds.MulticastGroup6, NodeIds.MulticastGroup7, NodeIds.Undefined };
        }

        public async Task Execute()
        {
            if (!_simulation)
            {
                InitializeNodes();
                
                SetUp();

                // The count is asked for before the consumer starts, so an invalid entry throws
                // while no background task is running yet.
                GetNumInterationsFromUser();
                
                // The returned task is not awaited, so the consumer runs on a pool thread at the
                // same time as the sending loop below.
                WaitForAsyncCommandResponses();

                var nodeIds = Dna2DLib.Utils.GetNodeIdList(_nodeIdsToExclude);
                var nodes = new List<NodeContainer>();

                nodeIds.ForEach(nodeId => nodes.Add(new NodeContainer(_dna2, nodeId)));

                // Starts at 1 and goes up by one per request, so every request in a run carries a
                // different ID.
                ulong asyncId = 1;

                for (int _ = 0; _ < _numIterations; _++)
                {
                    foreach (var node in nodes)
                    {
                        // The heartbeat request is the node's status request.
                        Dna2DLib.Utils.CheckForApiError(node.GlobalSvc.GetStatus(asyncId), StepDescription, "GlobalSvc Heatbeat request");

                        asyncId++;
                    }
                }

                // asyncId ends one past the last ID used; with 3 iterations and 4 nodes it reaches
                // 13, which gives 12 requests sent.
                _numAsyncRequestSent = (int)asyncId - 1;

                _log.Debug($"{_numAsyncRequestSent} message request sent");

                // This flag is set only after the count is stored, because the consumer compares
                // its received count with _numAsyncRequestSent as soon as the flag is true.
                _allAsyncRequestSent = true;

                // Polls every 500 ms and blocks the calling thread until the consumer reports that
                // all replies are in.
                while (!_allAsyncReponsesProcessed)
                {
                    System.Threading.Thread.Sleep(TimeSpan.FromMilliseconds(500));
                }

                // Each reply whose status was not OK counts as one failure, and the step fails
                // only after every reply has been drained.
                if (_numFailedMessages > 0)
                {
                    throw new StepFailedException(StepDescription, $"Step failed with {_numFailedMessages} message failures");
                }
            }
        }

        private void InitializeNodes()
        {
        }

        /// <summary>
        /// Resets every counter and flag so that a second Execute on the same instance starts from
        /// zero, and gives the callback a fresh queue for the consumer to drain.
        /// </summary>
        private void SetUp()
        {
            _numIterations = 0;
            _numFailedMessages = 0;
            _numAsyncRequestSent = 0;
            _running = false;
            _allAsyncRequestSent = false;
            _allAsyncReponsesProcessed = false;

            // The consumer reads replies from this queue and sets it back to null when it ends, so
            // SetUp has to run before the consumer starts.
            _dna2.Callback.AsyncCommandResponses = new ConcurrentQueue<TransactionCommand>();
        }

        private void GetNumInterationsFromUser()
        {
            var f = new InputDialog("Number of Iterations", "", "");
            f.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            f.ShowDialog();

            // TryParse leaves 0 when the input is not numeric, and a parsed value of 0 or less is
            // rejected too, so both "abc" and "0" throw.
            var isValid = int.TryParse(f.Response, out _numIterations);

            if (isValid)
            {
                if (_numIterations <= 0)
                {
                    isValid = false;
                }
            }

            if (!isValid)
                throw new StepFailedException(StepDescription, $"{f.Response} is not a valid number of iterations");
        }

        private Task WaitForAsyncCommandResponses()
        {
            return Task.Run(() =>
            {
                // Counts every dequeued reply, OK or not, so it can be compared with the number of
                // requests sent.
                var numResponseReceived = 0;

                try
                {
                    _running = true;
                    while (_running)
                    {
                        // TryDequeue returns false on an empty queue; the loop then goes round
                        // again without sleeping until a reply arrives or the stop condition
                        // holds.
                        if (_dna2.Callback.AsyncCommandResponses.TryDequeue(out TransactionCommand Tcmd))
                        {
                            numResponseReceived++;

                            if (Tcmd.ResponseT.Status != CommunicationStatus.OK)
                            {
                                // Only this consumer thread increments the count; Execute reads it
                                // after the done flag is set.
                                _numFailedMessages++;

                                _log.Error($"{Tcmd.NodeIdT} AsyncId: {Tcmd.AsyncId} had Response Status: {Tcmd.ResponseT.Status}");
                            }
                        }
                        // Checked on every pass, as the last reply can be taken before all requests count as sent.
                        _running = !_allAsyncRequestSent || numResponseReceived != _numAsyncRequestSent;
                    }
                }
                finally
                {
                    // This runs even if the loop throws, and it detaches the queue from the
                    // callback.
                    _dna2.Callback.AsyncCommandResponses = null;
                }

                _log.Debug($"{numResponseReceived} message responses received");

                _allAsyncReponsesProcessed = true;
            });
        }
    }
}
