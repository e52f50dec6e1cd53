/*
 * Static helpers that drive one front door, entry or exit, through the board's door service and
 * wait for the board to report the result. OpenDoor, CloseDoor, HomeDoor and MoveDoor follow the
 * same order: build an EventSet of the door's motion error and its target event, activate it with
 * WaitTypes.Any, send the command through Utils.CheckForApiError, then wait and throw
 * StepFailedException on timeout. MoveDoor and MoveDoorBasic turn a relative distance in
 * millimetres into an absolute destination using ReadMotorLocation, which converts encoder counts
 * to millimetres through CountPerMm.
 */
using Dna2DLib;
using StepInterfaces.Exceptions;
using System;
using System.Linq;

namespace Dna2Components.FrontDoor
{
    public static class FrontDoorUtils
    {
        //opens the door and returns the door open event, or the Motion Error event.
        //not a robust method of determining if the door opened or not, just a simple means of opening while checking for errors
        public static FrontDoorServiceEvents OpenDoor(NodeContainer frontDoor, FrontDoorType door, string stepDesc, uint timeout)
        {
            bool ok = false;
            EventSet events = new EventSet();
            switch (door)
            {
                case FrontDoorType.Entry:
                    events = new EventSet(new Event(NodeIds.FrontDoorBoard, ServiceTypes.FrontDoorService, (byte)FrontDoorServiceEvents.EntryDoorMotionError));
                    events.Add(new Event(NodeIds.FrontDoorBoard, ServiceTypes.FrontDoorService, (byte)FrontDoorServiceEvents.OpenEntryDoorPosition));
                    // With Any, the wait ends on whichever comes first, the open position or a
                    // motion error. Activating before the command keeps an event raised as soon as
                    // motion starts from being missed.
                    events.Activate(EventSet.WaitTypes.Any);
                    Utils.CheckForApiError(frontDoor.FrontDoorService.OpenEntryDoor(), stepDesc, "opening the entry door");
                    // A false result means neither event arrived within the timeout; this becomes
                    // a step failure rather than a return value.
                    ok = events.Wait(timeout);
                    if (!ok)
                    {
                        throw new StepFailedException(stepDesc, "timed out opening the front door entry door");
                    }
                    break;

                case FrontDoorType.Exit:
                    events = new EventSet(new Event(NodeIds.FrontDoorBoard, ServiceTypes.FrontDoorService, (byte)FrontDoorServiceEvents.ExitDoorMotionError));
                    events.Add(new Event(NodeIds.FrontDoorBoard, ServiceTypes.FrontDoorService, (byte)FrontDoorServiceEvents.OpenExitDoorPosition));
                    events.Activate(EventSet.WaitTypes.Any);
                    Utils.CheckForApiError(frontDoor.FrontDoorService.OpenExitDoor(), stepDesc, "opening the exit door");
                    ok = events.Wait(timeout);
                    if (!ok)
                    {
                        throw new StepFailedException(stepDesc, "timed out opening the front door exit door");
                    }
                    break;
            }

            // The first triggered event is returned as is, so the caller must compare it to
            // OpenEntryDoorPosition or OpenExitDoorPosition. A motion error is a normal return
            // here, not an exception.
            return (FrontDoorServiceEvents)events.EventsTriggered[0].EventId;
        }

        //similar to OpenDoor(), will return the Closed or Motion error event
        public static FrontDoorServiceEvents CloseDoor(NodeContainer frontDoor, FrontDoorType door, string stepDesc, uint timeout)
        {
            bool ok = false;
            EventSet events = new EventSet();
            switch (door)
            {
                // The entry and exit branches differ only in the events listened for and the
                // command sent.
                case FrontDoorType.Entry:
                    events = new EventSet(new Event(NodeIds.FrontDoorBoard, ServiceTypes.FrontDoorService, (byte)FrontDoorServiceEvents.EntryDoorMotionError));
                    events.Add(new Event(NodeIds.FrontDoorBoard, ServiceTypes.FrontDoorService, (byte)FrontDoorServiceEvents.ClosedEntryDoorPosition));
                    events.Activate(EventSet.WaitTypes.Any);
                    Utils.CheckForApiError(frontDoor.FrontDoorService.CloseEntryDoor(), stepDesc, "closing the entry door");
                    ok = events.Wait(timeout);
                    if (!ok)
                    {
                        throw new StepFailedException(stepDesc, "timed out closing the front door entry door");
                    }
                    break;

                case FrontDoorType.Exit:
                    events = new EventSet(new Event(NodeIds.FrontDoorBoard, ServiceTypes.FrontDoorService, (byte)FrontDoorServiceEvents.ExitDoorMotionError));
                    events.Add(new Event(NodeIds.FrontDoorBoard, ServiceTypes.FrontDoorService, (byte)FrontDoorServiceEvents.ClosedExitDoorPosition));
                    events.Activate(EventSet.WaitTypes.Any);
                    Utils.CheckForApiError(frontDoor.FrontDoorService.CloseExitDoor(), stepDesc, "closing the exit door");
                    ok = events.Wait(timeout);
                    if (!ok)
                    {
                        throw new StepFailedException(stepDesc, "timed out closing the front door exit door");
                    }
                    break;
            }

            // Returns ClosedEntryDoorPosition or ClosedExitDoorPosition, or the matching motion
            // error, whichever triggered first.
            return (FrontDoorServiceEvents)events.EventsTriggered[0].EventId;
        }

