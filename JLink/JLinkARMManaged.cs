/*
 * Defines integer error codes under the JLink namespace and a cdecl string callback type that
 * native code can call.
 */
using System.Runtime.InteropServices;

namespace JLink
{
    public enum GlobalErrorCodes
    {
        /// <summary>
        /// Zero means success; JLINK_ERR_NONE is an alias with the same value, so both names
        /// compare equal.
        /// </summary>
        NoError = 0x000,
        JLINK_ERR_NONE = NoError,
        /// <summary>
        /// Failure codes are negative and count down from -0x100, so CpuInLowPowerMode is -(0x100 +
        /// 18) = -274.
        /// </summary>
        EmuNoConnection = -(0x100 + 0),
        EmuCommError = -(0x100 + 1),
        DllNotOpen = -(0x100 + 2),
        VccFailure = -(0x100 + 3),
        InvalidHandle = -(0x100 + 4),
        NoCpuFound = -(0x100 + 5),
        EmuFeatureNotSupported = -(0x100 + 6),
        EmuNoMemory = -(0x100 + 7),
        TifStatusError = -(0x100 + 8),
        FlashProgCompareFailed = -(0x100 + 9),
        FlashProgProgramFailed = -(0x100 + 10),
        FlashProgVerifyFailed = -(0x100 + 11),
        OpenFileFailed = -(0x100 + 12),
        UnknownFileFormat = -(0x100 + 13),
        WriteTargetMemoryFailed = -(0x100 + 14),
        DeviceFeatureNotSupported = -(0x100 + 15),
        WrongUserConfig = -(0x100 + 16),
        NoTargetDeviceSelected = -(0x100 + 17),
        CpuInLowPowerMode = -(0x100 + 18)
    }
}

namespace JLinkArmManaged
{
    /// <summary>
    /// Cdecl makes the function pointer built from this delegate match an unmanaged caller that
    /// uses the C calling convention.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
    public delegate void LogCallback(string message);
}
