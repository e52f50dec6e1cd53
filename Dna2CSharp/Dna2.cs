/// <summary>
/// Holds process-wide constants that are fetched from native code once, when the class is first
/// initialized, so their values come from the loaded native library rather than managed literals.
/// SetParameterValue passes parameterValue's handle, the type cast to int and a double to native
/// code. It wraps the returned pointer in a ParameterValue with false, unlike the true used for
/// DGOilTrimming's Responses, and rethrows any pending native error.
/// </summary>
public class Dna2 {
  public static readonly int MAX_PACKET_NUMBER = Dna2PINVOKE.MAX_PACKET_NUMBER_get();
  public static readonly int ALL_VALUES = Dna2PINVOKE.ALL_VALUES_get();
  public static readonly int IGNORE_BYTE = Dna2PINVOKE.IGNORE_BYTE_get();
  public static readonly int DNA2_MAX_CAN_MESSAGE_TYPE_ID = Dna2PINVOKE.DNA2_MAX_CAN_MESSAGE_TYPE_ID_get();
  public static readonly int EMC_TIMEOUT_EXT_SECS = Dna2PINVOKE.EMC_TIMEOUT_EXT_SECS_get();
  public static readonly int EMC_TIMEOUT_EXT_MIN = Dna2PINVOKE.EMC_TIMEOUT_EXT_MIN_get();
  public static readonly int MAX_NUM_DEFERRED_MESSAGES = Dna2PINVOKE.MAX_NUM_DEFERRED_MESSAGES_get();
  public static readonly int ID_CONFIG_GET = Dna2PINVOKE.ID_CONFIG_GET_get();
  public static readonly int ID_CONFIG_SET = Dna2PINVOKE.ID_CONFIG_SET_get();
  public static readonly int BULK_ERROR_INCORRECT_DATA_SIZE_RETURNED = Dna2PINVOKE.BULK_ERROR_INCORRECT_DATA_SIZE_RETURNED_get();
  public static readonly int BULK_ERROR_TYPE_NOT_SUPPORTED_BY_NODE = Dna2PINVOKE.BULK_ERROR_TYPE_NOT_SUPPORTED_BY_NODE_get();
  public static readonly int SERVICE_NOT_AVAILABLE = Dna2PINVOKE.SERVICE_NOT_AVAILABLE_get();
  public static ParameterValue SetParameterValue(ParameterValue parameterValue, CommandsParameterTypes type, double value) {
    ParameterValue ret = new ParameterValue(Dna2PINVOKE.SetParameterValue(ParameterValue.getCPtr(parameterValue), (int)type, value), false);
    if (Dna2PINVOKE.SWIGPendingException.Pending) throw Dna2PINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