        //similar to OpenDoor and CloseDoor
        public static FrontDoorServiceEvents HomeDoor(NodeContainer frontDoor, FrontDoorType door, string stepDesc, uint timeout)
        {
            float originalLocation = ReadMotorLocation(frontDoor.FrontDoorService, door, stepDesc);
            bool ok = false;
            EventSet events = new EventSet();
            switch (door)
            {
                // Homing waits for EntryDoorHomed, or ExitDoorHomed in the other branch, and
                // reports a timeout with a "moving" message.
                case FrontDoorType.Entry:
                    events = new EventSet(new Event(NodeIds.FrontDoorBoard, ServiceTypes.FrontDoorService, (byte)FrontDoorServiceEvents.EntryDoorMotionError));
                    events.Add(new Event(NodeIds.FrontDoorBoard, ServiceTypes.FrontDoorService, (byte)FrontDoorServiceEvents.EntryDoorHomed));
                    events.Activate(EventSet.WaitTypes.Any);
                    Utils.CheckForApiError(frontDoor.FrontDoorService.HomeEntryDoor(), stepDesc, "homing the entry door");
                    ok = events.Wait(timeout);
                    if (!ok)
                    {
                        throw new StepFailedException(stepDesc, "timed out moving the front door entry door");
                    }
                    break;

                case FrontDoorType.Exit:
                    events = new EventSet(new Event(NodeIds.FrontDoorBoard, ServiceTypes.FrontDoorService, (byte)FrontDoorServiceEvents.ExitDoorMotionError));
                    events.Add(new Event(NodeIds.FrontDoorBoard, ServiceTypes.FrontDoorService, (byte)FrontDoorServiceEvents.ExitDoorHomed));
                    events.Activate(EventSet.WaitTypes.Any);
                    Utils.CheckForApiError(frontDoor.FrontDoorService.HomeExitDoor(), stepDesc, "homing the exit door");
                    ok = events.Wait(timeout);
                    if (!ok)
                    {
                        throw new StepFailedException(stepDesc, "timed out moving the front door exit door");
                    }
                    break;
            }

            // As with OpenDoor, a motion error is returned rather than thrown.
            return (FrontDoorServiceEvents)events.EventsTriggered[0].EventId;
        }

