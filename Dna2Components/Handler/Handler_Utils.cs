using System;
using Dna2DLib;
using System.Windows.Forms;
using StepInterfaces.Exceptions;
using Dna2Components.Motor;

namespace Dna2Components.Handler
{
	/// <summary>
	/// Step helpers for the handler. Each motion or save registers its completion and error events,
	/// activates them, sends the command and then waits, so an event that arrives quickly after the
	/// command is still caught.
	/// </summary>
	public static class Handler_Utils
	{
#if OTHER_VERSION // written for another product's calibrated positions and config ids: not built
		private const int _locationOffset = 2;

		/// <summary>
		/// Maps a calibrated position to a zero-based table index. Values from TCLoadArmSlot upward
		/// are shifted down by the offset to close a gap in the enum numbering.
		/// </summary>
		public static UInt32 IndexOf(CalibratedPositions_e location)
		{
			if (location >= CalibratedPositions_e.TCLoadArmSlot)
				return (UInt32)location - _locationOffset;
			return (UInt32)location;
		}

		/// <summary>
		/// Inverse of IndexOf for indices above 10. An index that does not land on a defined enum
		/// value falls back to DeckHome rather than throwing.
		/// </summary>
		public static CalibratedPositions_e LocationOf(Int32 index)
		{
			// The threshold 10 must stay in step with where TCLoadArmSlot sits in the enum, or the
			// two mappings stop being inverses.
			if (index > 10)index += _locationOffset;
			return Enum.IsDefined(typeof(CalibratedPositions_e), index) ? (CalibratedPositions_e)index : CalibratedPositions_e.DeckHome;
		}

#endif
		/// <summary>
		/// Starts handler initialization and waits up to 90 s for homing to finish. On an error
		/// event, an unexpected event or a timeout, the operator chooses whether to go on.
		/// Answering No throws StepFailedException.
		/// </summary>
		public static void HomeHandler(NodeContainer xAxis, String stepDescription)
		{
			EventSet es = new EventSet(new Event(xAxis.NodeId, ServiceTypes.HandlerMasterService, (Byte)HandlerMasterServiceEvents.HANDLER_MASTER_HOME_ALL_COMPLETE));
			es.Add(new Event(xAxis.NodeId, ServiceTypes.HandlerMasterService, (Byte)HandlerMasterServiceEvents.HANDLER_MASTER_ERROR_WITH_PAYLOAD));

			// Activate before Initialize so that a fast completion event is not missed.
			es.Activate(EventSet.WaitTypes.Any);
			Utils.CheckForApiError(xAxis.HandlerMasterSvc.Initialize(), stepDescription, "homing the handler");

			if (es.Wait(90000))
			{
				// Only the first triggered event is examined. Its id decides success, error or
				// unexpected.
				var res = es.EventsTriggered[0];
				if (res.EventId != (Byte)HandlerMasterServiceEvents.HANDLER_MASTER_HOME_ALL_COMPLETE)
				{
					if (res.EventId == (Byte)HandlerMasterServiceEvents.HANDLER_MASTER_ERROR_WITH_PAYLOAD)
					{
						var result = MessageBox.Show("Homing failed with event HANDLER_MASTER_ERROR_WITH_PAYLOAD.  Do you want to continue?", "Handler - Calibrate Positions", MessageBoxButtons.YesNo);
						if (result == DialogResult.No)
						{
							throw new StepFailedException(stepDescription, "Handler Homing failed");
						}
					}
					else
					{
						var result = MessageBox.Show("An unexpected event occurred while waiting for the homing to complete.  Do you want to continue?", "Handler - Calibrate Positions", MessageBoxButtons.YesNo);
						if (result == DialogResult.No)
						{
							throw new StepFailedException(stepDescription, "Handler Homing failed");
						}
					}
				}
			}
			else
			{
				var result = MessageBox.Show("Homing timed out waiting for event.  Do you want to continue?", "Handler - Calibrate Positions", MessageBoxButtons.YesNo);
				if (result == DialogResult.No)
				{
					throw new StepFailedException(stepDescription, "Handler Homing failed");
				}
			}
		}

