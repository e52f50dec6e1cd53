/// <summary>
/// Five status codes are numbered 0 to 4, with OK as 0; there is no MAX_ENUM_ID member.
/// </summary>
public enum CommunicationStatus
{
OK,
ParameterOutOfRange,
InterfaceErrorWriting,
InterfaceError,
Timeout,
}
