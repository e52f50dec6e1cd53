/*
 * Empties the DG oil reservoir by sending one command to the DG master service and then blocking
 * until the controller reports completion or an error state, or until 11 minutes pass. Execute
 * first resolves the controller node through InitializeNodes, then arms an event set, then sends
 * the command, and only then waits. A timeout, a failed API call or any reported event other than
 * tank-empty-done ends the step with a StepFailedException. With the simulation flag set, Execute
 * returns at once and touches no hardware.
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
    public class EmptyDGOilReservoirStep : IStep
    {
        public const string StepDescription = "DG - Empty Oil Reservoir";

        private Dna2 _dna2;
        private bool _simulation;
        /// <summary>
        /// Set only by InitializeNodes, so it stays null until Execute runs outside simulation.
        /// </summary>
        private NodeContainer DgLocalController;

        public EmptyDGOilReservoirStep(Dna2 dna2, bool simulation)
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
                EventSet events = new EventSet(new Event(NodeIds.DGLocalController, ServiceTypes.DGMaster, (byte)DGMasterEvents.TANK_EMPTY_DONE_EVENT));
                events.Add(new Event(NodeIds.DGLocalController, ServiceTypes.DGMaster, (byte)DGMasterEvents.DG_IN_ERROR_STATE_EVENT));
                // Listening starts before the command is sent, so an event raised right after the
                // command is still caught.
                events.Activate(EventSet.WaitTypes.Any); // start listening to the desired events

                // do the action
                Utils.CheckForApiError(DgLocalController.DGMaster.EmptyOilTank(), StepDescription, "Emptying the DG oil reservoir");

                // 11 minutes is 660,000 ms, which fits in a UInt32. A false result means neither
                // event arrived in time.
                bool eventSuccess = events.Wait(Convert.ToUInt32(TimeSpan.FromMinutes(11).TotalMilliseconds));
                if (eventSuccess)
                {
                    // Only the first triggered event decides the result; any event other than
                    // TANK_EMPTY_DONE_EVENT fails the step.
                    if (events.EventsTriggered[0].EventId != (byte)DGMasterEvents.TANK_EMPTY_DONE_EVENT)
                    {
                        // The event byte is cast back to the enum so that the message shows its
                        // name. An id with no enum member would print as its number.
                        string eventString = ((DGMasterEvents)(events.EventsTriggered[0].EventId)).ToString();
                        throw new StepFailedException(StepDescription, "DG oil reservoir empty failed with event " + eventString);
                    }
                }
                else
                {
                    throw new StepFailedException(StepDescription, "DG oil reservoir empty operation timed out");
                }
            }
        }

        void InitializeNodes()
        {
            DgLocalController = new NodeContainer(_dna2, NodeIds.DGLocalController);

            // Checked before any events are armed, so a missing service fails fast without sending
            // a command.
            if (DgLocalController.DGMaster == null)
            {
                throw new StepFailedException(StepDescription, "DRMaster service not available");
            }
        }
    }
}
