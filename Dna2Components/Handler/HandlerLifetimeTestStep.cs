/*
 * Cycles the handler X axis through a fixed list of positions with no end, pausing one second
 * after each move. Through message boxes, the operator confirms every completed move and chooses
 * whether to continue after an error event or a timeout. Execute resolves the axis node and
 * returns at once in simulation; otherwise it loops. For each position, GotoNominalLocation arms
 * an event set, sends GoTo, and blocks until the completion or error event arrives or the wait
 * runs out. Answering No throws StepFailedException, which leaves the loop and ends the step.
 */
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using StepInterfaces;
using StepInterfaces.Attributes;
using StepInterfaces.Exceptions;
using Dna2DLib;

namespace Dna2Components.Handler
{
    public class HandlerLifetimeTestStep : IStep
    {
        public const string StepDescription = "Handler - Lifetime Test";

        private Dna2 _dna2;
        private bool _simulation;

        // Nodes
        NodeContainer HandlerXAxis;

        public HandlerLifetimeTestStep(Dna2 dna2, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
        }

        /// <summary>
        /// Method to run Lifetime Test
        /// This is an exhaustive test to cycle the handler axes through all locations repeatedly until terminated
        /// </summary>
        public async Task Execute()
        {
            // Initialize nodes
            InitializeNodes();

            // Returning here is what keeps the motion loop below from running without a resolved
            // axis.
            if (_simulation)
            {
                return;
            }

            // Sequence of calibrated positions visited in each cycle
            byte[] positions = { 6, 2, 4, 5, 3, 17, 10, 2, 4, 5, 3, 13 };

            // Re-occuring test
            bool run = true;
            // Nothing sets run to false, so the loop is left only through an exception raised
            // while moving.
            while (run)
            {
                foreach (byte position in positions)
                {
                    GotoNominalLocation(position);
                    // Blocks the thread for one second after every move, including after the
                    // operator chooses to continue past a failure.
                    Thread.Sleep(1000);
                }
            }
        }

        private void GotoNominalLocation(byte position)
        {
            EventSet events = new EventSet(
                new Event(HandlerXAxis.NodeId, ServiceTypes.HandlerMasterService, (byte)HandlerMasterServiceEvents.HANDLER_MASTER_MOTION_DONE)
            );
            events.Add(new Event(HandlerXAxis.NodeId, ServiceTypes.HandlerMasterService, (byte)HandlerMasterServiceEvents.HANDLER_MASTER_ERROR_WITH_PAYLOAD));

            // The set is activated before the GoTo command is sent. WaitTypes.Any lets either the
            // done event or the error event end the wait.
            events.Activate(EventSet.WaitTypes.Any);

            Utils.CheckForApiError(HandlerXAxis.HandlerMasterSvc.GoTo(position), StepDescription, "going to a nominal position");

            // The limit passed is 90 * 1000 = 90000. A false result means neither event arrived in
            // that time.
            bool eventHappened = events.Wait(90 * 1000);

            if (eventHappened)
            {
                // Only the first entry in EventsTriggered decides which outcome is reported.
                if (events.EventsTriggered[0].EventId == (byte)HandlerMasterServiceEvents.HANDLER_MASTER_MOTION_DONE)
                {
                    // A modal OK box stops the cycle until the operator dismisses it, so every
                    // successful position needs a click before the next move.
                    MessageBox.Show("Going to position complete", "Move Complete", MessageBoxButtons.OK);
                }
                else if (events.EventsTriggered[0].EventId == (byte)HandlerMasterServiceEvents.HANDLER_MASTER_ERROR_WITH_PAYLOAD)
                {
                    DialogResult res = MessageBox.Show("Going to position failed with event HANDLER_MASTER_ERROR_WITH_PAYLOAD.  Do you want to continue?", "Handler - Calibrate Positions", MessageBoxButtons.YesNo);
                    // No aborts the whole step; Yes returns normally, and the cycle goes on to the
                    // next position.
                    if (res == DialogResult.No)
                    {
                        throw new StepFailedException(StepDescription, "Handler going to position failed");
                    }
                }
                else
                {
                    DialogResult res = MessageBox.Show("Going to position timed out waiting for event.  Do you want to continue?", "Handler - Calibrate Positions", MessageBoxButtons.YesNo);
                    if (res == DialogResult.No)
                    {
                        throw new StepFailedException(StepDescription, "Handler going to position failed");
                    }
                }
            }
            else
            {
                // A timed-out wait is handled like the error event: the operator either continues
                // with the next position or aborts the step.
                DialogResult res = MessageBox.Show("Going to position timed out waiting for event.  Do you want to continue?", "Handler - Calibrate Positions", MessageBoxButtons.YesNo);
                if (res == DialogResult.No)
                {
                    throw new StepFailedException(StepDescription, "Handler going to position failed");
                }
            }
        }

        /// <summary>
        /// In simulation HandlerXAxis stays null, so Execute returns before any call to
        /// GotoNominalLocation.
        /// </summary>
        private void InitializeNodes()
        {
            if (!_simulation)
            {
                HandlerXAxis = new NodeContainer(_dna2, NodeIds.HandlerXAxis);
            }
        }
    }
}
