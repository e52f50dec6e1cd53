/*
 * Status codes for instrument communication; OK is zero and the rest count upward from one.
 */
namespace Instrument {
public enum CommunicationStatus {
  OK = 0,
  ParameterOutOfRange,
  InterfaceErrorWriting,
  InterfaceError,
  Timeout,
  MessageNotHandled,
  MessageNotSupported,
  MessageWrongResponseType
}

}
