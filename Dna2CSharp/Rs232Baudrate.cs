/// <summary>
/// Each member's value is the rate itself, so casting to int yields bits per second, for example
/// 115200. No member is 0.
/// </summary>
public enum Rs232Baudrate
{
    BaudRate9600 = 9600,
    BaudRate14400 = 14400,
    BaudRate19200 = 19200,
    BaudRate28800 = 28800,
    BaudRate38400 = 38400,
    BaudRate57600 = 57600,
    BaudRate115200 = 115200,
    BaudRate230400 = 230400,
    BaudRate460800 = 460800,
    BaudRate921600 = 921600
}
