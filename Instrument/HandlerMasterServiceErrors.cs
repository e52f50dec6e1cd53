/*
 * Holds only MAX_ENUM_ID, set to zero, so no error values are defined.
 */
namespace Instrument {
public enum HandlerMasterServiceErrors {
  MAX_ENUM_ID = 0
}

}
