/// <summary>
/// Values after 3 are implicit, so CORRUPT_RO_SECTION is 4 and each later code is one more;
/// inserting a member renumbers everything after it.
/// </summary>
public enum BFC_RFID_ErrorCodes_e
{
// Error code definitions for bottle and fan controller RFID
RFID_ERROR_BAD_TAG_TYPE = 0, // expected Felica got something else
RFID_ERROR_CORRUPT_TAG = 1,
RFID_ERROR_BUS_ERROR = 2, // module reported bus error
RFID_ERROR_TIMEOUT = 3,
RFID_ERROR_CORRUPT_RO_SECTION, // CRC Error
RFID_ERROR_CORRUPT_RW_SECTION, // CRC Error
RFID_ERROR_MODULE_IS_HUNG, // Fan and RFID module went down during boot
RFID_ERROR_TAG_CHANGED_BEFORE_WRITE, // plate changed while trying to write to the plate
RFID_ERROR_WRITE_DATA_FAILED, // Module was unable to write the given data to the tag.
RFID_ERROR_WRITE_DATA_BUFFER_CORRUPT, // requested write was too big for our buffers
RFID_ERROR_MODULE_BUS_DOWN, // bus was down during boot.
RFID_ERROR_RESETTING_MODULE_POWER, // In the progress of resetting module power
RFID_ERROR_RESETTING_I2C_PERIPHERAL, // In the progress of resetting I2C peripheral
RFID_ERROR_MODULE_FAULT, // Module fault from the hardware.
RFID_ERROR_TAG_ERROR_RFID_MODULE_RETURNED_ERROR, // generic error, look at rcc for error returned from module.
RFID_ERROR_TAG_ERROR_UUID_SIZE_TOO_BIG, // MFC module was given a UUID that was too big.
RFID_ERROR_TAG_ERROR_RFID_MODULE_COMMAND_CORRUPT, //CRC failure
RFID_ERROR_TAG_ERROR_RFID_MODULE_TIMED_OUT, // timeout
RFID_ERROR_TAG_ERROR_RFID_COMMAND_TOO_LONG, // outgoing command was too long.
RFID_ERROR_MODULE_IS_HALTED, // Module is halted 
RFID_ERROR_UNKNOWN_ERROR, // Unknown error
/// <summary>
/// MAX_ENUM_ID equals UNKNOWN_ERROR, so it is the last code and not a count.
/// </summary>
MAX_ENUM_ID = RFID_ERROR_UNKNOWN_ERROR,
}
