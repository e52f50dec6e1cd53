/*
 * Empties the DG waste reservoir through the DG master service and waits for the controller to
 * report how the request ended. Execute resolves the controller node, arms four events (complete,
 * failed, denied and error state), sends the empty command, and waits up to 11 minutes for any one
 * of them. Only the complete event lets the step pass. Any other event, a timeout or a failed API
 * call raises a StepFailedException. In simulation mode nothing is sent.
 */
using System;
using System.Threading.Tasks;
using StepInterfaces;
using StepInterfaces.Exceptions;
using Dna2DLib;
using System.Xml.Serialization;
using StepInterfaces.Attributes;

namespace Dna2Components.DG
{
    public class EmptyDGWasteReservoirStep : IStep
    {
        public const string StepDescription = "DG - Empty Waste Reservoir";

        private Dna2 _dna2;
        private bool _simulation;
        /// <summary>
        /// Assigned only inside InitializeNodes, which Execute calls before using it.
        /// </summary>
        private NodeContainer DgLocalController;

        public EmptyDGWasteReservoirStep(Dna2 dna2, bool simulation)
        {
            _dna2 = dna2;
            _simulation = simulation;
        }

        public async Task Execute()
        {
            if (!_simulation)
            {
                InitializeNodes();

                // init events that indicates when the requested action is done
                EventSet events = new EventSet(new Event(NodeIds.DGLocalController, ServiceTypes.DGMaster, (byte)DGMasterEvents.EXTERN_EMPTY_WASTE_COMPLETE));
                events.Add(new Event(NodeIds.DGLocalController, ServiceTypes.DGMaster, (byte)DGMasterEvents.EXTERN_EMPTY_WASTE_FAILED));
                // A denied request arrives as its own event, so the step ends promptly instead of
                // waiting for the full timeout.
                events.Add(new Event(NodeIds.DGLocalController, ServiceTypes.DGMaster, (byte)DGMasterEvents.EXTERN_EMPTY_WASTE_DENIED));
                events.Add(new Event(NodeIds.DGLocalController, ServiceTypes.DGMaster, (byte)DGMasterEvents.DG_IN_ERROR_STATE_EVENT));
                // Arming before the command means a result reported right after EmptyWasteTank
                // returns is not lost.
                events.Activate(EventSet.WaitTypes.Any); // start listening to the desired events

                // do the action
                Utils.CheckForApiError(DgLocalController.DGMaster.EmptyWasteTank(), StepDescription, "Emptying the DG waste reservoir");

                // 11 minutes converts to 660,000 ms. A false result means none of the four events
                // arrived in that window.
                bool eventSuccess = events.Wait(Convert.ToUInt32(TimeSpan.FromMinutes(11).TotalMilliseconds));
                if (eventSuccess)
                {
                    // Only the first triggered event decides the result. Failed, denied and
                    // error-state events all end the step with the event's name in the message.
                    if (events.EventsTriggered[0].EventId != (byte)DGMasterEvents.EXTERN_EMPTY_WASTE_COMPLETE)
                    {
                        // If the first event is, for example, the denied event, the message ends
                        // with that enum member's name.
                        string eventString = ((DGMasterEvents)(events.EventsTriggered[0].EventId)).ToString();
                        throw new StepFailedException(StepDescription, "DG waste reservoir empty failed with event " + eventString);
                    }
                }
                else
                {
                    throw new StepFailedException(StepDescription, "DG waste reservoir empty operation timed out");
                }
            }
        }

        void InitializeNodes()
        {
            DgLocalController = new NodeContainer(_dna2, NodeIds.DGLocalController);

            // This runs before any events are armed or commands sent, so a missing service stops
            // the step without side effects.
            if (DgLocalController.DGMaster == null)
            {
                throw new StepFailedException(StepDescription, "DRMaster service not available");
            }
        }
    }
}
