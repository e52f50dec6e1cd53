public enum BottleSwitching_ErrorCodes_e
{
// The following three error codes are used in the error reporting strutures
// of the bottle cassette axis and in the RFIDconfigStatus structure of the
// Bfc board. For now these are the only possible error codes for the bottle
// cassette axis. The implementation in the Bfc board itself is not complete.
ErrorCodeRotatorLostComs = 0,
ErrorCodeRotatorTimeOut = 1,
ErrorCodeBottleRemovedWhileInUse = 2,

/// <summary>
/// Implicit values continue from 2, so RfidWriteTimedOut is 3 and each later code is one more.
/// </summary>
ErrorCodeRfidWriteTimedOut,
ErrorCodeRfidErrorSignalReceived,
ErrorCodeRfidWriteFailed, // in BFC
ErrorCodeRfidReadFailed, // in BFC and Host
ErrorCodeDGWasteOverTimeReleased, // Waste has ben opened too long. 
ErrorCodeDRWasteOverTimeReleased, // DR Waste has ben opened too long. 
ErrorCodeWasteOverflow, 		// WasteOverflow Tank is Full
ErrorCodeWasteInErrorState,
ErrorCodeDRCoilWasteOverTimeReleased, // Waste has ben opened too long.
/// <summary>
/// MAX_ENUM_ID equals the last code, value 11.
/// </summary>
MAX_ENUM_ID = ErrorCodeDRCoilWasteOverTimeReleased,
}
