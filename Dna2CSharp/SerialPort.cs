/// <summary>
/// Four transport kinds take implicit values 0 to 3, with no MAX_ENUM_ID.
/// </summary>
public enum SerialPort
{
    Uart,
    Can,
    TpcIp,
    Komodo
}
