/*
 * Publishes native constants (sizes, counts, error-code bounds and config identifiers) as static
 * readonly ints. Each value is read once through its dna2InstrumentPINVOKE getter when the class
 * is first initialized, so the C# code holds no literal values of its own.
 */
namespace Instrument {
public class dna2Instrument {
  public static readonly int PLATE_UID_SIZE = dna2InstrumentPINVOKE.PLATE_UID_SIZE_get();
  public static readonly int CHIPS_PER_PLATE = dna2InstrumentPINVOKE.CHIPS_PER_PLATE_get();
  public static readonly int WELLS_PER_PLATE = dna2InstrumentPINVOKE.WELLS_PER_PLATE_get();
  public static readonly int MAX_COLOR_CAL_INFO_SIZE = dna2InstrumentPINVOKE.MAX_COLOR_CAL_INFO_SIZE_get();
  public static readonly int MAX_COLOR_CAL_CHUNK_SIZE = dna2InstrumentPINVOKE.MAX_COLOR_CAL_CHUNK_SIZE_get();
  public static readonly int HANDLER_ERROR_CODES_START = dna2InstrumentPINVOKE.HANDLER_ERROR_CODES_START_get();
  public static readonly int SW_ERROR_CODE_ADDITIONS_START_VALUE = dna2InstrumentPINVOKE.SW_ERROR_CODE_ADDITIONS_START_VALUE_get();
  public static readonly int LAST_INSTRUMENT_ERROR_CODE_VALUE = dna2InstrumentPINVOKE.LAST_INSTRUMENT_ERROR_CODE_VALUE_get();
  public static readonly int ID_CONFIG_GET = dna2InstrumentPINVOKE.ID_CONFIG_GET_get();
  public static readonly int ID_CONFIG_SET = dna2InstrumentPINVOKE.ID_CONFIG_SET_get();
}

}
