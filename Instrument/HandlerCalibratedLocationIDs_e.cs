/*
 * Numbers the handler's calibrated positions: fixed stations first, then the entry and exit hotel
 * slots.
 */
namespace Instrument {
public enum HandlerCalibratedLocationIDs_e {
  HandlerLocationUnknown = 0,
  HandlerLocationIdle = 1,
  HandlerLocationDG = 2,
  HandlerLocationDR = 3,
  HandlerLocationTC = 4,
  HandlerLocationRFID = 5,
  HandlerLocationEntryHotelSlot1 = 6,
  HandlerLocationEntryHotelSlot2 = 7,
  HandlerLocationEntryHotelSlot3 = 8,
  HandlerLocationEntryHotelSlot4 = 9,
  HandlerLocationEntryHotelSlot5 = 10,
  /// <summary>
  /// Values 11 and 12 are unused, so exit slot n is n+12 while entry slot n is n+5, e.g. exit slot
  /// 1 is 13.
  /// </summary>
  HandlerLocationExitHotelSlot1 = 13,
  HandlerLocationExitHotelSlot2 = 14,
  HandlerLocationExitHotelSlot3 = 15,
  HandlerLocationExitHotelSlot4 = 16,
  HandlerLocationExitHotelSlot5 = 17
}

}