		/// <summary>
		/// Homes the ejector axis directly at the configured homing speed, converted to microsteps
		/// per second. A timeout or any event other than homing complete throws without asking the
		/// operator.
		/// </summary>
		public static void HomeEjector(NodeContainer xAxis, NodeContainer ejector, String stepDescription)
		{
			Byte dirOutOfHome = (Byte)Utils.CheckForApiError(xAxis.HandlerMasterSvc.AXIS_EJECTOR_DirectionOutOfFlag(), stepDescription,"getting TC ejector direction out of home").ParameterByNameAsDecimal("AXIS_EJECTOR_DirectionOutOfFlag");
			Single homingSpeed = Utils.CheckForApiError(xAxis.HandlerMasterSvc.AXIS_EJECTOR_HomeSpeedMillimetersPerSecond(), stepDescription,"getting ejector homing speed").ParameterByNameAsDecimal("AXIS_EJECTOR_HomeSpeedMillimetersPerSecond");
			Single mmPerStep = Utils.CheckForApiError(xAxis.HandlerMasterSvc.AXIS_EJECTOR_MilliMetersPerStep(), stepDescription, "getting mm/step").ParameterByNameAsDecimal("AXIS_EJECTOR_MilliMetersPerStep");
			Int32 mStepPerStep = (Int32)Utils.CheckForApiError(xAxis.HandlerMasterSvc.AXIS_EJECTOR_MicroStepsPerStep(), stepDescription, "getting microsteps/step").ParameterByNameAsDecimal("AXIS_EJECTOR_MicroStepsPerStep");
			// Converts mm/s to microsteps/s, for example 5 mm/s / 0.01 mm per step * 16 = 8000.
			Single speedToVelocity = (homingSpeed / mmPerStep) * mStepPerStep;

			var es = MotorUtils.AxisEventsSet(ejector.NodeId);
			es.Activate(EventSet.WaitTypes.Any);

			ejector.Axis.Home(dirOutOfHome, speedToVelocity);

			var result = es.Wait(60000);
			if (!result)
			{
				throw new StepFailedException(stepDescription, "Timeout while homing " + ejector.NodeId.ToString());
			}

			if (es.EventsTriggered[0].EventId != (UInt16)AxisEvents.AxisHomed)
			{
				throw new StepFailedException(stepDescription, "receive event " + es.EventsTriggered[0].EventId.ToString() + " while homing " + ejector.NodeId.ToString());
			}
		}

