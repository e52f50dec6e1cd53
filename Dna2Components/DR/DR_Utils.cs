/*
 * Static helpers that drive the DR fluidics hardware: two piston pumps and their valves, a rotator
 * selector valve, the oil reservoir, and the bottle controller that grants oil and waste. The
 * public fill and prime routines combine the same building blocks in order: top up the reservoir,
 * home the pump, set the valves or rotator position, read the pump's out-of-flag direction, then
 * call RunPump. Fill routines move the pump in the out-of-flag direction, and prime routines move
 * it the opposite way. A motion timeout comes back as false, while a bottle controller refusal or
 * timeout throws StepFailedException.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Dna2Components.Motor;
using Dna2DLib;
using StepInterfaces.Exceptions;

namespace Dna2Components.DR
{
    public static class DR_Utils
    {
        public const string ReceiverIpAddress = "10.3.98.1";
        public const int ReceiverPortNumber = 2000;

        private const UInt32 fillTimeout = 180000;
        /// <summary>
        /// Volume requested from the bottle controller for each reservoir top-up pass, in
        /// microliters.
        /// </summary>
        private const UInt32 fillVolume = 1000;         // Microliters
        private const UInt32 periPumpRate = 250;        // Microliters per Minute
        /// <summary>
        /// How long the oil pump runs on each top-up pass; FillReservoir multiplies it by 1000 to
        /// get milliseconds for Thread.Sleep.
        /// </summary>
        private const int fillTime = 4;                       // Seconds
        /// <summary>
        /// Waste volume reserved per pump iteration, e.g. 3 iterations reserve 1500 microliters in
        /// StartDrWasteViaBottleController.
        /// </summary>
        private const int wasteVolume = 500;            // Microliters
        /// <summary>
        /// Wait limit for each bottle controller reply, used by FillReservoir and by the waste
        /// request and release methods.
        /// </summary>
        private static UInt32 requestTimeout = 1000;    // Milliseconds
        //-------------------------------------------------------------------
        // Main pump1 volume handling methods
        //-------------------------------------------------------------------
        public static bool FillPump1FromReservior(DRFluidicsRoutines drfr, DRFluidicsController drfc, Axis pump1, BottleAndFanController bafc, UInt32 volume, string stepDesc, UInt32 timeout)
        {
            //-------------------------------------------
            // Fill reservoir
            //-------------------------------------------
            FillReservoir(drfc, bafc, stepDesc);
            //-------------------------------------------
            // Home pump 1
            //-------------------------------------------
            if (!HomePump(drfr, pump1, 1, timeout))
            {
                // A home that times out or ends on another event returns before any valve opens,
                // leaving the reservoir topped up but pump 1 idle.
                return false;
            }
            //-------------------------------------------
            // Get fill direction
            //-------------------------------------------
            var response = Utils.CheckForApiError(drfr.PistonPumpDirOutOfFlag(), stepDesc, "getting pump direction out of flag");
            // The fill uses the raw out-of-flag direction value; the prime methods use the
            // opposite value.
            byte fillDirection = (byte)response.ParameterByNameAsDecimal("PistonPumpDirOutOfFlag");
            //-------------------------------------------
            // Open the valves
            //-------------------------------------------
            Utils.CheckForApiError(drfc.Pump1ValveOn(), stepDesc, "turning on pump 1 valve");
            //-------------------------------------------
            // Fill pump 1
            //-------------------------------------------
            var ok = RunPump(drfr, pump1, 1, volume, fillDirection, stepDesc, timeout);
            //-------------------------------------------
            // Close the valve
            //-------------------------------------------
            Utils.CheckForApiError(drfc.Pump1ValveOff(), stepDesc, "turning off pump 1 valve");
            // Valve 1 is closed even when the fill failed, and the RunPump result is passed on
            // unchanged.
            return ok;
        }

        /// <summary>
        /// Pushes volume microliters out of pump 1 with both the pump 1 valve and the waste valve
        /// off; it does not home or refill first, so it relies on an earlier fill such as
        /// FillPump1FromReservior.
        /// </summary>
        public static bool PrimeFromPump1ToWaste(DRFluidicsRoutines drfr, DRFluidicsController drfc, Axis pump1, UInt32 volume, string stepDesc, UInt32 timeout)
        {
            //-------------------------------------------
            // Prime from pump 1 to waste
            //-------------------------------------------
            var response = Utils.CheckForApiError(drfr.PistonPumpDirOutOfFlag(), stepDesc, "getting pump direction out of flag");
            // Reverses the fill direction: a flag value of 0 gives 1, and any other value gives 0.
            int direction = (((int)response.ParameterByNameAsDecimal("PistonPumpDirOutOfFlag")) == 0) ? 1 : 0;
            //-------------------------------------------
            // Set the valves
            //-------------------------------------------
            Utils.CheckForApiError(drfc.Pump1ValveOff(), stepDesc, "turning off pump 1 valve");
            Utils.CheckForApiError(drfc.WasteValveOff(), stepDesc, "turning off waste valve");
            //-------------------------------------------
            // Run pump 1
            //-------------------------------------------
            var ok = RunPump(drfr, pump1, 1, volume, (byte)direction, stepDesc, timeout);
            return ok;
        }

        public static bool PrimeFromPump1ToFlowCell(DRFluidicsRoutines drfr, DRFluidicsController drfc, Axis pump1, UInt32 volume, string stepDesc, UInt32 timeout)
        {
            //-------------------------------------------
            // Prime from pump 1 to flow cell
            //-------------------------------------------
            var response = Utils.CheckForApiError(drfr.PistonPumpDirOutOfFlag(), stepDesc, "getting pump direction out of flag");
            int direction = (((int)response.ParameterByNameAsDecimal("PistonPumpDirOutOfFlag")) == 0) ? 1 : 0;
            //-------------------------------------------
            // Set the valves
            //-------------------------------------------
            Utils.CheckForApiError(drfc.Pump1ValveOff(), stepDesc, "turning off pump 1 valve");
            // This is the only difference from PrimeFromPump1ToWaste, where the waste valve stays
            // off during the run.
            Utils.CheckForApiError(drfc.WasteValveOn(), stepDesc, "turning on waste valve");
            //-------------------------------------------
            // Run pump 1
            //-------------------------------------------
            var ok = RunPump(drfr, pump1, 1, volume, (byte)direction, stepDesc, timeout);
            // Turn off the waste valve once the prime is complete
            Utils.CheckForApiError(drfc.WasteValveOff(), stepDesc, "turning off waste valve");
            return ok;
        }
        //-------------------------------------------------------------------
        // Main pump2 volume handling methods
        //-------------------------------------------------------------------
        public static bool FillPump2FromReservoir(DRFluidicsRoutines drfr, DRFluidicsController drfc, Axis pump2, BottleAndFanController bafc, UInt32 volume, string stepDesc, UInt32 timeout)
        {
            //-------------------------------------------
            // Fill reservoir
            //-------------------------------------------
            FillReservoir(drfc, bafc, stepDesc);
            //-------------------------------------------
            // Home pump
            //-------------------------------------------
            if (!HomePump(drfr, pump2, 2, timeout))
            {
                // Returns before the rotator moves, so a failed home leaves the valve position
                // unchanged.
                return false;
            }
            //-------------------------------------------
            // Open the valve to the reservoir
            //-------------------------------------------
            var ok = MoveRotatorValve(drfc, RotatorValvePosition.RESERVOIR, stepDesc, timeout);
            // ok comes from MoveRotatorValve, which returns true whenever its command call
            // returns, so in practice RunPump decides the result.
            var response = Utils.CheckForApiError(drfr.PistonPumpDirOutOfFlag(), stepDesc, "getting pump direction out of flag");
            byte fillDirection = (byte)response.ParameterByNameAsDecimal("PistonPumpDirOutOfFlag");
            if (ok)
            {
                ok = RunPump(drfr, pump2, 2, volume, fillDirection, stepDesc, timeout);
            }
            return ok;
        }

        /// <summary>
        /// Same sequence as FillPump2FromReservoir, but the rotator is set to AMBIENT_OIL and the
        /// ambient oil valve is forced off before pump 2 draws.
        /// </summary>
        public static bool FillPump2FromAmbientOil(DRFluidicsRoutines drfr, DRFluidicsController drfc, Axis pump2, BottleAndFanController bafc, UInt32 volume, string stepDesc, UInt32 timeout)
        {
            //-------------------------------------------
            // Fill reservoir
            //-------------------------------------------
            FillReservoir(drfc, bafc, stepDesc);
            //-------------------------------------------
            // Home pump
            //-------------------------------------------
            if (!HomePump(drfr, pump2, 2, timeout))
            {
                return false;
            }
            //-------------------------------------------
            // Select the valve
            //-------------------------------------------
            var ok = MoveRotatorValve(drfc, RotatorValvePosition.AMBIENT_OIL, stepDesc, timeout);
            // Ensure the ambient oil valve is off
            Utils.CheckForApiError(drfc.AmbientOilValveOff(), stepDesc, "turning off the ambient oil valve");
            //-------------------------------------------
            // Get fill direction
            //-------------------------------------------
            var response = Utils.CheckForApiError(drfr.PistonPumpDirOutOfFlag(), stepDesc, "getting pump direction out of flag");
            byte fillDirection = (byte)response.ParameterByNameAsDecimal("PistonPumpDirOutOfFlag");
            if (ok)
            {
                ok = RunPump(drfr, pump2, 2, volume, fillDirection, stepDesc, timeout);
            }
            return ok;
        }

        /// <summary>
        /// The pump 2 prime routines share one shape: select a rotator position, run the pump
        /// opposite to its fill direction, and return the RunPump result. None of them homes the
        /// pump or refills the reservoir.
        /// </summary>
        public static bool PrimeFromPump2ToCoax(DRFluidicsRoutines drfr, DRFluidicsController drfc, Axis pump2, UInt32 volume, string stepDesc, UInt32 timeout)
        {
            //-------------------------------------------
            // Select the valve
            //-------------------------------------------
            var ok = MoveRotatorValve(drfc, RotatorValvePosition.COAX, stepDesc, timeout);
            var response = Utils.CheckForApiError(drfr.PistonPumpDirOutOfFlag(), stepDesc, "getting pump direction out of flag");
            int direction = (((int)response.ParameterByNameAsDecimal("PistonPumpDirOutOfFlag")) == 0) ? 1 : 0;
            if (ok)
            {
                ok = RunPump(drfr, pump2, 2, volume, (byte)direction, stepDesc, timeout);
            }
            return ok;
        }

        /// <summary>
        /// Same as PrimeFromPump2ToCoax, with the rotator set to SAMPLE.
        /// </summary>
        public static bool PrimeFromPump2ToSampleLine(DRFluidicsRoutines drfr, DRFluidicsController drfc, Axis pump2, UInt32 volume, string stepDesc, UInt32 timeout)
        {
            //-------------------------------------------
            // Select the valve
            //-------------------------------------------
            var ok = MoveRotatorValve(drfc, RotatorValvePosition.SAMPLE, stepDesc, timeout);
            var response = Utils.CheckForApiError(drfr.PistonPumpDirOutOfFlag(), stepDesc, "getting pump direction out of flag");
            int direction = (((int)response.ParameterByNameAsDecimal("PistonPumpDirOutOfFlag")) == 0) ? 1 : 0;
            if (ok)
            {
                ok = RunPump(drfr, pump2, 2, volume, (byte)direction, stepDesc, timeout);
            }
            return ok;
        }

        /// <summary>
        /// The ambient oil valve is switched off before the rotator moves, so the oil line is
        /// primed with that valve closed.
        /// </summary>
        public static bool PrimeFromPump2ToOilLineWithOilValveClosed(DRFluidicsRoutines drfr, DRFluidicsController drfc, Axis pump2, UInt32 volume, string stepDesc, UInt32 timeout)
        {
            //-------------------------------------------
            // Ensure the ambient oil valve is off
            //-------------------------------------------
            Utils.CheckForApiError(drfc.AmbientOilValveOff(), stepDesc, "turning off the ambient oil valve");
            //-------------------------------------------
            // Select the valve
            //-------------------------------------------
            var ok = MoveRotatorValve(drfc, RotatorValvePosition.OIL_LINE, stepDesc, timeout);
            var response = Utils.CheckForApiError(drfr.PistonPumpDirOutOfFlag(), stepDesc, "getting pump direction out of flag");
            int direction = (((int)response.ParameterByNameAsDecimal("PistonPumpDirOutOfFlag")) == 0) ? 1 : 0;
            if (ok)
            {
                ok = RunPump(drfr, pump2, 2, volume, (byte)direction, stepDesc, timeout);
            }
            return ok;
        }

        /// <summary>
        /// Opens the ambient oil valve for the run and closes it again afterwards even when RunPump
        /// returns false, so the valve is off on return.
        /// </summary>
        public static bool PrimeFromPump2ToAmbientOilLineWithOilValveOpen(DRFluidicsRoutines drfr, DRFluidicsController drfc, Axis pump2, UInt32 volume, string stepDesc, UInt32 timeout)
        {
            //-------------------------------------------
            // Ensure the ambient oil valve is on
            //-------------------------------------------
            Utils.CheckForApiError(drfc.AmbientOilValveOn(), stepDesc, "turning on the ambient oil valve");
            //-------------------------------------------
            // Select the valve
            //-------------------------------------------
            var ok = MoveRotatorValve(drfc, RotatorValvePosition.AMBIENT_OIL, stepDesc, timeout);
            var response = Utils.CheckForApiError(drfr.PistonPumpDirOutOfFlag(), stepDesc, "getting pump direction out of flag");
            int direction = (((int)response.ParameterByNameAsDecimal("PistonPumpDirOutOfFlag")) == 0) ? 1 : 0;
            if (ok)
            {
                ok = RunPump(drfr, pump2, 2, volume, (byte)direction, stepDesc, timeout);
            }
            //-------------------------------------------
            // Ensure the ambient oil valve is off
            //-------------------------------------------
            Utils.CheckForApiError(drfc.AmbientOilValveOff(), stepDesc, "turning off the ambient oil valve");
            return ok;
        }

        //-------------------------------------------------------------------
        // Helper methods
        //-------------------------------------------------------------------
        public static UInt16 PistonPumpFillRate(DRFluidicsRoutines drfr, string stepDesc)
        {
            //  Convert rate in microliters per minute to steps per second.
            //  Get rate in microliters per minute.
            var response = Utils.CheckForApiError(drfr.PistonPumpFillRate(), stepDesc, "getting pump fill rate");
            // The value is cast to UInt16 before dividing, so the division by 60 below is integer
            // division.
            UInt16 uLpm = (UInt16)response.ParameterByNameAsDecimal("PistonPumpFillRate");
            //  Get microliters per micro step.
            response = Utils.CheckForApiError(drfr.MicroLiterPerMicroStep(), stepDesc, "getting pump mcl per step");
            float uLperStep = response.ParameterByNameAsDecimal("MicroLiterPerMicroStep");
            //  Calc.  Truncated to a whole number.
            UInt16 ret = (UInt16)(uLpm / 60 / uLperStep);
            return ret;
        }

        /// <summary>
        /// Divides the volume by the microliters per microstep read from the controller, truncating
        /// the result; e.g. 1000 microliters at 0.05 gives 20000 microsteps, which RunPump sends as
        /// the move distance.
        /// </summary>
        public static UInt32 VolumeAsMicroSteps(DRFluidicsRoutines drfr, string stepDesc, UInt32 microLiters)
        {
            //  Convert the microliter volume to microsteps.
            var response = Utils.CheckForApiError(drfr.MicroLiterPerMicroStep(), stepDesc, "getting pump mcl per step");
            float uLperStep = response.ParameterByNameAsDecimal("MicroLiterPerMicroStep");
            return (UInt32)((float)microLiters / uLperStep);
        }

        /// <summary>
        /// Loops while the liquid level sensor reads 0. Each pass optionally asks the bottle
        /// controller for oil, runs the oil pump for fillTime seconds, releases the oil grant, and
        /// rereads the sensor. With a null bafc, the oil pump runs without any request or release.
        /// </summary>
        public static void FillReservoir(DRFluidicsController drfc, BottleAndFanController bafc, string stepDesc)
        {
            //  Fills the reservoir with fluid.
            bool reservoirRelease = false;
            // A null fluidics controller throws before any hardware is touched, whereas a null
            // bottle controller is allowed.
            if (drfc == null)
            {
                throw new StepFailedException(stepDesc, "FillReservoir - DR Fluidics Controller node not found");
            }
            //  Request reservoir fluid.
            var response = Utils.CheckForApiError(drfc.GetLiquidLevelSensor(), stepDesc, "checking reservoir level");
            var liquidLevel = (float)response.ParameterByNameAsDecimal("value");
            // The reading is compared exactly to 0; any nonzero value, such as 1, skips the loop,
            // and no pumping happens.
            while (liquidLevel == (float)0)
            {
                //  Setup event listeners.
                EventSet eventSet;
                if (bafc != null)
                {
                    eventSet = new EventSet(new Event(NodeIds.BottleAndFanController, ServiceTypes.BottleAndFanController, (byte)BottleAndFanControllerEvents.EXTERN_DR_OIL_APPROVED));
                    eventSet.Add(new Event(NodeIds.BottleAndFanController, ServiceTypes.BottleAndFanController, (byte)BottleAndFanControllerEvents.EXTERN_DR_OIL_DENIED));
                    eventSet.Add(new Event(NodeIds.BottleAndFanController, ServiceTypes.BottleAndFanController, (byte)BottleAndFanControllerEvents.EXTERN_DR_BOTTLE_ERROR_WITH_PAYLOAD));
                    // Listeners are activated before RequestDrOil, so replies that arrive right
                    // after the request are captured; the first triggered event decides the
                    // outcome.
                    eventSet.Activate(EventSet.WaitTypes.Any);
                    response = Utils.CheckForApiError(bafc.RequestDrOil(fillVolume), stepDesc, "Requesting DR oil");
                    // Waits up to requestTimeout, 1000 ms; a denial or bottle error throws "DR oil
                    // not approved", and no reply throws a timeout failure.
                    bool ok = eventSet.Wait(requestTimeout);
                    if (ok)
                    {
                        if (eventSet.EventsTriggered[0].EventId == (byte)BottleAndFanControllerEvents.EXTERN_DR_OIL_APPROVED)
                        {
                            // Records that oil was granted, so the grant is released after pumping
                            // in this pass.
                            reservoirRelease = true;
                        }
                        else
                        {
                            throw new StepFailedException(stepDesc, "DR oil not approved");
                        }
                    }
                    else
                    {
                        throw new StepFailedException(stepDesc, "Request for DR oil timed out");
                    }
                }
                //  Start the oil pump.
                response = Utils.CheckForApiError(drfc.OilPumpStart(), stepDesc, "turning on the oil pump");
                // Blocks the calling thread for 4 seconds (4000 ms) while the oil pump runs.
                Thread.Sleep(fillTime * 1000);
                response = Utils.CheckForApiError(drfc.OilPumpStop(), stepDesc, "turning off the oil pump");
                //  Release reservoir fluid.
                if (reservoirRelease)
                {
                    // The release accepts only RELEASED as success; a denial or bottle error
                    // throws a failed release, and no reply throws a timeout.
                    EventSet eventSetEnd;
                    bool okEnd;
                    eventSetEnd = new EventSet(new Event(NodeIds.BottleAndFanController, ServiceTypes.BottleAndFanController, (byte)BottleAndFanControllerEvents.EXTERN_DR_OIL_RELEASED));
                    eventSetEnd.Add(new Event(NodeIds.BottleAndFanController, ServiceTypes.BottleAndFanController, (byte)BottleAndFanControllerEvents.EXTERN_DR_OIL_DENIED));
                    eventSetEnd.Add(new Event(NodeIds.BottleAndFanController, ServiceTypes.BottleAndFanController, (byte)BottleAndFanControllerEvents.EXTERN_DR_BOTTLE_ERROR_WITH_PAYLOAD));
                    eventSetEnd.Activate(EventSet.WaitTypes.Any);
                    response = Utils.CheckForApiError(bafc.ReleaseDrOil(), stepDesc, "Releasing DR oil");
                    okEnd = eventSetEnd.Wait(requestTimeout);
                    if (okEnd)
                    {
                        if (eventSetEnd.EventsTriggered[0].EventId != (byte)BottleAndFanControllerEvents.EXTERN_DR_OIL_RELEASED)
                        {
                            throw new StepFailedException(stepDesc, "DR oil release failed");
                        }
                    }
                    else
                    {
                        throw new StepFailedException(stepDesc, "DR oil release timed out");
                    }
                }
                // Rereads the sensor after each pass; a still-zero reading starts another request
                // and pump cycle.
                response = Utils.CheckForApiError(drfc.GetLiquidLevelSensor(), stepDesc, "checking reservoir level");
                liquidLevel = (float)response.ParameterByNameAsDecimal("value");
            }
        }

        /// <summary>
        /// Reserves waste capacity of wasteVolume times pumpIterations microliters, e.g. 4
        /// iterations request 2000. Throws StepFailedException if the first reply is a denial or
        /// bottle error, or if no reply arrives within requestTimeout.
        /// </summary>
        public static void StartDrWasteViaBottleController(BottleAndFanController bafc, string stepDesc, UInt32 pumpIterations)
        {
            //  Request waste fluid.
            EventSet eventSet = new EventSet(new Event(NodeIds.BottleAndFanController, ServiceTypes.BottleAndFanController, (byte)BottleAndFanControllerEvents.EXTERN_WASTE_DR_APPROVED));
            eventSet.Add(new Event(NodeIds.BottleAndFanController, ServiceTypes.BottleAndFanController, (byte)BottleAndFanControllerEvents.EXTERN_WASTE_DR_DENIED));
            eventSet.Add(new Event(NodeIds.BottleAndFanController, ServiceTypes.BottleAndFanController, (byte)BottleAndFanControllerEvents.EXTERN_WASTE_BOTTLE_ERROR_WITH_PAYLOAD));
            eventSet.Activate(EventSet.WaitTypes.Any);
            Utils.CheckForApiError(bafc.RequestWasteForDr((uint)(wasteVolume * pumpIterations)), stepDesc, "Requesting DR waste");
            bool ok = eventSet.Wait(requestTimeout);
            if (ok)
            {
                if (eventSet.EventsTriggered[0].EventId != (byte)BottleAndFanControllerEvents.EXTERN_WASTE_DR_APPROVED)
                {
                    throw new StepFailedException(stepDesc, "DR waste not approved");
                }
            }
            else
            {
                throw new StepFailedException(stepDesc, "Request for DR waste timed out");
            }
        }

        /// <summary>
        /// Releases the reservation taken by StartDrWasteViaBottleController; it listens only for
        /// RELEASED or a bottle error and throws on the error or on a timeout.
        /// </summary>
        public static void StopDrWasteViaBottleController(BottleAndFanController bafc, string stepDesc)
        {
            EventSet eventSet = new EventSet(new Event(NodeIds.BottleAndFanController, ServiceTypes.BottleAndFanController, (byte)BottleAndFanControllerEvents.EXTERN_WASTE_DR_RELEASED));
            eventSet.Add(new Event(NodeIds.BottleAndFanController, ServiceTypes.BottleAndFanController, (byte)BottleAndFanControllerEvents.EXTERN_WASTE_BOTTLE_ERROR_WITH_PAYLOAD));
            eventSet.Activate(EventSet.WaitTypes.Any);
            Utils.CheckForApiError(bafc.ReleaseWasteForDr(), stepDesc, "Releasing DR waste");
            bool ok = eventSet.Wait(requestTimeout);
            if (ok)
            {
                if (eventSet.EventsTriggered[0].EventId != (byte)BottleAndFanControllerEvents.EXTERN_WASTE_DR_RELEASED)
                {
                    throw new StepFailedException(stepDesc, "DR waste not released");
                }
            }
            else
            {
                throw new StepFailedException(stepDesc, "Release of DR waste timed out");
            }
        }

        /// <summary>
        /// Moves the pump by the microstep equivalent of volume at the rate from
        /// PistonPumpFillRate. Returns true only when the first axis event within timeout is
        /// AxisSettled; a timeout or any other first event gives false. A pumpNum of 1 selects pump
        /// 1's events and any other value selects pump 2's, so it must match the axis passed in.
        /// </summary>
        public static bool RunPump(DRFluidicsRoutines drfr, Axis pump, UInt32 pumpNum, UInt32 volume, byte direction, string stepDesc, UInt32 timeout)
        {
            EventSet axisEvents;
            bool ok = false;

            if (pumpNum == 1)
            {
                axisEvents = MotorUtils.AxisEventsSet(NodeIds.PistonPump1);
            }
            else
            {
                axisEvents = MotorUtils.AxisEventsSet(NodeIds.PistonPump2);
            }
            // Both helper calls read controller parameters before the move command is issued.
            Utils.CheckForApiError(pump.PositionAtDynamicSpeed(direction, PistonPumpFillRate(drfr, stepDesc), VolumeAsMicroSteps(drfr, stepDesc, volume)), stepDesc, "filling pump " + pumpNum);
            axisEvents.Activate(EventSet.WaitTypes.Any);
            ok = axisEvents.Wait(timeout);
            if (ok)
            {
                if ((AxisEvents)axisEvents.EventsTriggered[0].EventId == AxisEvents.AxisSettled)
                {
                    ok = true;
                }
                else
                {
                    ok = false;
                }
            }
            else
            {
                ok = false;
            }
            return ok;
        }

        /// <summary>
        /// Commands the selector valve to the position's numeric value, with 0 as the first
        /// argument. It then waits a fixed 2000 ms, the value of ReceiverPortNumber, rather than an
        /// event, and returns true whenever it gets that far.
        /// </summary>
        public static bool MoveRotatorValve(DRFluidicsController drfc, RotatorValvePosition position, string stepDesc, UInt32 timeout)
        {
            //------------------------------------
            // Move the selector valve
            //------------------------------------
            var response = Utils.CheckForApiError(drfc.RotateSelectorValve(0, (UInt16)position), stepDesc, "setting rotator valve to oil reservior position");
            Thread.Sleep(ReceiverPortNumber);
            return true;
        }

        /// <summary>
        /// Shows a Yes/No/Cancel prompt on the calling thread and returns true for Yes and false
        /// for No; Cancel aborts the step with StepCanceledException.
        /// </summary>
        public static bool PrimingComplete(string linesToCheckPrompt, string stepDescription)
        {
            var dr = MessageBox.Show(linesToCheckPrompt, "Primed Lines Check", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (dr == DialogResult.Cancel)
            {
                throw new StepCanceledException(stepDescription);
            }
            return (dr == DialogResult.Yes);
        }

        /// <summary>
        /// Same prompt handling as PrimingComplete; Yes means leaks were reported and returns true.
        /// </summary>
        public static bool LeaksFound(string leakCheckPrompt, string stepDescription)
        {
            var dr = MessageBox.Show(leakCheckPrompt, "Leak Check", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (dr == DialogResult.Cancel)
            {
                throw new StepCanceledException(stepDescription);
            }
            return (dr == DialogResult.Yes);
        }

        /// <summary>
        /// Homes the pump in the out-of-flag direction at the controller's home speed and reports
        /// whether the first axis event within timeout was AxisHomed. Its error messages use
        /// "Homing pump" plus the pump number in place of the caller's step description.
        /// </summary>
        private static bool HomePump(DRFluidicsRoutines drfr, Axis pump, UInt32 pumpNum, uint timeout)
        {
            EventSet axisEvents;
            if (pumpNum == 1)
            {
                axisEvents = MotorUtils.AxisEventsSet(NodeIds.PistonPump1);
            }
            else
            {
                axisEvents = MotorUtils.AxisEventsSet(NodeIds.PistonPump2);
            }
            //----------------------------------------------------------------------------------------------
            //  Home the pump.
            //----------------------------------------------------------------------------------------------
            var response = Utils.CheckForApiError(drfr.PistonPumpHomeSpeedMicroLiterPerMin(), "Homing pump " + pumpNum, "getting pump home speed");
            float speed = response.ParameterByNameAsDecimal("PistonPumpHomeSpeedMicroLiterPerMin");
            response = Utils.CheckForApiError(drfr.PistonPumpDirOutOfFlag(), "Homing pump " + pumpNum, "getting pump direction out of flag");
            byte dir = (byte)response.ParameterByNameAsDecimal("PistonPumpDirOutOfFlag");
            // Listeners are activated before Home is called, so an early AxisHomed event is
            // captured.
            axisEvents.Activate(EventSet.WaitTypes.Any);
            pump.Home(dir, speed);
            bool ok = axisEvents.Wait(timeout);
            if (ok)
            {
                if ((AxisEvents)axisEvents.EventsTriggered[0].EventId == AxisEvents.AxisHomed)
                {
                    ok = true;
                }
                else
                {
                    ok = false;
                }
            }
            else
            {
                ok = false;
            }
            // Callers stop the fill when this result is false.
            return ok;
        }
    }
}
