/*
 * Defines the control surface of an instrument connection: four Connect overloads plus
 * ConnectDefault, each returning a success flag, then commands for info, calibration, plates,
 * volume reservation, doors, priority and standby. The type is disposable and also has a separate
 * DisposeInstrument command. GetCalInfo and GetSlotStatus return nothing, so any data they produce
 * must reach the caller some other way, such as the callbacks set through SetCallbackLog and
 * SetCallBackStatus.
 */
namespace Instrument {
using System;

public interface IInstrumentAPI : IDisposable {
  bool                        Connect                ();
  bool                        Connect                (string comport);
  bool                        Connect                (string comport, ushort portnum);
  bool                        Connect                (string comport, ushort portnum, bool checkdataConnection);
  bool                        ConnectDefault         ();
  /// <summary>
  /// Takes the caller's InstrumentInfo object and returns void, so any result is written into that
  /// object.
  /// </summary>
  void                        GetInstrumentInfo      (InstrumentInfo info);
  string                      GetInstrumentVersion   ();
  void                        SetCalInfo             (VectorByte calinfo);
  void                        GetCalInfo             ();
  void                        SetCallbackLog         (LogCallback cb);
  void                        SetCallBackStatus      (IStatusCallback cb);
  void                        AddPlate               (PlateInfo plate);
  void                        AbortPlate             (Slots slot);
  void                        DisposeInstrument      ();
  void                        NewPlate               ();
  void                        CancelNewPlate         (Slots slot);
  /// <summary>
  /// Reservations are tied to a Slots value, while UnreserveVolumes takes no slot argument.
  /// </summary>
  void                        ReserveVolumes         (int EGChips, int ProbeChips, int EGWells, int ProbeWells, Slots slot);
  void                        UnreserveVolumes       ();
  void                        EntryDoorControl       (DoorControl state);
  void                        ExitDoorControl        (DoorControl state);
  void                        SetPriority            (VectorInt priorityList);
  void                        GetSlotStatus          ();
  void                        GoToStandby            ();
}

}
