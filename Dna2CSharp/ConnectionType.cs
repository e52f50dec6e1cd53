/// <summary>
/// Four connection kinds carry explicit values 0 to 3.
/// </summary>
public enum ConnectionType
{
Uart = 0,
Can = 1,
TpcIp = 2,
Komodo = 3,
}
