/*
 * Hotel slot states numbered 0 through 6, with MAX_ENUM_ID marking the top.
 */
namespace Instrument {
public enum HotelSlotStatus_e {
  SLOT_STATE_UNKNOWN = 0,
  SLOT_STATE_EMPTY = 1,
  SLOT_STATE_HAS_PLATE = 2,
  SLOT_STATE_BACKWARDS_PLATE = 3,
  SLOT_STATE_RESERVED = 4,
  SLOT_STATE_ERROR = 5,
  SLOT_STATE_NOT_INITALIZED = 6,
  /// <summary>
  /// An alias of the last state, 6, not a separate state.
  /// </summary>
  MAX_ENUM_ID = SLOT_STATE_NOT_INITALIZED
}

}
