/*
 * Converts raw sensor counts to and from units for the DG pressure, vacuum and airflow channels.
 * It also wraps the controller commands a DG step needs into blocking or awaitable helpers. The
 * regulation helpers start a command and wait for its completion event together. The head and heat
 * staker helpers move only when needed, re-read the position after a fixed sleep and throw on a
 * mismatch. MoveAbsolute raises both heads, then arms an event set before the axis move so it can
 * wait for the finish event. GetDGSensorsReadingsString gathers eleven readings into one CSV row,
 * which the run step uses for logging and error reports.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using StepInterfaces.Exceptions;
using Dna2Components.DG;

namespace Dna2Components.DG
{
    /// <summary>
    /// Holds no fields; each helper takes the controllers or node containers it talks to as
    /// arguments.
    /// </summary>
    public static class DG_Utils
    {
        /// <summary>
        /// Linear map from raw counts to pressure: raw 1638.4 gives 0, and each 13107.2 counts adds
        /// 30. So raw 8192 gives 15, raw 14745.6 gives 30, and anything below 1638.4 comes out
        /// negative.
        /// </summary>
        public static double RawToPressure(double rawValue)
        {
            return (((rawValue - 1638.4) * 30.0) / 13107.2);
        }

        /// <summary>
        /// Inverse of RawToPressure, returned as a double with no rounding: pressure 15 gives
        /// 13107.2 * 15 / 30 + 1638.4 = 8192.
        /// </summary>
        public static double PressureToRaw(double pressure)
        {
            return 13107.2 * pressure / 30 + 1638.4;
        }

        /// <summary>
        /// Same slope as RawToPressure but with whole-number constants and shifted down by 15, so
        /// the span is -15 to +15: raw 1638 gives -15, raw 8191.5 gives 0 and raw 14745 gives 15.
        /// </summary>
        public static double RawToVacuum(double rawValue)
        {
            return (((rawValue - 1638.0) * 30.0) / 13107.0 - 15);
        }

        /// <summary>
        /// Inverse of RawToVacuum; the int cast truncates toward zero, so vacuum 0 works out to
        /// 8191.5 and returns 8191.
        /// </summary>
        public static int VacuumToInt(double vacuum)
        {
            return (int)(13107.0 * (15 + vacuum) / 30 + 1638.0);
        }

        /// <summary>
        /// Treats raw as a fraction of 16384 centred on half scale: raw 8192 gives 0 sccm, raw 0
        /// gives -500 and raw 16384 gives +500.
        /// </summary>
        public static double RawToSccm(double rawValue)
        {
            return (1000.0 * ((rawValue / 16384.0) - 0.5));
        }

        /// <summary>
        /// Inverse of RawToSccm with truncation: 250 sccm gives (0.25 + 0.5) * 16384 = 12288.
        /// </summary>
        public static int SccmToRaw(double sccm)
        {
            return (int)(((sccm / 1000.0) + 0.5) * 16384.0);
        }

        /// <summary>
        /// Completes only when both the wait for event 2 and the StartCoarsePressureRegulation call
        /// have finished. The wait task is created first, and the command then runs on a thread
        /// pool thread. The command's Response is not inspected. An exception from either task
        /// comes out through Task.WhenAll, and a false wait result throws SystemException.
        /// </summary>
        public async static Task RegulatePressure(CancellationToken cancellationToken, DGFluidicsController fluidicsController, Dna2 dna2)
        {
            //Set up a callback and wait for it to return
            Event eventFinished = new Event(NodeIds.DGFluidicsController, ServiceTypes.DGFluidicsController, 2);

            //Start a task to wait for callback pressure reg complete
            //Start a task to actuall run pressure reg and wait for command complete
            Task<bool> taskWaitForRegCompleteCallback = dna2.Callback.WaitForEvent(eventFinished, cancellationToken);
            Task<Response> taskRegulatePressure = Task.Run(() => fluidicsController.StartCoarsePressureRegulation());

            await Task.WhenAll(taskWaitForRegCompleteCallback, taskRegulatePressure);

            //Check for callback results:
            if (!taskWaitForRegCompleteCallback.Result) throw new SystemException("Timeout while waiting for " + eventFinished.ToStringS());
        }

        /// <summary>
        /// Same pattern as RegulatePressure, but it starts coarse vacuum regulation and waits for
        /// event 8 on the fluidics controller service instead of event 2.
        /// </summary>
        public async static Task RegulateVacuum(CancellationToken cancellationToken, DGFluidicsController fluidicsController, Dna2 dna2)
        {
            //Set up a callback and wait for it to return
            Event eventFinished = new Event(NodeIds.DGFluidicsController, ServiceTypes.DGFluidicsController, 8);

            //Start a task to wait for callback pressure reg complete
            //Start a task to actuall run pressure reg and wait for command complete
            Task<bool> taskWaitForRegCompleteCallback = dna2.Callback.WaitForEvent(eventFinished, cancellationToken);
            Task<Response> taskRegulatePressure = Task.Run(() => fluidicsController.StartCoarseVacuumRegulation());

            await Task.WhenAll(taskWaitForRegCompleteCallback, taskRegulatePressure);

            //Check for callback results:
            if (!taskWaitForRegCompleteCallback.Result) throw new SystemException("Timeout while waiting for " + eventFinished.ToStringS());
        }
        
        /// <summary>
        /// Returns true or throws, never false. With simulation set, the current position is taken
        /// to equal the target, so it returns before touching the hardware. Otherwise it reads the
        /// head position, commands the head only if it differs, sleeps, and reads the position
        /// again.
        /// </summary>
        public static bool DGHeadMoveAndCheck(HeadPosition_e position, int delayTimeSec, DGLocalController localController, DGFluidicsController fluidicsController, bool simulation = false)
        {
            HeadPosition_e currentPosition = simulation ? position: (HeadPosition_e)(localController.GetDGHeadPosition().GetFirstAsValue().uint8);
            
            if (currentPosition == position) return true;   //Already in position

            // POS_UP maps to head state 0 and every other target to state 1.
            byte state = (byte)(position == HeadPosition_e.POS_UP ? 0x0 : 0x1);
            fluidicsController.SetDGHead(state);
            // Thread.Sleep counts milliseconds, so the 20000 that MoveAbsolute passes gives a
            // 20-second settle time.
            System.Threading.Thread.Sleep(delayTimeSec);

            currentPosition = (HeadPosition_e)(localController.GetDGHeadPosition().GetFirstAsValue().uint8);
            
            if (currentPosition == position)
            {
                return true;    //Head is in position but has timed out.
            }
            else
            {
                // Drives the head to state 0, the same state used for POS_UP, before the failure
                // is reported to the caller.
                fluidicsController.SetDGHead((byte)0);  //Set Head States to BACK!
                throw new StepFailedException("Error", "Head not in position: " + position.ToString());                  //Trigger error in caller
            }
        }

        /// <summary>
        /// Same check, move, recheck shape as DGHeadMoveAndCheck, applied to the heat staker.
        /// POS_DOWN calls HeatStakerDown(60000) and any other target calls HeatStakerUp. A mismatch
        /// after the sleep raises the heat staker and throws StepFailedException.
        /// </summary>
        public static bool HeatstakerMoveAndCheck(HeadPosition_e position, int delayTimeSec, DGLocalController localController, DGFluidicsController fluidicsController, bool simulation = false)
        {
            HeadPosition_e currentPosition = simulation ? position : (HeadPosition_e)(localController.GetDGHeatStakerPosition().GetFirstAsValue().uint8);

            if (currentPosition == position) return true;   //Already in position

            if (position == HeadPosition_e.POS_DOWN)
                //Turn HS on
                fluidicsController.HeatStakerDown(60000);
            else
                //Back
                fluidicsController.HeatStakerUp();
            System.Threading.Thread.Sleep(delayTimeSec);

            currentPosition = (HeadPosition_e)(localController.GetDGHeatStakerPosition().GetFirstAsValue().uint8);

            if (currentPosition == position)
            {
                return true;    //Head is in position but has timed out.
            }
            else
            {
                fluidicsController.HeatStakerUp();  //Set Head States to BACK!
                throw new StepFailedException("Error", "Heatstaker not in position: " + position.ToString());                  //Trigger error in caller
            }
        }
        
        /// <summary>
        /// Converts a millimetre target into a relative move in microsteps. The scale and default
        /// direction flag are read from the master on every call. Example: with 0.01 mm per step,
        /// 16 microsteps per step and a 5 mm target, the target is 5 / 0.01 * 16 = 8000. From a
        /// current position of 10000 the difference is -2000, so the flag is flipped and the axis
        /// moves 2000. In simulation nothing is sent.
        /// </summary>
        public static void PositionAbsolute(Axis axis, double positionMm, DGMaster master, bool simulation = false)
        {
            if (!simulation)
            {
                Response response = master.MotionMillimeterPerStep();
                float mmPerStep = response.ParameterByNameAsDecimal("MotionMillimeterPerStep");
                response = master.MotionMicroStepsPerStep();
                float stepsPerUStep = response.ParameterByNameAsDecimal("MotionMicroStepsPerStep");
                response = master.MotionDirectionOutOfFlag();
                byte motionDirectionOutOfFlag = (byte)response.ParameterByNameAsDecimal("MotionDirectionOutOfFlag");

                //position from millimeters:
                double position = ((positionMm / mmPerStep) * stepsPerUStep);

                float currentpos = axis.CurrentLogicalPosition().GetFirstAsDecimal();
                double positionDif = (position - currentpos);
                // The distance is sent unsigned, so a negative difference is expressed by
                // inverting the direction flag. A zero difference sends a move of 0 with the flag
                // unchanged.
                if (positionDif < 0)
                {
                    //Change direction parameter to move towards the target
                    motionDirectionOutOfFlag = motionDirectionOutOfFlag == 0 ? (byte)0x1 : (byte)0x0;
                }

                // Any fractional microsteps are dropped by the uint cast.
                axis.Position(motionDirectionOutOfFlag, (uint)(Math.Abs(positionDif)));
            }
        }
         
        /// <summary>
        /// Both heads are raised before the stage moves, each with a 20-second settle. The Axis
        /// event 0 from the local controller is armed before PositionAbsolute, so it is listened
        /// for from the moment the move is issued. In simulation the heads are assumed in place and
        /// both the move and the wait are skipped.
        /// </summary>
        public static void MoveAbsolute(Axis axis, double position, CancellationToken cancellationToken, DGLocalController localController, DGFluidicsController fluidicsController, DGMaster master, Dna2 dna2, bool simulation = false)
        {
            bool dgHeadReady = DG_Utils.DGHeadMoveAndCheck(HeadPosition_e.POS_UP, 20000, localController, fluidicsController, simulation);
            bool heatseakerReady = DG_Utils.HeatstakerMoveAndCheck(HeadPosition_e.POS_UP, 20000, localController, fluidicsController, simulation);
            if (!dgHeadReady || !heatseakerReady)
            {
                throw new SystemException("DG Axis MoveAbsolute() Failed: Head position check failed");
            }

            //Create the event to listen for:
            Event moveSuccessEvent = new Event(NodeIds.DGLocalController, ServiceTypes.Axis, (byte)0);

            //Wait for callback:
            using (EventSet eventSet = new EventSet())
            {
                eventSet.Add(moveSuccessEvent);
                eventSet.Activate(EventSet.WaitTypes.Any);

                //Actually move it
                DG_Utils.PositionAbsolute(axis, position, master, simulation);

                // The 20000 wait matches the 20 seconds in the timeout message; on success, the
                // first triggered event must be the armed Axis event.
                if (!simulation)
                {
                    //wait for the axis to finish moving...
                    bool _success = eventSet.Wait(20000);
                    if (!_success)
                        throw new SystemException("DG Axis MoveAbsolute() Failed: Wait on event timed out with no response from the DG after " + 20 + " seconds");

                    if (eventSet.EventsTriggered[0].EventId != moveSuccessEvent.EventId)
                        throw new SystemException("DG Axis MoveAbsolute() Failed: Timeout while waiting for axis to settle");
                }
            }
        }

        /// <summary>
        /// Reads the fluidics controller's coarse vacuum through CheckForApiError, labelled with
        /// stepDesc, and converts the returned "value" parameter with RawToVacuum.
        /// </summary>
        public static double GetCoarseVacuum(NodeContainer DGFluidicsController, string stepDesc)
        {
            //Other tasks will also use the fluidics controller may cause issues...
            Response r = Dna2DLib.Utils.CheckForApiError(DGFluidicsController.DGFluidicsController.GetCoarseVacuum(), stepDesc, "getting coarse vacuum");
            double vacuum = DG_Utils.RawToVacuum(r.ParameterByNameAsDecimal("value"));
            return vacuum;
        }

        /// <summary>
        /// Homing is started with DGMaster.Initialize even in simulation; only the wait is skipped.
        /// The wait ends on the first of the finish, error and status events. Only the finish event
        /// counts as success, so an error or status event arriving first throws
        /// StepFailedException. No event within 20 seconds throws as well.
        /// </summary>
        public static void HomeStage(NodeContainer localController, bool simulation)
        {
            using (Event eventFinished = new Event(NodeIds.DGLocalController, ServiceTypes.DGMaster, 2))
            using (Event eventError = new Event(NodeIds.DGLocalController, ServiceTypes.DGMaster, 6))
            using (Event eventStatus = new Event(NodeIds.DGLocalController, ServiceTypes.DGMaster, 3))
            {
            using (EventSet eventSet = new EventSet())
                {
                    eventSet.Add(eventFinished).Add(eventError).Add(eventStatus);

                    //Wait for callback:
                    // event set is using NoFlushFromBefore, so anything that occurred before
                    //  will not affect the result
                    eventSet.Activate(EventSet.WaitTypes.Any);

                    Dna2DLib.Utils.CheckForApiError(localController.DGMaster.Initialize(), "DG Home Stage", "Homing and idling DG");

                    if (!simulation)
                    {
                        bool success = eventSet.Wait(20000);
                        if (success)
                        {
                            if (eventSet.EventsTriggered[0].EventId != eventFinished.EventId)
                            {
                                throw new StepFailedException("DG Home Stage", "DG initialization failed");
                            }
                        }
                        else
                        {
                            throw new StepFailedException("DG Home Stage", "DG initialization failed: Wait on event timed out with no response from the DG after " + 20 + " seconds");
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Performs eleven separate reads, each passed through CheckForApiError with its own label,
        /// and returns them as one comma-separated row. Read order differs from column order:
        /// coarse vacuum is read first but written second, after coarse pressure. Pressures and
        /// vacuums go through the raw converters and airflow through RawToSccm. Ambient values and
        /// temperatures are used as returned.
        /// </summary>
        public static string GetDGSensorsReadingsString(NodeContainer DGFluidicsController, NodeContainer DGLocalController, string StepDescription)
        {
            //Now for the actual thing:
            Response response = Dna2DLib.Utils.CheckForApiError(DGFluidicsController.DGFluidicsController.GetCoarseVacuum(), StepDescription, "getting the coarse vacuum");
            double coarseVacuum = DG_Utils.RawToVacuum(response.ParameterByNameAsDecimal("value"));

            //Now for the actual thing:
            response = Dna2DLib.Utils.CheckForApiError(DGFluidicsController.DGFluidicsController.GetCoarsePressure(), StepDescription, "getting the coarse pressure");
            double coarsePressure = DG_Utils.RawToPressure(response.ParameterByNameAsDecimal("value"));

            response = Dna2DLib.Utils.CheckForApiError(DGFluidicsController.DGFluidicsController.GetFineVacuum(), StepDescription, "getting the fine vacuum");
            double fineVacuum = DG_Utils.RawToVacuum(response.ParameterByNameAsDecimal("value"));

            // The oil trimming column comes from the DGOilTrimming service's fine vacuum reading,
            // converted like the other vacuums.
            response = Dna2DLib.Utils.CheckForApiError(DGFluidicsController.DGOilTrimming.GetFineVacuum(), StepDescription, "getting the oil trimming pressure");
            double oilTrimmingVacuum = DG_Utils.RawToVacuum(response.ParameterByNameAsDecimal("value"));

            response = Dna2DLib.Utils.CheckForApiError(DGFluidicsController.DGFluidicsController.GetAirflow(), StepDescription, "getting the airflow");
            double airFlow = DG_Utils.RawToSccm(response.ParameterByNameAsDecimal("value"));

            response = Dna2DLib.Utils.CheckForApiError(DGFluidicsController.DGOilTrimming.GetAmbientPressure(), StepDescription, "getting the ambient pressure");
            float ambPress = response.ParameterByNameAsDecimal("value");

            response = Dna2DLib.Utils.CheckForApiError(DGFluidicsController.DGOilTrimming.GetAmbientTemperature(), StepDescription, "getting the ambient temperature");
            float ambTemp = response.ParameterByNameAsDecimal("value");

            response = Dna2DLib.Utils.CheckForApiError(DGLocalController.DGLocalController.ReadPlateTemperature(), StepDescription, "getting the plate temperature");
            float plateTemp = response.ParameterByNameAsDecimal("Value");

            response = Dna2DLib.Utils.CheckForApiError(DGLocalController.DGLocalController.GetHeaterTemp(), StepDescription, "getting the heater temperature");
            float heaterTemp = response.ParameterByNameAsDecimal("value");

            response = Dna2DLib.Utils.CheckForApiError(DGLocalController.DGLocalController.GetDGHeadPosition(), StepDescription, "getting the DG head position");
            // Both head positions are read here as the 16-bit "state" parameter and cast to
            // HeadPosition_e.
            HeadPosition_e dgHeadPos = (HeadPosition_e)response.ParameterByNameAsValue("state").uint16;

            response = Dna2DLib.Utils.CheckForApiError(DGLocalController.DGLocalController.GetDGHeatStakerPosition(), StepDescription, "getting the DG HS head position");
            HeadPosition_e dgHsHeadPos = (HeadPosition_e)response.ParameterByNameAsValue("state").uint16;

            //CoarsePressure_PSI,CoarseVacuum_PSI,FineVacuum_PSI,OilTrimmingVacuum_PSI,AirFlow_sccm,AmbientPressure_PSI,AmbientTemperature_C,PlateTemperature_C,HeaterTemperature_C
            //Format so Excel convert to numeric
            string data = string.Format("{0:0.00},{1:0.00},{2:0.00},{3:0.00},{4:0.00},{5:0.00},{6:0.00},{7:0.00},{8:0.00},{9},{10}",
                                                            coarsePressure,
                                                            coarseVacuum,
                                                            fineVacuum,
                                                            oilTrimmingVacuum,
                                                            airFlow,
                                                            ambPress,
                                                            ambTemp,
                                                            plateTemp,
                                                            heaterTemp, 
                                                            dgHeadPos.ToString(),
                                                            dgHsHeadPos.ToString());

            // Nine numeric fields with two decimals, then the two HeadPosition_e names, matching
            // the DGHeadPos and DGHSHeadPos columns that the run step's headers add.
            return data;
        }
    }
}
