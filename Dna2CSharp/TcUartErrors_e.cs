/// <summary>
/// UART error codes: NoError is 0, and the others follow as 1, 2 and 3.
/// </summary>
public enum TcUartErrors_e
{
    NoError = 0,
    MessageSentInterruptNotReceived,
    CommTimeout,
    MessageNotSent
}