        //similar to OpenDoor and CloseDoor, the return value may not be the best indicator of door motion as this runs the PID so that the door
        //does not overshoot the destination
        public static FrontDoorServiceEvents MoveDoor(NodeContainer frontDoor, FrontDoorType door, float distance, string stepDesc, uint timeout)
        {
            // CheckForApiError hands back the config reply, from which the speed is then read by
            // parameter name.
            Response resp = Utils.CheckForApiError(frontDoor.FrontDoorService.ConfigGet(FrontDoorServiceConfigurationIds.FrontDoorMotionSpeedMilliMetersPerSecond), stepDesc, "reading the FrontDoorMotorCountsPerRev config value");
            // Configured door speed in mm/s, used below to give the board a travel time for the
            // move.
            float speed = resp.ParameterByNameAsDecimal("FrontDoorMotionSpeedMilliMetersPerSecond");

            float originalLocation = ReadMotorLocation(frontDoor.FrontDoorService, door, stepDesc);
            // Distance is relative and signed: at a location of 120 mm, a distance of -50 gives a
            // destination of 70 mm.
            float destination = originalLocation + distance;
            // Travel time in seconds for the board's move command: 50 mm at 100 mm/s gives 0.5. A
            // zero distance gives 0, and a configured speed of 0 makes the division infinite or
            // NaN.
            float time = Math.Abs(distance) / speed;

            bool ok = false;
            EventSet events = new EventSet();
            switch (door)
            {
                case FrontDoorType.Entry:
                    events = new EventSet(new Event(NodeIds.FrontDoorBoard, ServiceTypes.FrontDoorService, (byte)FrontDoorServiceEvents.EntryDoorMotionError));
                    events.Add(new Event(NodeIds.FrontDoorBoard, ServiceTypes.FrontDoorService, (byte)FrontDoorServiceEvents.EntryDoorAtDestination));
                    events.Activate(EventSet.WaitTypes.Any);
                    Utils.CheckForApiError(frontDoor.FrontDoorService.MoveEntryDoor(destination, time), stepDesc, "moving the entry door");
                    // The timeout is not derived from the computed travel time. If it is shorter
                    // than the real move, the wait ends first and the step fails while the door is
                    // still moving.
                    ok = events.Wait(timeout);
                    if (!ok)
                    {
                        throw new StepFailedException(stepDesc, "timed out moving the front door entry door");
                    }
                    break;

                case FrontDoorType.Exit:
                    events = new EventSet(new Event(NodeIds.FrontDoorBoard, ServiceTypes.FrontDoorService, (byte)FrontDoorServiceEvents.ExitDoorMotionError));
                    events.Add(new Event(NodeIds.FrontDoorBoard, ServiceTypes.FrontDoorService, (byte)FrontDoorServiceEvents.ExitDoorAtDestination));
                    events.Activate(EventSet.WaitTypes.Any);
                    Utils.CheckForApiError(frontDoor.FrontDoorService.MoveExitDoor(destination, time), stepDesc, "moving the exit door");
                    ok = events.Wait(timeout);
                    if (!ok)
                    {
                        throw new StepFailedException(stepDesc, "timed out moving the front door exit door");
                    }
                    break;
            }

            return (FrontDoorServiceEvents)events.EventsTriggered[0].EventId;
        }

        //this method of door moving does not use the destination-based motion controller. Rather, this just applies a velocity command
        //by extension, it should not encounter any closed-loop errors from the motion controller, and all of its speed should be true to command
        //however, it does not home itself
        public static FrontDoorServiceEvents MoveDoorBasic(NodeContainer frontDoor, FrontDoorType door, float distance, string stepDesc)
        {
            //convert from the speed in mm/s to time in ms
            Response resp = Utils.CheckForApiError(frontDoor.FrontDoorService.ConfigGet(FrontDoorServiceConfigurationIds.FrontDoorMotionSpeedMilliMetersPerSecond), stepDesc, "reading the FrontDoorMotorCountsPerRev config value");
            float speed = resp.ParameterByNameAsDecimal("FrontDoorMotionSpeedMilliMetersPerSecond");
            // Window in milliseconds given to the move: 30 mm at 60 mm/s is 0.5 s, so ms = 500.
            // The cast truncates, so 10 mm at 30 mm/s gives 333.
            uint ms = (uint)(Math.Abs(distance) / speed * 1000f);

            float originalLocation = ReadMotorLocation(frontDoor.FrontDoorService, door, stepDesc);
            float destination = originalLocation + distance;

            // This initial value is replaced in both door branches; it is returned as is only for
            // a door value other than Entry or Exit.
            FrontDoorServiceEvents evt = FrontDoorServiceEvents.EntryDoorMotionError;
            bool ok = false;
            EventSet events = new EventSet();
            switch (door)
            {
                case FrontDoorType.Entry:
                    // Only the motion error is listened for; no arrival event is added because the
                    // basic run is judged by time alone.
                    events = new EventSet(new Event(NodeIds.FrontDoorBoard, ServiceTypes.FrontDoorService, (byte)FrontDoorServiceEvents.EntryDoorMotionError));
                    events.Activate(EventSet.WaitTypes.Any);
                    Utils.CheckForApiError(frontDoor.FrontDoorService.RunEntryPidBasic(destination, speed), stepDesc, "moving the entry door");
                    ok = events.Wait(ms); //typically don't require the Any and would wait for the specified time before moving on
                    // Here a true result from Wait means a motion error arrived inside the window,
                    // which fails the step. Reaching the end of the window is treated as success,
                    // the reverse of the other helpers.
                    if (ok)
                    {
                        throw new StepFailedException(stepDesc, "Entry door move failed");
                    }
                    // AtDestination is reported without any board event confirming it; it only
                    // means no motion error occurred within ms.
                    evt = FrontDoorServiceEvents.EntryDoorAtDestination;
                    break;

                case FrontDoorType.Exit:
                    events = new EventSet(new Event(NodeIds.FrontDoorBoard, ServiceTypes.FrontDoorService, (byte)FrontDoorServiceEvents.ExitDoorMotionError));
                    events.Activate(EventSet.WaitTypes.Any);
                    Utils.CheckForApiError(frontDoor.FrontDoorService.RunExitPidBasic(destination, speed), stepDesc, "moving the exit door");
                    ok = events.Wait(ms); //typically don't require the Any and would wait for the specified time before moving on
                    if (ok)
                    {
                        throw new StepFailedException(stepDesc, "Exit door move failed");
                    }
                    evt = FrontDoorServiceEvents.ExitDoorAtDestination;
                    break;
            }

            return evt;
        }

