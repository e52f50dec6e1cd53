/*
 * Event identifiers numbered from zero in declaration order, ErrorWithPayload at 0 through
 * StageRecoveredZAxisError at 9.
 */
namespace Instrument {
public enum HandlerMasterServiceEvents {
  ErrorWithPayload = 0,
  HomeAllComplete,
  LocationSaved,
  LogAxisEventWithPayload,
  MotionDone,
  SimpleMotionDone,
  StageRecoveredEjectorAxisError,
  StageRecoveredXAxisError,
  StageRecoveredYAxisError,
  StageRecoveredZAxisError
}

}
