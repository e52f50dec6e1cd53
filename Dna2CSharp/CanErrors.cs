/// <summary>
/// Zero is success and every error is negative; general errors run from -1 to -15, and CAN frame
/// errors start at -101.
/// </summary>
public enum CanErrors
{
KM_OK = 0, // No error, the function access succeed
KM_UNABLE_TO_LOAD_LIBRARY = -1, // Unable to load library
KM_UNABLE_TO_LOAD_DRIVER = -2, // Unable to load USB driver
KM_UNABLE_TO_LOAD_FUNCTION = -3, // Unable to load driver function
KM_INCOMPATIBLE_LIBRARY = -4, // Library incompatibility
KM_INCOMPATIBLE_DEVICE = -5, // Driver is not compatible with the device
KM_COMMUNICATION_ERROR = -6, // Communication error with the driver
KM_UNABLE_TO_OPEN = -7, // Unable to connect to the device
KM_UNABLE_TO_CLOSE = -8, // Unable to disconnect from device
KM_INVALID_HANDLE = -9, // Invalid handle value (not open)
KM_CONFIG_ERROR = -10, // Invalid current configuration for intended operation
KM_PARAM_ERROR = -11, // wrong parameters
KM_FUNCTION_NOT_AVAILABLE = -12, // Function not available for device
KM_FEATURE_NOT_ACQUIRED = -13, // The communication interface must first be locked
KM_NOT_DISABLED = -14, // Function could not be executed while being turned on
KM_NOT_ENABLED = -15, // Function could not be executed while being turned off
/// <summary>
/// A read returning this code only means no frame is waiting.
/// </summary>
KM_CAN_READ_EMPTY = -101, // Input queue is empty (no CAN data to read)
KM_CAN_SEND_TIMEOUT = -102, // Time-out when sending a CAN frame
KM_CAN_SEND_FAIL = -103, // Failure to send the CAN frame
KM_CAN_ASYNC_EMPTY = -104, // There are no asynchronous frames pending
KM_CAN_ASYNC_MAX_REACHED = -105, // There are too many pending asynchronous frames
KM_CAN_ASYNC_PENDING = -106, // Please wait for the current asynchronous CAN response frame
KM_CAN_ASYNC_TIMEOUT = -107, // Time-out when wainting for asynchronous CAN response frame
KM_CAN_AUTO_BITRATE_FAIL = -108, // Failure to detect the communication bitrate of the target device
}
