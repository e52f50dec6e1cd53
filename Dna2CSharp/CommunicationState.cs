/// <summary>
/// Six link states are numbered 0 to 5 by position, and MAX_ENUM_ID repeats 5.
/// </summary>
public enum CommunicationState
{
CommunicationNotEstablished,
CommunicationEstablished,
CommunicationLinkError,
CommunicationTimedout,
CommunicationBroken,
CommunicationSuspended,
MAX_ENUM_ID = CommunicationSuspended,
}