		/// <summary>
		/// Sends one handler motion and waits up to 90 s for move complete. Extend, Retract, Load
		/// and Unload ignore distance. A direction not listed sends nothing and only waits.
		/// </summary>
		public static void MoveHandler(NodeContainer xAxis, String stepDescription, HandlerMotionDirections direction, Single distance)
		{
			EventSet es = new EventSet(new Event(xAxis.NodeId, ServiceTypes.HandlerMasterService, (Byte)HandlerMasterServiceEvents.HANDLER_MASTER_MOTION_DONE));
			es.Add(new Event(xAxis.NodeId, ServiceTypes.HandlerMasterService, (Byte)HandlerMasterServiceEvents.HANDLER_MASTER_ERROR_WITH_PAYLOAD));

			es.Activate(EventSet.WaitTypes.Any);

			switch (direction)
			{
				case HandlerMotionDirections.UP:
					Utils.CheckForApiError(xAxis.HandlerMasterSvc.MoveUp(distance), stepDescription, "moving the handler up");
				break;
				case HandlerMotionDirections.DOWN:
					Utils.CheckForApiError(xAxis.HandlerMasterSvc.MoveDown(distance), stepDescription, "moving the handler down");
				break;
				case HandlerMotionDirections.RIGHT:
					Utils.CheckForApiError(xAxis.HandlerMasterSvc.MoveRight(distance), stepDescription, "moving the handler right");
				break;
				case HandlerMotionDirections.LEFT:
					Utils.CheckForApiError(xAxis.HandlerMasterSvc.MoveLeft(distance), stepDescription, "moving the handler left");
				break;
				case HandlerMotionDirections.FORWARD:
					Utils.CheckForApiError(xAxis.HandlerMasterSvc.MoveForward(distance), stepDescription, "moving the handler forward");
				break;
				case HandlerMotionDirections.BACKWARD:
					Utils.CheckForApiError(xAxis.HandlerMasterSvc.MoveBackward(distance), stepDescription, "moving the handler backward");
				break;
				case HandlerMotionDirections.EXTEND:
					Utils.CheckForApiError(xAxis.HandlerMasterSvc.Extend(), stepDescription, "extending the gripper");
				break;
				case HandlerMotionDirections.RETRACT:
					Utils.CheckForApiError(xAxis.HandlerMasterSvc.Retract(), stepDescription, "retracting the gripper");
				break;
				case HandlerMotionDirections.LOAD:
					Utils.CheckForApiError(xAxis.HandlerMasterSvc.Load(), stepDescription, "loading a plate");
				break;
				case HandlerMotionDirections.UNLOAD:
					Utils.CheckForApiError(xAxis.HandlerMasterSvc.Unload(), stepDescription, "unloading a plate");
				break;
				case HandlerMotionDirections.EJECTOR_UP:
					Utils.CheckForApiError(xAxis.HandlerMasterSvc.MoveEjectorUp(distance), stepDescription, "moving the ejector up");
				break;
				case HandlerMotionDirections.EJECTOR_DOWN:
					Utils.CheckForApiError(xAxis.HandlerMasterSvc.MoveEjectorDown(distance), stepDescription, "moving the ejector down");
				break;
			}

			// The error and unexpected-event paths let the operator continue, so a failed move
			// does not stop the step unless the operator answers No.
			if (es.Wait(90000))
			{
				var res = es.EventsTriggered[0];
				if (res.EventId != (Byte)HandlerMasterServiceEvents.HANDLER_MASTER_MOTION_DONE)
				{
					if (res.EventId == (Byte)HandlerMasterServiceEvents.HANDLER_MASTER_ERROR_WITH_PAYLOAD)
					{
						var result = MessageBox.Show("Move failed with event HANDLER_MASTER_ERROR_WITH_PAYLOAD.  Do you want to continue?", "Handler - Calibrate Positions", MessageBoxButtons.YesNo);
						if (result == DialogResult.No)
						{
							throw new StepFailedException(stepDescription, "Handler move failed");
						}
					}
					else
					{
						var result = MessageBox.Show("An unexpected event occurred while waiting for the move to complete.  Do you want to continue?", "Handler - Calibrate Positions", MessageBoxButtons.YesNo);
						if (result == DialogResult.No)
						{
							throw new StepFailedException(stepDescription, "Handler Moving failed");
						}
					}
				}
			}
			else
			{
				var result = MessageBox.Show("Move timed out.  Do you want to continue?", "Handler - Calibrate Positions", MessageBoxButtons.YesNo);
				if (result == DialogResult.No)
				{
					throw new StepFailedException(stepDescription, "Handler move failed");
				}
			}
		}

		/// <summary>
		/// Asks the controller to store the current ejector position and waits 15 s. Only after the
		/// saved event is the configuration persisted with SaveConfig.
		/// </summary>
		public static void SaveEjectorPosition(NodeContainer xAxis, String stepDescription)
		{
			EventSet es = new EventSet(new Event(xAxis.NodeId, ServiceTypes.HandlerMasterService, (Byte)HandlerMasterServiceEvents.HANDLER_MASTER_LOCATION_SAVED));
			es.Add(new Event(xAxis.NodeId, ServiceTypes.HandlerMasterService, (Byte)HandlerMasterServiceEvents.HANDLER_MASTER_ERROR_WITH_PAYLOAD));

			es.Activate(EventSet.WaitTypes.Any);
			Utils.CheckForApiError(xAxis.HandlerMasterSvc.SaveEjectorPosition(), stepDescription, "saving the ejector position");

			if (es.Wait(15000))
			{
				var response = es.EventsTriggered[0];
				// Any other event is ignored silently, and no config save happens.
				if (response.EventId == (Byte)HandlerMasterServiceEvents.HANDLER_MASTER_LOCATION_SAVED)
				{
					Utils.CheckForApiError(xAxis.HandlerMasterSvc.SaveConfig(), stepDescription, "saving the configuration change");
					System.Windows.Forms.MessageBox.Show("Save successful", "Save Successful", System.Windows.Forms.MessageBoxButtons.OK);
				}
				else if (response.EventId == (Byte)HandlerMasterServiceEvents.HANDLER_MASTER_ERROR_WITH_PAYLOAD)
				{
					var result = MessageBox.Show("Saving TC Ejector position failed.  Do you want to continue?", "Handler - Calibrate Positions", MessageBoxButtons.YesNo);
					if (result == DialogResult.No)
					{
						throw new StepFailedException(stepDescription, "Saving TC ejector position failed");
					}
				}
			}
			else
			{
				var result = MessageBox.Show("Saving position timed out.  Do you want to continue?", "Handler - Calibrate Positions", MessageBoxButtons.YesNo);
				if (result == DialogResult.No)
				{
					throw new StepFailedException(stepDescription, "Handler saving position failed");
				}
			}
		}

