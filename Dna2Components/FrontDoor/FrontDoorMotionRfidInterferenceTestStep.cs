/*
 * Cycles both front doors on the board in a loop that has no exit, counting RFID error logs raised
 * while they move. Each pass homes the doors, opens them, closes them and opens them again. Before
 * each pair of commands it activates an EventSet of position, motion error and RFID error log
 * events, then waits and reports missing positions, RFID error counts and unexpected events to the
 * operator in warning boxes. Homing has its own timeout, and open and close share the other. In
 * simulation mode nothing is touched and a completed task is returned.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Forms;

using Dna2DLib;
using StepInterfaces;

namespace Dna2Components.FrontDoor
{
    public class FrontDoorMotionRfidInterferenceTestStep : IStep
    {
        Dna2 _dna2;

        //-----------------------
        //--- Constructors
        //-----------------------
        public const string StepDescription = "Front Door - Front Door Motion Interference with RFID";

        /// <summary>
        /// Wait limit for each open and close phase, passed straight to EventSet.Wait.
        /// </summary>
        private readonly UInt32 _timeout;
        /// <summary>
        /// Separate wait limit used only for the homing phase.
        /// </summary>
        private readonly UInt32 _homingTimeout;
        private bool _simulation;

        /// <summary>
        /// Board handle, null until InitializeNodes runs at the start of a non-simulated Execute.
        /// </summary>
        NodeContainer FrontDoorBoard;

        public FrontDoorMotionRfidInterferenceTestStep(Dna2 dna2, UInt32 homingTimeout, UInt32 timeout, bool simulation)
        {
            _dna2 = dna2;
            _homingTimeout = homingTimeout;
            _timeout = timeout;
            _simulation = simulation;
        }

        public Task Execute()
        {
            // With simulation on, no board node is created and no command is sent; the method goes
            // straight to the completed task.
            if (!_simulation)
            {
                // The node container is rebuilt on each Execute call, just before the cycle
                // begins.
                InitializeNodes();

                // No statement in the loop leaves it, so a non-simulated run keeps repeating the
                // home, open, close, open cycle and does not reach the return below.
                while (true)
                {
                    //home doors
                    EventSet events = new EventSet(new Event(NodeIds.FrontDoorBoard, ServiceTypes.FrontDoorService, (byte)FrontDoorServiceEvents.EntryDoorMotionError));
                    // The set built here begins with the exit-door motion error and adds both
                    // homed events and the RFID error log. It is activated before the home
                    // commands, so events raised once the doors start moving are captured.
                    events = new EventSet(new Event(NodeIds.FrontDoorBoard, ServiceTypes.FrontDoorService, (byte)FrontDoorServiceEvents.ExitDoorMotionError));
                    events.Add(new Event(NodeIds.FrontDoorBoard, ServiceTypes.FrontDoorService, (byte)FrontDoorServiceEvents.EntryDoorHomed));
                    events.Add(new Event(NodeIds.FrontDoorBoard, ServiceTypes.FrontDoorService, (byte)FrontDoorServiceEvents.ExitDoorHomed));
                    events.Add(new Event(NodeIds.FrontDoorBoard, ServiceTypes.FrontDoorService, (byte)FrontDoorServiceEvents.RfidErrorLog));
                    events.Activate(EventSet.WaitTypes.All);

                    // Both doors are commanded back to back and move together, and the events of
                    // both are collected in the one set.
                    Utils.CheckForApiError(FrontDoorBoard.FrontDoorService.HomeEntryDoor(), StepDescription, "homing the entry door");
                    Utils.CheckForApiError(FrontDoorBoard.FrontDoorService.HomeExitDoor(), StepDescription, "homing the exit door");

                    // Results for this phase. In later phases the same two flags mean the door
                    // reached the open or closed position rather than home.
                    bool exitDoorHomed = false, entryDoorHomed = false, motorError = false, unknownEvent = false;
                    int rfidReadError = 0;

                    // The boolean returned by Wait is ignored and the outcome is judged only from
                    // EventsTriggered. A timeout therefore still falls through to the checks below
                    // with whatever events did arrive.
                    events.Wait(_homingTimeout);
                    // When nothing triggered, the loop is skipped and all flags stay false.
                    if (events.EventsTriggered.Count > 0)
                    {
                        for (int x = 0; x < events.EventsTriggered.Count; x++)
                        {
                            // Each triggered ID is cast to FrontDoorServiceEvents; any ID not
                            // listed in the cases sets unknownEvent instead of throwing.
                            switch ((FrontDoorServiceEvents)events.EventsTriggered[x].EventId)
                            {
                                case FrontDoorServiceEvents.EntryDoorHomed:
                                    entryDoorHomed = true;
                                    break;

                                case FrontDoorServiceEvents.ExitDoorHomed:
                                    exitDoorHomed = true;
                                    break;

                                case FrontDoorServiceEvents.EntryDoorMotionError:
                                case FrontDoorServiceEvents.ExitDoorMotionError:
                                    motorError = true;
                                    break;

                                // Each RfidErrorLog entry in the triggered list adds one, so two
                                // such entries during homing give a count of 2 and one warning box
                                // saying so.
                                case FrontDoorServiceEvents.RfidErrorLog:
                                    rfidReadError++;
                                    break;

                                default:
                                    unknownEvent = true;
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // MessageBox.Show is modal, so the whole cycle pauses on the calling
                        // thread until the operator clicks OK. The checks below still run
                        // afterwards and will also report both doors as not homed.
                        MessageBox.Show("No events occurred during homing", "No Events", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    // Warnings appear in a fixed order: RFID count, entry door, exit door, unknown
                    // event. Each one is its own modal box.
                    if (rfidReadError > 0)
                    {
                        MessageBox.Show(string.Concat(rfidReadError.ToString(), " RFID errors occurred while homing the doors"), "RFID Errors", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    // A missing homed event is only reported, not thrown, so the cycle goes on to
                    // the open phase regardless.
                    if (!entryDoorHomed)
                    {
                        MessageBox.Show("Entry door did not home", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    if (!exitDoorHomed)
                    {
                        MessageBox.Show("Exit door did not home", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    if (unknownEvent)
                    {
                        MessageBox.Show("Unknown event occurred while homing doors", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    //open doors
                    events = new EventSet(new Event(NodeIds.FrontDoorBoard, ServiceTypes.FrontDoorService, (byte)FrontDoorServiceEvents.EntryDoorMotionError));
                    // The open phase uses the same pattern, with the open-position events in place
                    // of the homed ones, and waits with the open/close timeout.
                    events = new EventSet(new Event(NodeIds.FrontDoorBoard, ServiceTypes.FrontDoorService, (byte)FrontDoorServiceEvents.ExitDoorMotionError));
                    events.Add(new Event(NodeIds.FrontDoorBoard, ServiceTypes.FrontDoorService, (byte)FrontDoorServiceEvents.OpenEntryDoorPosition));
                    events.Add(new Event(NodeIds.FrontDoorBoard, ServiceTypes.FrontDoorService, (byte)FrontDoorServiceEvents.OpenExitDoorPosition));
                    events.Add(new Event(NodeIds.FrontDoorBoard, ServiceTypes.FrontDoorService, (byte)FrontDoorServiceEvents.RfidErrorLog));
                    events.Activate(EventSet.WaitTypes.All);

                    // Open commands are sent after activation, in the same entry-then-exit order
                    // as homing.
                    Utils.CheckForApiError(FrontDoorBoard.FrontDoorService.OpenEntryDoor(), StepDescription, "opening the entry door");
                    Utils.CheckForApiError(FrontDoorBoard.FrontDoorService.OpenExitDoor(), StepDescription, "opening the exit door");

                    // Flags and counter are reset because they still hold the homing results.
                    // Without this, a door that homed but failed to open would pass the open
                    // check.
                    exitDoorHomed = false; entryDoorHomed = false; motorError = false; unknownEvent = false;
                    rfidReadError = 0;

                    events.Wait(_timeout);
                    if (events.EventsTriggered.Count > 0)
                    {
                        for (int x = 0; x < events.EventsTriggered.Count; x++)
                        {
                            switch ((FrontDoorServiceEvents)events.EventsTriggered[x].EventId)
                            {
                                // Reaching the open position is recorded in the flag named for
                                // homing.
                                case FrontDoorServiceEvents.OpenEntryDoorPosition:
                                    entryDoorHomed = true;
                                    break;

                                case FrontDoorServiceEvents.OpenExitDoorPosition:
                                    exitDoorHomed = true;
                                    break;

                                case FrontDoorServiceEvents.EntryDoorMotionError:
                                case FrontDoorServiceEvents.ExitDoorMotionError:
                                    motorError = true;
                                    break;

                                case FrontDoorServiceEvents.RfidErrorLog:
                                    rfidReadError++;
                                    break;

                                default:
                                    unknownEvent = true;
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // As in homing, when no events arrive, both "did not open" boxes follow
                        // this one.
                        MessageBox.Show("No events occurred during opening", "No Events", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    // The RFID count here covers only entries triggered during this open phase.
                    if (rfidReadError > 0)
                    {
                        MessageBox.Show(string.Concat(rfidReadError.ToString(), " RFID errors occurred while opening the doors"), "RFID Errors", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    if (!entryDoorHomed)
                    {
                        MessageBox.Show("Entry door did not open", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    if (!exitDoorHomed)
                    {
                        MessageBox.Show("Exit door did not open", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    if (unknownEvent)
                    {
                        MessageBox.Show("Unknown event occurred while opening doors", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    //close everything
                    events = new EventSet(new Event(NodeIds.FrontDoorBoard, ServiceTypes.FrontDoorService, (byte)FrontDoorServiceEvents.EntryDoorMotionError));
                    // The close phase mirrors the open phase with the closed-position events and
                    // leaves both doors closed before the final open.
                    events = new EventSet(new Event(NodeIds.FrontDoorBoard, ServiceTypes.FrontDoorService, (byte)FrontDoorServiceEvents.ExitDoorMotionError));
                    events.Add(new Event(NodeIds.FrontDoorBoard, ServiceTypes.FrontDoorService, (byte)FrontDoorServiceEvents.ClosedEntryDoorPosition));
                    events.Add(new Event(NodeIds.FrontDoorBoard, ServiceTypes.FrontDoorService, (byte)FrontDoorServiceEvents.ClosedExitDoorPosition));
                    events.Add(new Event(NodeIds.FrontDoorBoard, ServiceTypes.FrontDoorService, (byte)FrontDoorServiceEvents.RfidErrorLog));
                    events.Activate(EventSet.WaitTypes.All);

                    Utils.CheckForApiError(FrontDoorBoard.FrontDoorService.CloseEntryDoor(), StepDescription, "closing the entry door");
                    Utils.CheckForApiError(FrontDoorBoard.FrontDoorService.CloseExitDoor(), StepDescription, "closing the exit door");

                    // Reset again so results from the open phase cannot satisfy the close checks.
                    exitDoorHomed = false; entryDoorHomed = false; motorError = false; unknownEvent = false;
                    rfidReadError = 0;

                    // Closing gets the same time limit as opening.
                    events.Wait(_timeout);
                    if (events.EventsTriggered.Count > 0)
                    {
                        for (int x = 0; x < events.EventsTriggered.Count; x++)
                        {
                            switch ((FrontDoorServiceEvents)events.EventsTriggered[x].EventId)
                            {
                                // Here the flags mean the closed position was reached.
                                case FrontDoorServiceEvents.ClosedEntryDoorPosition:
                                    entryDoorHomed = true;
                                    break;

                                case FrontDoorServiceEvents.ClosedExitDoorPosition:
                                    exitDoorHomed = true;
                                    break;

                                case FrontDoorServiceEvents.EntryDoorMotionError:
                                case FrontDoorServiceEvents.ExitDoorMotionError:
                                    motorError = true;
                                    break;

                                case FrontDoorServiceEvents.RfidErrorLog:
                                    rfidReadError++;
                                    break;

                                default:
                                    unknownEvent = true;
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // An empty trigger list means the close commands produced no listed event
                        // within the timeout.
                        MessageBox.Show("No events occurred during closing", "No Events", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    if (rfidReadError > 0)
                    {
                        MessageBox.Show(string.Concat(rfidReadError.ToString(), " RFID errors occurred while closing the doors"), "RFID Errors", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    if (!entryDoorHomed)
                    {
                        MessageBox.Show("Entry door did not close", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    if (!exitDoorHomed)
                    {
                        MessageBox.Show("Exit door did not close", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    if (unknownEvent)
                    {
                        MessageBox.Show("Unknown event occurred while closing doors", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    //Open all doors
                    events = new EventSet(new Event(NodeIds.FrontDoorBoard, ServiceTypes.FrontDoorService, (byte)FrontDoorServiceEvents.EntryDoorMotionError));
                    // The second open phase is identical to the first; the next loop pass then
                    // starts by homing the doors from this open position.
                    events = new EventSet(new Event(NodeIds.FrontDoorBoard, ServiceTypes.FrontDoorService, (byte)FrontDoorServiceEvents.ExitDoorMotionError));
                    events.Add(new Event(NodeIds.FrontDoorBoard, ServiceTypes.FrontDoorService, (byte)FrontDoorServiceEvents.OpenEntryDoorPosition));
                    events.Add(new Event(NodeIds.FrontDoorBoard, ServiceTypes.FrontDoorService, (byte)FrontDoorServiceEvents.OpenExitDoorPosition));
                    events.Add(new Event(NodeIds.FrontDoorBoard, ServiceTypes.FrontDoorService, (byte)FrontDoorServiceEvents.RfidErrorLog));
                    events.Activate(EventSet.WaitTypes.All);

                    Utils.CheckForApiError(FrontDoorBoard.FrontDoorService.OpenEntryDoor(), StepDescription, "opening the entry door");
                    Utils.CheckForApiError(FrontDoorBoard.FrontDoorService.OpenExitDoor(), StepDescription, "opening the exit door");

                    // Reset once more so the closed-position results do not carry into this check.
                    exitDoorHomed = false; entryDoorHomed = false; motorError = false; unknownEvent = false;
                    rfidReadError = 0;

                    events.Wait(_timeout);
                    if (events.EventsTriggered.Count > 0)
                    {
                        for (int x = 0; x < events.EventsTriggered.Count; x++)
                        {
                            switch ((FrontDoorServiceEvents)events.EventsTriggered[x].EventId)
                            {
                                case FrontDoorServiceEvents.OpenEntryDoorPosition:
                                    entryDoorHomed = true;
                                    break;

                                case FrontDoorServiceEvents.OpenExitDoorPosition:
                                    exitDoorHomed = true;
                                    break;

                                case FrontDoorServiceEvents.EntryDoorMotionError:
                                case FrontDoorServiceEvents.ExitDoorMotionError:
                                    motorError = true;
                                    break;

                                case FrontDoorServiceEvents.RfidErrorLog:
                                    rfidReadError++;
                                    break;

                                default:
                                    unknownEvent = true;
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // These messages match the first open phase, so the box text alone does
                        // not show which open phase raised it.
                        MessageBox.Show("No events occurred during opening", "No Events", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    if (rfidReadError > 0)
                    {
                        MessageBox.Show(string.Concat(rfidReadError.ToString(), " RFID errors occurred while opening the doors"), "RFID Errors", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    if (!entryDoorHomed)
                    {
                        MessageBox.Show("Entry door did not open", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    if (!exitDoorHomed)
                    {
                        MessageBox.Show("Exit door did not open", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                    if (unknownEvent)
                    {
                        MessageBox.Show("Unknown event occurred while opening doors", "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }
                }
            }
            // Reached only in simulation. Task.FromResult gives an already completed task, so any
            // work above would run synchronously on the calling thread.
            return Task.FromResult<object>(null);
        }

        /// <summary>
        /// Creates the container for the front door board node over the shared Dna2 connection. It
        /// must run before any FrontDoorBoard.FrontDoorService call in Execute.
        /// </summary>
        private void InitializeNodes()
        {
            FrontDoorBoard = new NodeContainer(_dna2, NodeIds.FrontDoorBoard);
        }
    }
}