        /// <summary>
        /// Converts the drive config into encoder counts per millimetre of door travel, reading
        /// four config values from the board on every call.
        /// </summary>
        private static float CountPerMm(FrontDoorService service, string stepDesc)
        {
            //calculate the distance moved based on the encoder
            Response resp = Utils.CheckForApiError(service.ConfigGet(FrontDoorServiceConfigurationIds.FrontDoorMotorCountsPerRev), stepDesc, "reading the FrontDoorMotorCountsPerRev config value");
            float countsPerRev = resp.ParameterByNameAsDecimal("FrontDoorMotorCountsPerRev");
            resp = Utils.CheckForApiError(service.ConfigGet(FrontDoorServiceConfigurationIds.FrontDoorMotorGearRatio), stepDesc, "reading the FrontDoorMotorGearRatio config value");
            float gearRatio = resp.ParameterByNameAsDecimal("FrontDoorMotorGearRatio");
            resp = Utils.CheckForApiError(service.ConfigGet(FrontDoorServiceConfigurationIds.FrontDoorMotorPulleyPitch), stepDesc, "reading the FrontDoorMotorPulleyPitch config value");
            float pitch = resp.ParameterByNameAsDecimal("FrontDoorMotorPulleyPitch");
            resp = Utils.CheckForApiError(service.ConfigGet(FrontDoorServiceConfigurationIds.FrontDoorMotorPulleyTeeth), stepDesc, "reading the FrontDoorMotorPulleyTeeth config value");
            float teeth = resp.ParameterByNameAsDecimal("FrontDoorMotorPulleyTeeth");
            // counts/mm = countsPerRev × gearRatio / (pitch × teeth). With 500 counts per rev,
            // gear ratio 10, 2 mm pitch and 20 teeth, this is 500 × 10 / 40 = 125 counts per mm. A
            // pitch or teeth value of 0 gives an infinite result.
            return 1f / pitch * (1f / teeth) * gearRatio * countsPerRev;
        }

        /// <summary>
        /// Returns the door's position in millimetres from its encoder, with the sign flipped when
        /// the config marks that door's encoder as reversed.
        /// </summary>
        public static float ReadMotorLocation(FrontDoorService service, FrontDoorType door, string stepDesc)
        {
            Response resp = new Response();
            bool reversed = false;
            switch (door)
            {
                case FrontDoorType.Entry:
                    resp = Utils.CheckForApiError(service.ConfigGet(FrontDoorServiceConfigurationIds.EntryDoorIsEncoderReversed), stepDesc, " reading EntryDoorIsEncoderReversed config value");
                    // The reversed flag comes back as an enum8 value, and Convert.ToBoolean treats
                    // any nonzero value as true.
                    reversed = Convert.ToBoolean(resp.ParameterByNameAsValue("EntryDoorIsEncoderReversed").enum8);
                    // resp is overwritten with the encoder reply, whose Counts parameter is read
                    // after the switch.
                    resp = Utils.CheckForApiError(service.GetEntryDoorEncoder(), stepDesc, "reading the entry door encoder");
                    break;

                case FrontDoorType.Exit:
                    resp = Utils.CheckForApiError(service.ConfigGet(FrontDoorServiceConfigurationIds.ExitDoorIsEncoderReversed), stepDesc, " reading ExitDoorIsEncoderReversed config value");
                    reversed = Convert.ToBoolean(resp.ParameterByNameAsValue("ExitDoorIsEncoderReversed").enum8);
                    resp = Utils.CheckForApiError(service.GetExitDoorEncoder(), stepDesc, "reading the exit door encoder");
                    break;
            }
            
            float counts = resp.ParameterByNameAsDecimal("Counts");
            // Negated before scaling, so a reversed encoder yields the same sign convention as a
            // normal one.
            if (reversed) counts = -counts;

            // With 2500 counts and 125 counts per mm this returns 20; a reversed encoder gives
            // -20.
            return counts / CountPerMm(service, stepDesc);
        }
    }
}