		/// <summary>
		/// Stores the current handler position under the given calibrated slot. The location
		/// argument is not sent. The controller records where the handler is now.
		/// </summary>
		public static void SaveHandlerPosition(NodeContainer xAxis, String stepDescription, CalibratedPositions_e position, Single location)
		{
			EventSet es = new EventSet(new Event(xAxis.NodeId, ServiceTypes.HandlerMasterService, (Byte)HandlerMasterServiceEvents.HANDLER_MASTER_LOCATION_SAVED));
			es.Add(new Event(xAxis.NodeId, ServiceTypes.HandlerMasterService, (Byte)HandlerMasterServiceEvents.HANDLER_MASTER_ERROR_WITH_PAYLOAD));

			es.Activate(EventSet.WaitTypes.Any);

			Utils.CheckForApiError(xAxis.HandlerMasterSvc.SavePositionAs((Byte)position), stepDescription, "saving the handler position");

			if (es.Wait(15000))
			{
				var response = es.EventsTriggered[0];
				if (response.EventId == (Byte)HandlerMasterServiceEvents.HANDLER_MASTER_LOCATION_SAVED)
				{
#if OTHER_VERSION // written for another product's calibrated positions and config ids: not built
					// Saving the first tip also copies its TC Y coordinate into the leadscrew idle
					// Y position, so idle stays aligned with the first tip. This is done before
					// SaveConfig so both values persist together.
					if (position == CalibratedPositions_e.TCFirstTip)
					{	// set idle to make sure is matches first tip Y coordinate
						Response readResult = Utils.CheckForApiError(xAxis.HandlerMasterSvc.ConfigGet(HandlerMasterServiceConfigurationIds.LOCATION_TC_Y), stepDescription, "reading TC Y coordinate");
						Single TCYLocation = readResult.ParameterByNameAsDecimal("LOCATION_TC_Y");
						Utils.CheckForApiError(xAxis.HandlerMasterSvc.ConfigSet(HandlerMasterServiceConfigurationIds.LEADSCREW_IDLE_Y_POSITION, TCYLocation), stepDescription, "setting the idle Y coordinate");
					}

#endif
					Utils.CheckForApiError(xAxis.HandlerMasterSvc.SaveConfig(), stepDescription, "saving the configuration change");
					System.Windows.Forms.MessageBox.Show("Save successful", "Save Successful", System.Windows.Forms.MessageBoxButtons.OK);
				}
				else if (response.EventId == (Byte)HandlerMasterServiceEvents.HANDLER_MASTER_ERROR_WITH_PAYLOAD)
				{
					var result = MessageBox.Show("Saving position failed.  Do you want to continue?", "Handler - Calibrate Positions", MessageBoxButtons.YesNo);
					if (result == DialogResult.No)
					{
						throw new StepFailedException(stepDescription, "Handler saving position failed");
					}
				}
			}
			else
			{
				var result = MessageBox.Show("Saving position timed out.  Do you want to continue?", "Handler - Calibrate Positions", MessageBoxButtons.YesNo);
				if (result == DialogResult.No)
				{
					throw new StepFailedException(stepDescription, "Handler saving position failed");
				}
			}
		}

