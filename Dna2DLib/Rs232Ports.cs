namespace Dna2DLib
{
    /// <summary>
    /// Serial ports a lab instrument may sit on. COMAuto lets Rs232.Select take the only port the device is found
    /// on; any other member is looked for by name in the port descriptions (e.g. "USB Serial Port (COM1)").
    /// </summary>
    public enum Rs232Ports
    {
        COMAuto,
        Undefined,
        COM1,
        Com2,
        Port_COM7,
        PORT_1,
        Rs232Port1,
        ONBOARD_COM2,
        UsbSerial,
        T5,
    }
}