		/// <summary>
		/// Unloads and retracts first, so the GoTo travel happens with no plate held and the
		/// gripper pulled in. Each of those moves can itself stop the step.
		/// </summary>
		public static void GotoLocation(NodeContainer xAxis, String stepDescription, CalibratedPositions_e position)
		{
			// move plate and gripper out of the way
			MoveHandler(xAxis, stepDescription, HandlerMotionDirections.UNLOAD, 0.0f);
			MoveHandler(xAxis, stepDescription, HandlerMotionDirections.RETRACT, 0.0f);

			EventSet es = new EventSet(new Event(xAxis.NodeId, ServiceTypes.HandlerMasterService, (Byte)HandlerMasterServiceEvents.HANDLER_MASTER_MOTION_DONE));
			es.Add(new Event(xAxis.NodeId, ServiceTypes.HandlerMasterService, (Byte)HandlerMasterServiceEvents.HANDLER_MASTER_ERROR_WITH_PAYLOAD));

			es.Activate(EventSet.WaitTypes.Any);
			Utils.CheckForApiError(xAxis.HandlerMasterSvc.GoTo((Byte)position), stepDescription, "going to a nominal position");

			// GoTo gets 60 s, shorter than the 90 s used for single moves.
			if (es.Wait(60000))
			{
				var response = es.EventsTriggered[0];
				if (response.EventId != (Byte)HandlerMasterServiceEvents.HANDLER_MASTER_MOTION_DONE)
				{
					if (response.EventId == (Byte)HandlerMasterServiceEvents.HANDLER_MASTER_ERROR_WITH_PAYLOAD)
					{
						var result = MessageBox.Show("Going to position failed with event HANDLER_MASTER_ERROR_WITH_PAYLOAD.  Do you want to continue?", "Handler - Calibrate Positions", MessageBoxButtons.YesNo);
						if (result == DialogResult.No)
						{
							throw new StepFailedException(stepDescription, "Handler going to position failed");
						}
					}
					else
					{
						var result = MessageBox.Show("Going to position timed out waiting for event.  Do you want to continue?", "Handler - Calibrate Positions", MessageBoxButtons.YesNo);
						if (result == DialogResult.No)
						{
							throw new StepFailedException(stepDescription, "Handler going to position failed");
						}
					}
				}
			}
			else
			{
				var result = MessageBox.Show("Going to position timed out waiting for event.  Do you want to continue?", "Handler - Calibrate Positions", MessageBoxButtons.YesNo);
				if (result == DialogResult.No)
				{
					throw new StepFailedException(stepDescription, "Handler going to position failed");
				}
			}
		}

		/// <summary>
		/// Re-homes the ejector so the absolute microstep contact position is measured from a known
		/// origin, then moves there and requires position move complete within 60 s.
		/// </summary>
		public static void GotoEjectorContactLocation(NodeContainer xAxis, NodeContainer ejector, String stepDescription)
		{
			HomeEjector(xAxis, ejector, stepDescription);

			Byte dirOutOfHome = (Byte)Utils.CheckForApiError(xAxis.HandlerMasterSvc.AXIS_EJECTOR_DirectionOutOfFlag(), stepDescription,"getting TC ejector direction out of home").ParameterByNameAsDecimal("AXIS_EJECTOR_DirectionOutOfFlag");
			UInt32 contactPosition = (UInt32)Utils.CheckForApiError(xAxis.HandlerMasterSvc.EJECTION_ContactPositionMicroSteps(),stepDescription, "getting ejector microsteps to contact position").ParameterByNameAsDecimal("EJECTION_ContactPositionMicroSteps");

			var es = MotorUtils.AxisEventsSet(ejector.NodeId);
			es.Activate(EventSet.WaitTypes.Any);

			ejector.Axis.Position(dirOutOfHome, contactPosition);

			var result = es.Wait(60000);
			if (!result)
			{
				throw new StepFailedException(stepDescription, "Timeout while moving " + ejector.NodeId.ToString());
			}

			if (es.EventsTriggered[0].EventId != (UInt16)AxisEvents.AxisSettled)
			{
				throw new StepFailedException(stepDescription, "receive event " + es.EventsTriggered[0].EventId.ToString() + " while moving " + ejector.NodeId.ToString());
			}
		}

		/// <summary>
		/// Moves a plate between two calibrated slots in one controller command. It allows 180 s
		/// because the transfer covers several motions.
		/// </summary>
		public static void MovePlateStep(NodeContainer xAxis, String stepDescription, CalibratedPositions_e fromPosition, CalibratedPositions_e toPosition)
		{
			EventSet es = new EventSet(new Event(xAxis.NodeId, ServiceTypes.HandlerMasterService, (Byte)HandlerMasterServiceEvents.HANDLER_MASTER_MOTION_DONE));
			es.Add(new Event(xAxis.NodeId, ServiceTypes.HandlerMasterService, (Byte)HandlerMasterServiceEvents.HANDLER_MASTER_ERROR_WITH_PAYLOAD));

			es.Activate(EventSet.WaitTypes.Any);
			Byte from = (Byte)fromPosition;
			Byte to = (Byte)toPosition;
			// Enum names are used only for the error description passed to CheckForApiError.
			Utils.CheckForApiError(xAxis.HandlerMasterSvc.MovePlate(from, to), stepDescription, "moving a plate from " + Enum.GetName(typeof(CalibratedPositions_e), fromPosition) + " to " + Enum.GetName(typeof(CalibratedPositions_e), toPosition));
			if (es.Wait(180000))
			{
				var response = es.EventsTriggered[0];
				if (response.EventId != (Byte)HandlerMasterServiceEvents.HANDLER_MASTER_MOTION_DONE)
				{
					if (response.EventId == (Byte)HandlerMasterServiceEvents.HANDLER_MASTER_ERROR_WITH_PAYLOAD)
					{
						var result = MessageBox.Show("Moving plate failed with event HANDLER_MASTER_ERROR_WITH_PAYLOAD.  Do you want to continue?", "Handler - Calibrate Positions", MessageBoxButtons.YesNo);
						if (result == DialogResult.No)
						{
							throw new StepFailedException(stepDescription, "Handler move plate failed");
						}
					}
					else
					{
						var result = MessageBox.Show("Moving plate recevied an unexpected eventevent.  Do you want to continue?", "Handler - Calibrate Positions", MessageBoxButtons.YesNo);
						if (result == DialogResult.No)
						{
							throw new StepFailedException(stepDescription, "Handler move plate failed");
						}
					}
				}
			}
			else
			{
				var result = MessageBox.Show("Moving plate timed out waiting for event.  Do you want to continue?", "Handler - Calibrate Positions", MessageBoxButtons.YesNo);
				if (result == DialogResult.No)
				{
					throw new StepFailedException(stepDescription, "Handler move plate failed");
				}
			}
		}
#if OTHER_VERSION // written for another product's calibrated positions and config ids: not built
		/// <summary>
		/// Treats a position as calibrated when its stored config value is nonzero. A zero reading
		/// means unset.
		/// </summary>
		public static Boolean CalibrationLocationValid(NodeContainer xAxis, CalibratedPositions_e position)
		{
			Char[] splitChar = { '_' };
			AllConfigurationIds id;
			switch (position)
			{
				case CalibratedPositions_e.TCFirstTip:
					id = AllConfigurationIds.LOCATION_TIP_FIRST_TIP_POSITION;
					break;
				case CalibratedPositions_e.DeckFirstPC:
					id = AllConfigurationIds.LOCATION_DECK_FIRST_PLATE_CAROUSEL_SLOT_POSITION;
					break;
				case CalibratedPositions_e.TCHome:
					id = AllConfigurationIds.LOCATION_TC_HOME_Y_POSITION;
					break;
				case CalibratedPositions_e.DeckCover:
					id = AllConfigurationIds.LOCATION_DECK_COVER_SLOT_Y_POSITION;
					break;
				case CalibratedPositions_e.DeckHome:
					id = AllConfigurationIds.LOCATION_DECK_HOME_SLOT_Y_POSITION;
					break;
				case CalibratedPositions_e.TCTakeoffArmSlot:
					id = AllConfigurationIds.LOCATION_DECK_TAKEOFF_ARM_SLOT_Y_POSITION;
					break;
				case CalibratedPositions_e.TCStagingAreaSlot:
					id = AllConfigurationIds.LOCATION_DECK_STAGING_AREA_SLOT_Y_POSITION;
					break;
				case CalibratedPositions_e.TCBiopsySlot:
					id = AllConfigurationIds.LOCATION_DECK_BIOPSY_SLOT_Y_POSITION;
					break;
				// Unmapped positions fall through to NUMBER_OF_CONFIGURATION_SERVICE_IDS, whose
				// name and id are then queried like the others.
				default:
					id = AllConfigurationIds.NUMBER_OF_CONFIGURATION_SERVICE_IDS;
					break;

			}
			// The parameter name is the id name with its first underscore-delimited prefix
			// removed, for example LOCATION_TC_HOME_Y_POSITION becomes TC_HOME_Y_POSITION.
			var keyString = id.ToString().Split(splitChar, 2);

			// Only the low byte of the configuration id is sent to the handler master.
			Response r = xAxis.HandlerMasterSvc.ConfigGet((Byte)((Int32)id & 0xFF));
			UInt32 location = (UInt32)r.ParameterByNameAsDecimal(keyString[1]);
			if (location == 0)
				return false;
			return true;
		}
#endif
	}
}
