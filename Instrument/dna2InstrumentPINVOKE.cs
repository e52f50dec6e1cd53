// Generated, not hand-written: one forwarder per dna2InstrumentPINVOKE member that Instrument's proxies
// call, produced by a one-off script from those call sites (signatures from the argument and return
// types at each call). Only this output is kept. In the SWIG build each member is a DllImport into
// the native dna2Instrument library; here each forwards to that library's managed stand-in in
// stubs/dna2Instrument (namespace Dna2InstrumentNative).
namespace Instrument {

using System;
using System.Runtime.InteropServices;
using Dna2InstrumentNative;

/// <summary>
/// Every member is a static one-line forwarder, and the class has no fields, so it keeps no state
/// of its own. Whatever a call reads or changes is reached through the helper it calls. Most
/// members take the proxy's own handle, swigCPtr, as the first argument. Those that create
/// something or read a constant take none: the constant getters, the new_ members, the two
/// InstrumentFactory calls and VectorWell_Repeat. With default access, the class is visible only
/// inside this assembly.
/// </summary>
class dna2InstrumentPINVOKE {

  /// <summary>
  /// Errors the native side reports for bad arguments; the proxies check and rethrow them after each
  /// call that can raise one.
  /// </summary>
  public class SWIGPendingException {
    /// <summary>
    /// Read fresh from Dna2InstrumentNative.Pending.IsSet on each access. The vector proxies read
    /// it immediately after getitem, getitemcopy and the record Add calls. They do not read it
    /// after size, Clear, or the int and enum Add calls.
    /// </summary>
    public static bool Pending {
      get { return Dna2InstrumentNative.Pending.IsSet; }
    }

    /// <summary>
    /// Returns the exception instead of throwing it. Each caller writes throw around the call, so
    /// the exception is raised from inside the proxy method that detected it.
    /// </summary>
    public static Exception Retrieve() {
      return Dna2InstrumentNative.Pending.Retrieve();
    }
  }

  /// <summary>
  /// Nested record members go through Structs.GetMember with two strings, the field name and the
  /// nested type name, and return a raw IntPtr for the proxy to wrap. D1, D2, W1 and W2 name
  /// BulkDataBottleTagDR, while E1, E2, P1 and P2 name BulkDataBottleTagP. Moving a field between
  /// the two groups therefore means changing that second string as well.
  /// </summary>
  public static IntPtr BottleTags_D1_get(HandleRef swigCPtr) { return Structs.GetMember(swigCPtr, "D1", "BulkDataBottleTagDR"); }
  /// <summary>
  /// Unlike the getter, SetMember receives no type name, only the field name and the handle of the
  /// new value.
  /// </summary>
  public static void BottleTags_D1_set(HandleRef swigCPtr, HandleRef value) { Structs.SetMember(swigCPtr, "D1", value); }
  public static IntPtr BottleTags_D2_get(HandleRef swigCPtr) { return Structs.GetMember(swigCPtr, "D2", "BulkDataBottleTagDR"); }
  public static void BottleTags_D2_set(HandleRef swigCPtr, HandleRef value) { Structs.SetMember(swigCPtr, "D2", value); }
  public static IntPtr BottleTags_E1_get(HandleRef swigCPtr) { return Structs.GetMember(swigCPtr, "E1", "BulkDataBottleTagP"); }
  public static void BottleTags_E1_set(HandleRef swigCPtr, HandleRef value) { Structs.SetMember(swigCPtr, "E1", value); }
  public static IntPtr BottleTags_E2_get(HandleRef swigCPtr) { return Structs.GetMember(swigCPtr, "E2", "BulkDataBottleTagP"); }
  public static void BottleTags_E2_set(HandleRef swigCPtr, HandleRef value) { Structs.SetMember(swigCPtr, "E2", value); }
  /// <summary>
  /// Each flag is read with Structs.Get&lt;bool&gt; and written with Structs.Set. The field string
  /// is exactly the part of the forwarder name between BottleTags_ and _get or _set. The string is
  /// the only link, so the compiler cannot catch a mismatch. InError flags exist only for D1, D2,
  /// P1 and P2; E1, E2, W1 and W2 have Present, Misplaced and TagDataError forwarders but no
  /// InError one.
  /// </summary>
  public static bool BottleTags_IsD1InError_get(HandleRef swigCPtr) { return Structs.Get<bool>(swigCPtr, "IsD1InError"); }
  public static void BottleTags_IsD1InError_set(HandleRef swigCPtr, bool value) { Structs.Set(swigCPtr, "IsD1InError", value); }
  public static bool BottleTags_IsD1Misplaced_get(HandleRef swigCPtr) { return Structs.Get<bool>(swigCPtr, "IsD1Misplaced"); }
  public static void BottleTags_IsD1Misplaced_set(HandleRef swigCPtr, bool value) { Structs.Set(swigCPtr, "IsD1Misplaced", value); }
  public static bool BottleTags_IsD1Present_get(HandleRef swigCPtr) { return Structs.Get<bool>(swigCPtr, "IsD1Present"); }
  public static void BottleTags_IsD1Present_set(HandleRef swigCPtr, bool value) { Structs.Set(swigCPtr, "IsD1Present", value); }
  public static bool BottleTags_IsD1TagDataError_get(HandleRef swigCPtr) { return Structs.Get<bool>(swigCPtr, "IsD1TagDataError"); }
  public static void BottleTags_IsD1TagDataError_set(HandleRef swigCPtr, bool value) { Structs.Set(swigCPtr, "IsD1TagDataError", value); }
  public static bool BottleTags_IsD2InError_get(HandleRef swigCPtr) { return Structs.Get<bool>(swigCPtr, "IsD2InError"); }
  public static void BottleTags_IsD2InError_set(HandleRef swigCPtr, bool value) { Structs.Set(swigCPtr, "IsD2InError", value); }
  public static bool BottleTags_IsD2Misplaced_get(HandleRef swigCPtr) { return Structs.Get<bool>(swigCPtr, "IsD2Misplaced"); }
  public static void BottleTags_IsD2Misplaced_set(HandleRef swigCPtr, bool value) { Structs.Set(swigCPtr, "IsD2Misplaced", value); }
  public static bool BottleTags_IsD2Present_get(HandleRef swigCPtr) { return Structs.Get<bool>(swigCPtr, "IsD2Present"); }
  public static void BottleTags_IsD2Present_set(HandleRef swigCPtr, bool value) { Structs.Set(swigCPtr, "IsD2Present", value); }
  public static bool BottleTags_IsD2TagDataError_get(HandleRef swigCPtr) { return Structs.Get<bool>(swigCPtr, "IsD2TagDataError"); }
  public static void BottleTags_IsD2TagDataError_set(HandleRef swigCPtr, bool value) { Structs.Set(swigCPtr, "IsD2TagDataError", value); }
  public static bool BottleTags_IsE1Misplaced_get(HandleRef swigCPtr) { return Structs.Get<bool>(swigCPtr, "IsE1Misplaced"); }
  public static void BottleTags_IsE1Misplaced_set(HandleRef swigCPtr, bool value) { Structs.Set(swigCPtr, "IsE1Misplaced", value); }
  public static bool BottleTags_IsE1Present_get(HandleRef swigCPtr) { return Structs.Get<bool>(swigCPtr, "IsE1Present"); }
  public static void BottleTags_IsE1Present_set(HandleRef swigCPtr, bool value) { Structs.Set(swigCPtr, "IsE1Present", value); }
  public static bool BottleTags_IsE1TagDataError_get(HandleRef swigCPtr) { return Structs.Get<bool>(swigCPtr, "IsE1TagDataError"); }
  public static void BottleTags_IsE1TagDataError_set(HandleRef swigCPtr, bool value) { Structs.Set(swigCPtr, "IsE1TagDataError", value); }
  public static bool BottleTags_IsE2Misplaced_get(HandleRef swigCPtr) { return Structs.Get<bool>(swigCPtr, "IsE2Misplaced"); }
  public static void BottleTags_IsE2Misplaced_set(HandleRef swigCPtr, bool value) { Structs.Set(swigCPtr, "IsE2Misplaced", value); }
  public static bool BottleTags_IsE2Present_get(HandleRef swigCPtr) { return Structs.Get<bool>(swigCPtr, "IsE2Present"); }
  public static void BottleTags_IsE2Present_set(HandleRef swigCPtr, bool value) { Structs.Set(swigCPtr, "IsE2Present", value); }
  public static bool BottleTags_IsE2TagDataError_get(HandleRef swigCPtr) { return Structs.Get<bool>(swigCPtr, "IsE2TagDataError"); }
  public static void BottleTags_IsE2TagDataError_set(HandleRef swigCPtr, bool value) { Structs.Set(swigCPtr, "IsE2TagDataError", value); }
  public static bool BottleTags_IsP1InError_get(HandleRef swigCPtr) { return Structs.Get<bool>(swigCPtr, "IsP1InError"); }
  public static void BottleTags_IsP1InError_set(HandleRef swigCPtr, bool value) { Structs.Set(swigCPtr, "IsP1InError", value); }
  public static bool BottleTags_IsP1Misplaced_get(HandleRef swigCPtr) { return Structs.Get<bool>(swigCPtr, "IsP1Misplaced"); }
  public static void BottleTags_IsP1Misplaced_set(HandleRef swigCPtr, bool value) { Structs.Set(swigCPtr, "IsP1Misplaced", value); }
  public static bool BottleTags_IsP1Present_get(HandleRef swigCPtr) { return Structs.Get<bool>(swigCPtr, "IsP1Present"); }
  public static void BottleTags_IsP1Present_set(HandleRef swigCPtr, bool value) { Structs.Set(swigCPtr, "IsP1Present", value); }
  public static bool BottleTags_IsP1TagDataError_get(HandleRef swigCPtr) { return Structs.Get<bool>(swigCPtr, "IsP1TagDataError"); }
  public static void BottleTags_IsP1TagDataError_set(HandleRef swigCPtr, bool value) { Structs.Set(swigCPtr, "IsP1TagDataError", value); }
  public static bool BottleTags_IsP2InError_get(HandleRef swigCPtr) { return Structs.Get<bool>(swigCPtr, "IsP2InError"); }
  public static void BottleTags_IsP2InError_set(HandleRef swigCPtr, bool value) { Structs.Set(swigCPtr, "IsP2InError", value); }
  public static bool BottleTags_IsP2Misplaced_get(HandleRef swigCPtr) { return Structs.Get<bool>(swigCPtr, "IsP2Misplaced"); }
  public static void BottleTags_IsP2Misplaced_set(HandleRef swigCPtr, bool value) { Structs.Set(swigCPtr, "IsP2Misplaced", value); }
  public static bool BottleTags_IsP2Present_get(HandleRef swigCPtr) { return Structs.Get<bool>(swigCPtr, "IsP2Present"); }
  public static void BottleTags_IsP2Present_set(HandleRef swigCPtr, bool value) { Structs.Set(swigCPtr, "IsP2Present", value); }
  public static bool BottleTags_IsP2TagDataError_get(HandleRef swigCPtr) { return Structs.Get<bool>(swigCPtr, "IsP2TagDataError"); }
  public static void BottleTags_IsP2TagDataError_set(HandleRef swigCPtr, bool value) { Structs.Set(swigCPtr, "IsP2TagDataError", value); }
  public static bool BottleTags_IsW1Misplaced_get(HandleRef swigCPtr) { return Structs.Get<bool>(swigCPtr, "IsW1Misplaced"); }
  public static void BottleTags_IsW1Misplaced_set(HandleRef swigCPtr, bool value) { Structs.Set(swigCPtr, "IsW1Misplaced", value); }
  public static bool BottleTags_IsW1Present_get(HandleRef swigCPtr) { return Structs.Get<bool>(swigCPtr, "IsW1Present"); }
  public static void BottleTags_IsW1Present_set(HandleRef swigCPtr, bool value) { Structs.Set(swigCPtr, "IsW1Present", value); }
  public static bool BottleTags_IsW1TagDataError_get(HandleRef swigCPtr) { return Structs.Get<bool>(swigCPtr, "IsW1TagDataError"); }
  public static void BottleTags_IsW1TagDataError_set(HandleRef swigCPtr, bool value) { Structs.Set(swigCPtr, "IsW1TagDataError", value); }
  public static bool BottleTags_IsW2Misplaced_get(HandleRef swigCPtr) { return Structs.Get<bool>(swigCPtr, "IsW2Misplaced"); }
  public static void BottleTags_IsW2Misplaced_set(HandleRef swigCPtr, bool value) { Structs.Set(swigCPtr, "IsW2Misplaced", value); }
  public static bool BottleTags_IsW2Present_get(HandleRef swigCPtr) { return Structs.Get<bool>(swigCPtr, "IsW2Present"); }
  public static void BottleTags_IsW2Present_set(HandleRef swigCPtr, bool value) { Structs.Set(swigCPtr, "IsW2Present", value); }
  public static bool BottleTags_IsW2TagDataError_get(HandleRef swigCPtr) { return Structs.Get<bool>(swigCPtr, "IsW2TagDataError"); }
  public static void BottleTags_IsW2TagDataError_set(HandleRef swigCPtr, bool value) { Structs.Set(swigCPtr, "IsW2TagDataError", value); }
  public static IntPtr BottleTags_P1_get(HandleRef swigCPtr) { return Structs.GetMember(swigCPtr, "P1", "BulkDataBottleTagP"); }
  public static void BottleTags_P1_set(HandleRef swigCPtr, HandleRef value) { Structs.SetMember(swigCPtr, "P1", value); }
  public static IntPtr BottleTags_P2_get(HandleRef swigCPtr) { return Structs.GetMember(swigCPtr, "P2", "BulkDataBottleTagP"); }
  public static void BottleTags_P2_set(HandleRef swigCPtr, HandleRef value) { Structs.SetMember(swigCPtr, "P2", value); }
  public static IntPtr BottleTags_W1_get(HandleRef swigCPtr) { return Structs.GetMember(swigCPtr, "W1", "BulkDataBottleTagDR"); }
  public static void BottleTags_W1_set(HandleRef swigCPtr, HandleRef value) { Structs.SetMember(swigCPtr, "W1", value); }
  public static IntPtr BottleTags_W2_get(HandleRef swigCPtr) { return Structs.GetMember(swigCPtr, "W2", "BulkDataBottleTagDR"); }
  public static void BottleTags_W2_set(HandleRef swigCPtr, HandleRef value) { Structs.SetMember(swigCPtr, "W2", value); }
  /// <summary>
  /// BottleVolumes reuses the same eight field strings as BottleTags, D1 through W2, but reads them
  /// as uint with Structs.Get instead of as nested members. The field string alone therefore does
  /// not say which record is meant; only the handle passed in differs.
  /// </summary>
  public static uint BottleVolumes_D1_get(HandleRef swigCPtr) { return Structs.Get<uint>(swigCPtr, "D1"); }
  public static void BottleVolumes_D1_set(HandleRef swigCPtr, uint value) { Structs.Set(swigCPtr, "D1", value); }
  public static uint BottleVolumes_D2_get(HandleRef swigCPtr) { return Structs.Get<uint>(swigCPtr, "D2"); }
  public static void BottleVolumes_D2_set(HandleRef swigCPtr, uint value) { Structs.Set(swigCPtr, "D2", value); }
  public static uint BottleVolumes_E1_get(HandleRef swigCPtr) { return Structs.Get<uint>(swigCPtr, "E1"); }
  public static void BottleVolumes_E1_set(HandleRef swigCPtr, uint value) { Structs.Set(swigCPtr, "E1", value); }
  public static uint BottleVolumes_E2_get(HandleRef swigCPtr) { return Structs.Get<uint>(swigCPtr, "E2"); }
  public static void BottleVolumes_E2_set(HandleRef swigCPtr, uint value) { Structs.Set(swigCPtr, "E2", value); }
  public static uint BottleVolumes_P1_get(HandleRef swigCPtr) { return Structs.Get<uint>(swigCPtr, "P1"); }
  public static void BottleVolumes_P1_set(HandleRef swigCPtr, uint value) { Structs.Set(swigCPtr, "P1", value); }
  public static uint BottleVolumes_P2_get(HandleRef swigCPtr) { return Structs.Get<uint>(swigCPtr, "P2"); }
  public static void BottleVolumes_P2_set(HandleRef swigCPtr, uint value) { Structs.Set(swigCPtr, "P2", value); }
  public static uint BottleVolumes_W1_get(HandleRef swigCPtr) { return Structs.Get<uint>(swigCPtr, "W1"); }
  public static void BottleVolumes_W1_set(HandleRef swigCPtr, uint value) { Structs.Set(swigCPtr, "W1", value); }
  public static uint BottleVolumes_W2_get(HandleRef swigCPtr) { return Structs.Get<uint>(swigCPtr, "W2"); }
  public static void BottleVolumes_W2_set(HandleRef swigCPtr, uint value) { Structs.Set(swigCPtr, "W2", value); }
  /// <summary>
  /// Both bottle tag types expose the CrcRo and CrcRw pair as ushort. The forwarders only move the
  /// stored values; nothing is computed or verified here.
  /// </summary>
  public static ushort BulkDataBottleTagDR_CrcRo_get(HandleRef swigCPtr) { return Structs.Get<ushort>(swigCPtr, "CrcRo"); }
  public static void BulkDataBottleTagDR_CrcRo_set(HandleRef swigCPtr, ushort value) { Structs.Set(swigCPtr, "CrcRo", value); }
  public static ushort BulkDataBottleTagDR_CrcRw_get(HandleRef swigCPtr) { return Structs.Get<ushort>(swigCPtr, "CrcRw"); }
  public static void BulkDataBottleTagDR_CrcRw_set(HandleRef swigCPtr, ushort value) { Structs.Set(swigCPtr, "CrcRw", value); }
  /// <summary>
  /// ErrorState, NowWasteReservoir, TagUsageType, TagValid, UuidSize and VersionNumber travel as
  /// single bytes, so each carries 0 to 255 with no range check here.
  /// </summary>
  public static byte BulkDataBottleTagDR_ErrorState_get(HandleRef swigCPtr) { return Structs.Get<byte>(swigCPtr, "ErrorState"); }
  public static void BulkDataBottleTagDR_ErrorState_set(HandleRef swigCPtr, byte value) { Structs.Set(swigCPtr, "ErrorState", value); }
  /// <summary>
  /// Each byte-array field has two getters that pass the same field string. GetX goes to
  /// Structs.GetBytes and GetXRef goes to Structs.GetBytesRef. Both return a raw IntPtr, and the
  /// Ref form is the only difference between them at this level.
  /// </summary>
  public static IntPtr BulkDataBottleTagDR_GetBulkExpirationDate(HandleRef swigCPtr) { return Structs.GetBytes(swigCPtr, "BulkExpirationDate"); }
  public static IntPtr BulkDataBottleTagDR_GetBulkExpirationDateRef(HandleRef swigCPtr) { return Structs.GetBytesRef(swigCPtr, "BulkExpirationDate"); }
  public static IntPtr BulkDataBottleTagDR_GetBulkOilBatch(HandleRef swigCPtr) { return Structs.GetBytes(swigCPtr, "BulkOilBatch"); }
  public static IntPtr BulkDataBottleTagDR_GetBulkOilBatchRef(HandleRef swigCPtr) { return Structs.GetBytesRef(swigCPtr, "BulkOilBatch"); }
  public static IntPtr BulkDataBottleTagDR_GetExternalBarcode(HandleRef swigCPtr) { return Structs.GetBytes(swigCPtr, "ExternalBarcode"); }
  public static IntPtr BulkDataBottleTagDR_GetExternalBarcodeRef(HandleRef swigCPtr) { return Structs.GetBytesRef(swigCPtr, "ExternalBarcode"); }
  public static IntPtr BulkDataBottleTagDR_GetGTIN(HandleRef swigCPtr) { return Structs.GetBytes(swigCPtr, "GTIN"); }
  public static IntPtr BulkDataBottleTagDR_GetGTINRef(HandleRef swigCPtr) { return Structs.GetBytesRef(swigCPtr, "GTIN"); }
  public static IntPtr BulkDataBottleTagDR_GetOilFillingSerialNumber(HandleRef swigCPtr) { return Structs.GetBytes(swigCPtr, "OilFillingSerialNumber"); }
  public static IntPtr BulkDataBottleTagDR_GetOilFillingSerialNumberRef(HandleRef swigCPtr) { return Structs.GetBytesRef(swigCPtr, "OilFillingSerialNumber"); }
  public static IntPtr BulkDataBottleTagDR_GetPackagingBatch(HandleRef swigCPtr) { return Structs.GetBytes(swigCPtr, "PackagingBatch"); }
  public static IntPtr BulkDataBottleTagDR_GetPackagingBatchRef(HandleRef swigCPtr) { return Structs.GetBytesRef(swigCPtr, "PackagingBatch"); }
  public static IntPtr BulkDataBottleTagDR_GetProductId(HandleRef swigCPtr) { return Structs.GetBytes(swigCPtr, "ProductId"); }
  public static IntPtr BulkDataBottleTagDR_GetProductIdRef(HandleRef swigCPtr) { return Structs.GetBytesRef(swigCPtr, "ProductId"); }
  public static IntPtr BulkDataBottleTagDR_GetStartDate(HandleRef swigCPtr) { return Structs.GetBytes(swigCPtr, "StartDate"); }
  public static IntPtr BulkDataBottleTagDR_GetStartDateRef(HandleRef swigCPtr) { return Structs.GetBytesRef(swigCPtr, "StartDate"); }
  public static IntPtr BulkDataBottleTagDR_GetUuidData(HandleRef swigCPtr) { return Structs.GetBytes(swigCPtr, "UuidData"); }
  public static IntPtr BulkDataBottleTagDR_GetUuidDataRef(HandleRef swigCPtr) { return Structs.GetBytesRef(swigCPtr, "UuidData"); }
  /// <summary>
  /// MaxReservoirLevel, MessageVersion and ReservoirLevel are uint and pass through unchanged.
  /// ReservoirLevel is not compared with MaxReservoirLevel anywhere in these forwarders.
  /// </summary>
  public static uint BulkDataBottleTagDR_MaxReservoirLevel_get(HandleRef swigCPtr) { return Structs.Get<uint>(swigCPtr, "MaxReservoirLevel"); }
  public static void BulkDataBottleTagDR_MaxReservoirLevel_set(HandleRef swigCPtr, uint value) { Structs.Set(swigCPtr, "MaxReservoirLevel", value); }
  public static uint BulkDataBottleTagDR_MessageVersion_get(HandleRef swigCPtr) { return Structs.Get<uint>(swigCPtr, "MessageVersion"); }
  public static void BulkDataBottleTagDR_MessageVersion_set(HandleRef swigCPtr, uint value) { Structs.Set(swigCPtr, "MessageVersion", value); }
  /// <summary>
  /// NowWasteReservoir exists only on BulkDataBottleTagDR; the BulkDataBottleTagP block below has
  /// no forwarder for it.
  /// </summary>
  public static byte BulkDataBottleTagDR_NowWasteReservoir_get(HandleRef swigCPtr) { return Structs.Get<byte>(swigCPtr, "NowWasteReservoir"); }
  public static void BulkDataBottleTagDR_NowWasteReservoir_set(HandleRef swigCPtr, byte value) { Structs.Set(swigCPtr, "NowWasteReservoir", value); }
  public static uint BulkDataBottleTagDR_ReservoirLevel_get(HandleRef swigCPtr) { return Structs.Get<uint>(swigCPtr, "ReservoirLevel"); }
  public static void BulkDataBottleTagDR_ReservoirLevel_set(HandleRef swigCPtr, uint value) { Structs.Set(swigCPtr, "ReservoirLevel", value); }
  /// <summary>
  /// Byte-field setters pass the record handle, the field string, the data pointer and the uint
  /// size to Structs.SetBytes as given. No length is compared with the field here, so a size of 0
  /// or an oversized one is forwarded unchanged.
  /// </summary>
  public static void BulkDataBottleTagDR_SetBulkExpirationDate(HandleRef swigCPtr, HandleRef data_p, uint size) { Structs.SetBytes(swigCPtr, "BulkExpirationDate", data_p, size); }
  public static void BulkDataBottleTagDR_SetBulkOilBatch(HandleRef swigCPtr, HandleRef data_p, uint size) { Structs.SetBytes(swigCPtr, "BulkOilBatch", data_p, size); }
  public static void BulkDataBottleTagDR_SetExternalBarcode(HandleRef swigCPtr, HandleRef data_p, uint size) { Structs.SetBytes(swigCPtr, "ExternalBarcode", data_p, size); }
  public static void BulkDataBottleTagDR_SetGTIN(HandleRef swigCPtr, HandleRef data_p, uint size) { Structs.SetBytes(swigCPtr, "GTIN", data_p, size); }
  public static void BulkDataBottleTagDR_SetOilFillingSerialNumber(HandleRef swigCPtr, HandleRef data_p, uint size) { Structs.SetBytes(swigCPtr, "OilFillingSerialNumber", data_p, size); }
  public static void BulkDataBottleTagDR_SetPackagingBatch(HandleRef swigCPtr, HandleRef data_p, uint size) { Structs.SetBytes(swigCPtr, "PackagingBatch", data_p, size); }
  public static void BulkDataBottleTagDR_SetProductId(HandleRef swigCPtr, HandleRef data_p, uint size) { Structs.SetBytes(swigCPtr, "ProductId", data_p, size); }
  public static void BulkDataBottleTagDR_SetStartDate(HandleRef swigCPtr, HandleRef data_p, uint size) { Structs.SetBytes(swigCPtr, "StartDate", data_p, size); }
  public static void BulkDataBottleTagDR_SetUuidData(HandleRef swigCPtr, HandleRef data_p, uint size) { Structs.SetBytes(swigCPtr, "UuidData", data_p, size); }
  /// <summary>
  /// Status is an int on both bottle tag types and on the plate tag. Any value a proxy passes
  /// reaches Structs.Set without conversion.
  /// </summary>
  public static int BulkDataBottleTagDR_Status_get(HandleRef swigCPtr) { return Structs.Get<int>(swigCPtr, "Status"); }
  public static void BulkDataBottleTagDR_Status_set(HandleRef swigCPtr, int value) { Structs.Set(swigCPtr, "Status", value); }
  public static byte BulkDataBottleTagDR_TagUsageType_get(HandleRef swigCPtr) { return Structs.Get<byte>(swigCPtr, "TagUsageType"); }
  public static void BulkDataBottleTagDR_TagUsageType_set(HandleRef swigCPtr, byte value) { Structs.Set(swigCPtr, "TagUsageType", value); }
  public static byte BulkDataBottleTagDR_TagValid_get(HandleRef swigCPtr) { return Structs.Get<byte>(swigCPtr, "TagValid"); }
  public static void BulkDataBottleTagDR_TagValid_set(HandleRef swigCPtr, byte value) { Structs.Set(swigCPtr, "TagValid", value); }
  public static byte BulkDataBottleTagDR_UuidSize_get(HandleRef swigCPtr) { return Structs.Get<byte>(swigCPtr, "UuidSize"); }
  public static void BulkDataBottleTagDR_UuidSize_set(HandleRef swigCPtr, byte value) { Structs.Set(swigCPtr, "UuidSize", value); }
  public static byte BulkDataBottleTagDR_VersionNumber_get(HandleRef swigCPtr) { return Structs.Get<byte>(swigCPtr, "VersionNumber"); }
  public static void BulkDataBottleTagDR_VersionNumber_set(HandleRef swigCPtr, byte value) { Structs.Set(swigCPtr, "VersionNumber", value); }
  /// <summary>
  /// The BulkDataBottleTagP block repeats the DR block field for field with the same strings, apart
  /// from NowWasteReservoir. The type prefix in the forwarder name is never passed on, so only the
  /// handle tells the two record types apart.
  /// </summary>
  public static ushort BulkDataBottleTagP_CrcRo_get(HandleRef swigCPtr) { return Structs.Get<ushort>(swigCPtr, "CrcRo"); }
  public static void BulkDataBottleTagP_CrcRo_set(HandleRef swigCPtr, ushort value) { Structs.Set(swigCPtr, "CrcRo", value); }
  public static ushort BulkDataBottleTagP_CrcRw_get(HandleRef swigCPtr) { return Structs.Get<ushort>(swigCPtr, "CrcRw"); }
  public static void BulkDataBottleTagP_CrcRw_set(HandleRef swigCPtr, ushort value) { Structs.Set(swigCPtr, "CrcRw", value); }
  public static byte BulkDataBottleTagP_ErrorState_get(HandleRef swigCPtr) { return Structs.Get<byte>(swigCPtr, "ErrorState"); }
  public static void BulkDataBottleTagP_ErrorState_set(HandleRef swigCPtr, byte value) { Structs.Set(swigCPtr, "ErrorState", value); }
  public static IntPtr BulkDataBottleTagP_GetBulkExpirationDate(HandleRef swigCPtr) { return Structs.GetBytes(swigCPtr, "BulkExpirationDate"); }
  public static IntPtr BulkDataBottleTagP_GetBulkExpirationDateRef(HandleRef swigCPtr) { return Structs.GetBytesRef(swigCPtr, "BulkExpirationDate"); }
  public static IntPtr BulkDataBottleTagP_GetBulkOilBatch(HandleRef swigCPtr) { return Structs.GetBytes(swigCPtr, "BulkOilBatch"); }
  public static IntPtr BulkDataBottleTagP_GetBulkOilBatchRef(HandleRef swigCPtr) { return Structs.GetBytesRef(swigCPtr, "BulkOilBatch"); }
  public static IntPtr BulkDataBottleTagP_GetExternalBarcode(HandleRef swigCPtr) { return Structs.GetBytes(swigCPtr, "ExternalBarcode"); }
  public static IntPtr BulkDataBottleTagP_GetExternalBarcodeRef(HandleRef swigCPtr) { return Structs.GetBytesRef(swigCPtr, "ExternalBarcode"); }
  public static IntPtr BulkDataBottleTagP_GetGTIN(HandleRef swigCPtr) { return Structs.GetBytes(swigCPtr, "GTIN"); }
  public static IntPtr BulkDataBottleTagP_GetGTINRef(HandleRef swigCPtr) { return Structs.GetBytesRef(swigCPtr, "GTIN"); }
  public static IntPtr BulkDataBottleTagP_GetOilFillingSerialNumber(HandleRef swigCPtr) { return Structs.GetBytes(swigCPtr, "OilFillingSerialNumber"); }
  public static IntPtr BulkDataBottleTagP_GetOilFillingSerialNumberRef(HandleRef swigCPtr) { return Structs.GetBytesRef(swigCPtr, "OilFillingSerialNumber"); }
  public static IntPtr BulkDataBottleTagP_GetPackagingBatch(HandleRef swigCPtr) { return Structs.GetBytes(swigCPtr, "PackagingBatch"); }
  public static IntPtr BulkDataBottleTagP_GetPackagingBatchRef(HandleRef swigCPtr) { return Structs.GetBytesRef(swigCPtr, "PackagingBatch"); }
  public static IntPtr BulkDataBottleTagP_GetProductId(HandleRef swigCPtr) { return Structs.GetBytes(swigCPtr, "ProductId"); }
  public static IntPtr BulkDataBottleTagP_GetProductIdRef(HandleRef swigCPtr) { return Structs.GetBytesRef(swigCPtr, "ProductId"); }
  public static IntPtr BulkDataBottleTagP_GetStartDate(HandleRef swigCPtr) { return Structs.GetBytes(swigCPtr, "StartDate"); }
  public static IntPtr BulkDataBottleTagP_GetStartDateRef(HandleRef swigCPtr) { return Structs.GetBytesRef(swigCPtr, "StartDate"); }
  public static IntPtr BulkDataBottleTagP_GetUuidData(HandleRef swigCPtr) { return Structs.GetBytes(swigCPtr, "UuidData"); }
  public static IntPtr BulkDataBottleTagP_GetUuidDataRef(HandleRef swigCPtr) { return Structs.GetBytesRef(swigCPtr, "UuidData"); }
  public static uint BulkDataBottleTagP_MaxReservoirLevel_get(HandleRef swigCPtr) { return Structs.Get<uint>(swigCPtr, "MaxReservoirLevel"); }
  public static void BulkDataBottleTagP_MaxReservoirLevel_set(HandleRef swigCPtr, uint value) { Structs.Set(swigCPtr, "MaxReservoirLevel", value); }
  public static uint BulkDataBottleTagP_MessageVersion_get(HandleRef swigCPtr) { return Structs.Get<uint>(swigCPtr, "MessageVersion"); }
  public static void BulkDataBottleTagP_MessageVersion_set(HandleRef swigCPtr, uint value) { Structs.Set(swigCPtr, "MessageVersion", value); }
  public static uint BulkDataBottleTagP_ReservoirLevel_get(HandleRef swigCPtr) { return Structs.Get<uint>(swigCPtr, "ReservoirLevel"); }
  public static void BulkDataBottleTagP_ReservoirLevel_set(HandleRef swigCPtr, uint value) { Structs.Set(swigCPtr, "ReservoirLevel", value); }
  public static void BulkDataBottleTagP_SetBulkExpirationDate(HandleRef swigCPtr, HandleRef data_p, uint size) { Structs.SetBytes(swigCPtr, "BulkExpirationDate", data_p, size); }
  public static void BulkDataBottleTagP_SetBulkOilBatch(HandleRef swigCPtr, HandleRef data_p, uint size) { Structs.SetBytes(swigCPtr, "BulkOilBatch", data_p, size); }
  public static void BulkDataBottleTagP_SetExternalBarcode(HandleRef swigCPtr, HandleRef data_p, uint size) { Structs.SetBytes(swigCPtr, "ExternalBarcode", data_p, size); }
  public static void BulkDataBottleTagP_SetGTIN(HandleRef swigCPtr, HandleRef data_p, uint size) { Structs.SetBytes(swigCPtr, "GTIN", data_p, size); }
  public static void BulkDataBottleTagP_SetOilFillingSerialNumber(HandleRef swigCPtr, HandleRef data_p, uint size) { Structs.SetBytes(swigCPtr, "OilFillingSerialNumber", data_p, size); }
  public static void BulkDataBottleTagP_SetPackagingBatch(HandleRef swigCPtr, HandleRef data_p, uint size) { Structs.SetBytes(swigCPtr, "PackagingBatch", data_p, size); }
  public static void BulkDataBottleTagP_SetProductId(HandleRef swigCPtr, HandleRef data_p, uint size) { Structs.SetBytes(swigCPtr, "ProductId", data_p, size); }
  public static void BulkDataBottleTagP_SetStartDate(HandleRef swigCPtr, HandleRef data_p, uint size) { Structs.SetBytes(swigCPtr, "StartDate", data_p, size); }
  public static void BulkDataBottleTagP_SetUuidData(HandleRef swigCPtr, HandleRef data_p, uint size) { Structs.SetBytes(swigCPtr, "UuidData", data_p, size); }
  public static int BulkDataBottleTagP_Status_get(HandleRef swigCPtr) { return Structs.Get<int>(swigCPtr, "Status"); }
  public static void BulkDataBottleTagP_Status_set(HandleRef swigCPtr, int value) { Structs.Set(swigCPtr, "Status", value); }
  public static byte BulkDataBottleTagP_TagUsageType_get(HandleRef swigCPtr) { return Structs.Get<byte>(swigCPtr, "TagUsageType"); }
  public static void BulkDataBottleTagP_TagUsageType_set(HandleRef swigCPtr, byte value) { Structs.Set(swigCPtr, "TagUsageType", value); }
  public static byte BulkDataBottleTagP_TagValid_get(HandleRef swigCPtr) { return Structs.Get<byte>(swigCPtr, "TagValid"); }
  public static void BulkDataBottleTagP_TagValid_set(HandleRef swigCPtr, byte value) { Structs.Set(swigCPtr, "TagValid", value); }
  public static byte BulkDataBottleTagP_UuidSize_get(HandleRef swigCPtr) { return Structs.Get<byte>(swigCPtr, "UuidSize"); }
  public static void BulkDataBottleTagP_UuidSize_set(HandleRef swigCPtr, byte value) { Structs.Set(swigCPtr, "UuidSize", value); }
  public static byte BulkDataBottleTagP_VersionNumber_get(HandleRef swigCPtr) { return Structs.Get<byte>(swigCPtr, "VersionNumber"); }
  public static void BulkDataBottleTagP_VersionNumber_set(HandleRef swigCPtr, byte value) { Structs.Set(swigCPtr, "VersionNumber", value); }
  /// <summary>
  /// The plate RFID tag shares CrcRo, CrcRw, GTIN, UuidData, UuidSize, TagValid, TagUsageType,
  /// VersionNumber and Status with the bottle tags under the same strings. It adds its own heat
  /// stake, drive pressure, runtime and thermal cycler fields.
  /// </summary>
  public static ushort BulkDataPlateRfidTag_CrcRo_get(HandleRef swigCPtr) { return Structs.Get<ushort>(swigCPtr, "CrcRo"); }
  public static void BulkDataPlateRfidTag_CrcRo_set(HandleRef swigCPtr, ushort value) { Structs.Set(swigCPtr, "CrcRo", value); }
  public static ushort BulkDataPlateRfidTag_CrcRw_get(HandleRef swigCPtr) { return Structs.Get<ushort>(swigCPtr, "CrcRw"); }
  public static void BulkDataPlateRfidTag_CrcRw_set(HandleRef swigCPtr, ushort value) { Structs.Set(swigCPtr, "CrcRw", value); }
  /// <summary>
  /// The drive pressure coefficients come as float pairs: EGDrivePressureCoeft1 and 2 here, and
  /// ProbesDrivePressureCoeft1 and 2 further down. Each member uses its own field string.
  /// </summary>
  public static float BulkDataPlateRfidTag_EGDrivePressureCoeft1_get(HandleRef swigCPtr) { return Structs.Get<float>(swigCPtr, "EGDrivePressureCoeft1"); }
  public static void BulkDataPlateRfidTag_EGDrivePressureCoeft1_set(HandleRef swigCPtr, float value) { Structs.Set(swigCPtr, "EGDrivePressureCoeft1", value); }
  public static float BulkDataPlateRfidTag_EGDrivePressureCoeft2_get(HandleRef swigCPtr) { return Structs.Get<float>(swigCPtr, "EGDrivePressureCoeft2"); }
  public static void BulkDataPlateRfidTag_EGDrivePressureCoeft2_set(HandleRef swigCPtr, float value) { Structs.Set(swigCPtr, "EGDrivePressureCoeft2", value); }
  /// <summary>
  /// EGRuntime, and ProbesRuntime below, are ushort, so any value from 0 to 65535 passes through. A
  /// larger value must already have been narrowed by the caller.
  /// </summary>
  public static ushort BulkDataPlateRfidTag_EGRuntime_get(HandleRef swigCPtr) { return Structs.Get<ushort>(swigCPtr, "EGRuntime"); }
  public static void BulkDataPlateRfidTag_EGRuntime_set(HandleRef swigCPtr, ushort value) { Structs.Set(swigCPtr, "EGRuntime", value); }
  /// <summary>
  /// Barcode, DGStatus, ExpirationDate, GTIN, LotNumber, UuidData and WellStatus each get a
  /// GetBytes and GetBytesRef pair under one string, and a matching SetBytes setter below.
  /// </summary>
  public static IntPtr BulkDataPlateRfidTag_GetBarcode(HandleRef swigCPtr) { return Structs.GetBytes(swigCPtr, "Barcode"); }
  public static IntPtr BulkDataPlateRfidTag_GetBarcodeRef(HandleRef swigCPtr) { return Structs.GetBytesRef(swigCPtr, "Barcode"); }
  public static IntPtr BulkDataPlateRfidTag_GetDGStatus(HandleRef swigCPtr) { return Structs.GetBytes(swigCPtr, "DGStatus"); }
  public static IntPtr BulkDataPlateRfidTag_GetDGStatusRef(HandleRef swigCPtr) { return Structs.GetBytesRef(swigCPtr, "DGStatus"); }
  public static IntPtr BulkDataPlateRfidTag_GetExpirationDate(HandleRef swigCPtr) { return Structs.GetBytes(swigCPtr, "ExpirationDate"); }
  public static IntPtr BulkDataPlateRfidTag_GetExpirationDateRef(HandleRef swigCPtr) { return Structs.GetBytesRef(swigCPtr, "ExpirationDate"); }
  public static IntPtr BulkDataPlateRfidTag_GetGTIN(HandleRef swigCPtr) { return Structs.GetBytes(swigCPtr, "GTIN"); }
  public static IntPtr BulkDataPlateRfidTag_GetGTINRef(HandleRef swigCPtr) { return Structs.GetBytesRef(swigCPtr, "GTIN"); }
  public static IntPtr BulkDataPlateRfidTag_GetLotNumber(HandleRef swigCPtr) { return Structs.GetBytes(swigCPtr, "LotNumber"); }
  public static IntPtr BulkDataPlateRfidTag_GetLotNumberRef(HandleRef swigCPtr) { return Structs.GetBytesRef(swigCPtr, "LotNumber"); }
  public static IntPtr BulkDataPlateRfidTag_GetUuidData(HandleRef swigCPtr) { return Structs.GetBytes(swigCPtr, "UuidData"); }
  public static IntPtr BulkDataPlateRfidTag_GetUuidDataRef(HandleRef swigCPtr) { return Structs.GetBytesRef(swigCPtr, "UuidData"); }
  public static IntPtr BulkDataPlateRfidTag_GetWellStatus(HandleRef swigCPtr) { return Structs.GetBytes(swigCPtr, "WellStatus"); }
  public static IntPtr BulkDataPlateRfidTag_GetWellStatusRef(HandleRef swigCPtr) { return Structs.GetBytesRef(swigCPtr, "WellStatus"); }
  /// <summary>
  /// The heat stake settings mix types: HeatStakePressure is float, while HeatStakeTemp and
  /// HeatStakeTime are ushort. DgInfo has fields of the same names and types.
  /// </summary>
  public static float BulkDataPlateRfidTag_HeatStakePressure_get(HandleRef swigCPtr) { return Structs.Get<float>(swigCPtr, "HeatStakePressure"); }
  public static void BulkDataPlateRfidTag_HeatStakePressure_set(HandleRef swigCPtr, float value) { Structs.Set(swigCPtr, "HeatStakePressure", value); }
  public static ushort BulkDataPlateRfidTag_HeatStakeTemp_get(HandleRef swigCPtr) { return Structs.Get<ushort>(swigCPtr, "HeatStakeTemp"); }
  public static void BulkDataPlateRfidTag_HeatStakeTemp_set(HandleRef swigCPtr, ushort value) { Structs.Set(swigCPtr, "HeatStakeTemp", value); }
  public static ushort BulkDataPlateRfidTag_HeatStakeTime_get(HandleRef swigCPtr) { return Structs.Get<ushort>(swigCPtr, "HeatStakeTime"); }
  public static void BulkDataPlateRfidTag_HeatStakeTime_set(HandleRef swigCPtr, ushort value) { Structs.Set(swigCPtr, "HeatStakeTime", value); }
  /// <summary>
  /// Insert, NumOfDG16s, PlateStatus and TCStatus are bytes. NumOfDG16s is stored separately from
  /// the DGStatus bytes, and no forwarder here keeps the two consistent.
  /// </summary>
  public static byte BulkDataPlateRfidTag_Insert_get(HandleRef swigCPtr) { return Structs.Get<byte>(swigCPtr, "Insert"); }
  public static void BulkDataPlateRfidTag_Insert_set(HandleRef swigCPtr, byte value) { Structs.Set(swigCPtr, "Insert", value); }
  public static byte BulkDataPlateRfidTag_NumOfDG16s_get(HandleRef swigCPtr) { return Structs.Get<byte>(swigCPtr, "NumOfDG16s"); }
  public static void BulkDataPlateRfidTag_NumOfDG16s_set(HandleRef swigCPtr, byte value) { Structs.Set(swigCPtr, "NumOfDG16s", value); }
  public static byte BulkDataPlateRfidTag_PlateStatus_get(HandleRef swigCPtr) { return Structs.Get<byte>(swigCPtr, "PlateStatus"); }
  public static void BulkDataPlateRfidTag_PlateStatus_set(HandleRef swigCPtr, byte value) { Structs.Set(swigCPtr, "PlateStatus", value); }
  public static float BulkDataPlateRfidTag_ProbesDrivePressureCoeft1_get(HandleRef swigCPtr) { return Structs.Get<float>(swigCPtr, "ProbesDrivePressureCoeft1"); }
  public static void BulkDataPlateRfidTag_ProbesDrivePressureCoeft1_set(HandleRef swigCPtr, float value) { Structs.Set(swigCPtr, "ProbesDrivePressureCoeft1", value); }
  public static float BulkDataPlateRfidTag_ProbesDrivePressureCoeft2_get(HandleRef swigCPtr) { return Structs.Get<float>(swigCPtr, "ProbesDrivePressureCoeft2"); }
  public static void BulkDataPlateRfidTag_ProbesDrivePressureCoeft2_set(HandleRef swigCPtr, float value) { Structs.Set(swigCPtr, "ProbesDrivePressureCoeft2", value); }
  public static ushort BulkDataPlateRfidTag_ProbesRuntime_get(HandleRef swigCPtr) { return Structs.Get<ushort>(swigCPtr, "ProbesRuntime"); }
  public static void BulkDataPlateRfidTag_ProbesRuntime_set(HandleRef swigCPtr, ushort value) { Structs.Set(swigCPtr, "ProbesRuntime", value); }
  /// <summary>
  /// The plate byte-field setters follow the same Structs.SetBytes pattern, taking a data pointer
  /// and a uint size with no length check.
  /// </summary>
  public static void BulkDataPlateRfidTag_SetBarcode(HandleRef swigCPtr, HandleRef data_p, uint size) { Structs.SetBytes(swigCPtr, "Barcode", data_p, size); }
  public static void BulkDataPlateRfidTag_SetDGStatus(HandleRef swigCPtr, HandleRef data_p, uint size) { Structs.SetBytes(swigCPtr, "DGStatus", data_p, size); }
  public static void BulkDataPlateRfidTag_SetExpirationDate(HandleRef swigCPtr, HandleRef data_p, uint size) { Structs.SetBytes(swigCPtr, "ExpirationDate", data_p, size); }
  public static void BulkDataPlateRfidTag_SetGTIN(HandleRef swigCPtr, HandleRef data_p, uint size) { Structs.SetBytes(swigCPtr, "GTIN", data_p, size); }
  public static void BulkDataPlateRfidTag_SetLotNumber(HandleRef swigCPtr, HandleRef data_p, uint size) { Structs.SetBytes(swigCPtr, "LotNumber", data_p, size); }
  public static void BulkDataPlateRfidTag_SetUuidData(HandleRef swigCPtr, HandleRef data_p, uint size) { Structs.SetBytes(swigCPtr, "UuidData", data_p, size); }
  public static void BulkDataPlateRfidTag_SetWellStatus(HandleRef swigCPtr, HandleRef data_p, uint size) { Structs.SetBytes(swigCPtr, "WellStatus", data_p, size); }
  public static int BulkDataPlateRfidTag_Status_get(HandleRef swigCPtr) { return Structs.Get<int>(swigCPtr, "Status"); }
  public static void BulkDataPlateRfidTag_Status_set(HandleRef swigCPtr, int value) { Structs.Set(swigCPtr, "Status", value); }
  /// <summary>
  /// TCCoolingTimeConstant and TCHeatingTimeConstant are float, while TCLidForce and
  /// TCLidTemperature below are ushort, capped at 65535.
  /// </summary>
  public static float BulkDataPlateRfidTag_TCCoolingTimeConstant_get(HandleRef swigCPtr) { return Structs.Get<float>(swigCPtr, "TCCoolingTimeConstant"); }
  public static void BulkDataPlateRfidTag_TCCoolingTimeConstant_set(HandleRef swigCPtr, float value) { Structs.Set(swigCPtr, "TCCoolingTimeConstant", value); }
  public static float BulkDataPlateRfidTag_TCHeatingTimeConstant_get(HandleRef swigCPtr) { return Structs.Get<float>(swigCPtr, "TCHeatingTimeConstant"); }
  public static void BulkDataPlateRfidTag_TCHeatingTimeConstant_set(HandleRef swigCPtr, float value) { Structs.Set(swigCPtr, "TCHeatingTimeConstant", value); }
  public static ushort BulkDataPlateRfidTag_TCLidForce_get(HandleRef swigCPtr) { return Structs.Get<ushort>(swigCPtr, "TCLidForce"); }
  public static void BulkDataPlateRfidTag_TCLidForce_set(HandleRef swigCPtr, ushort value) { Structs.Set(swigCPtr, "TCLidForce", value); }
  public static ushort BulkDataPlateRfidTag_TCLidTemperature_get(HandleRef swigCPtr) { return Structs.Get<ushort>(swigCPtr, "TCLidTemperature"); }
  public static void BulkDataPlateRfidTag_TCLidTemperature_set(HandleRef swigCPtr, ushort value) { Structs.Set(swigCPtr, "TCLidTemperature", value); }
  public static byte BulkDataPlateRfidTag_TCStatus_get(HandleRef swigCPtr) { return Structs.Get<byte>(swigCPtr, "TCStatus"); }
  public static void BulkDataPlateRfidTag_TCStatus_set(HandleRef swigCPtr, byte value) { Structs.Set(swigCPtr, "TCStatus", value); }
  public static byte BulkDataPlateRfidTag_TagUsageType_get(HandleRef swigCPtr) { return Structs.Get<byte>(swigCPtr, "TagUsageType"); }
  public static void BulkDataPlateRfidTag_TagUsageType_set(HandleRef swigCPtr, byte value) { Structs.Set(swigCPtr, "TagUsageType", value); }
  public static byte BulkDataPlateRfidTag_TagValid_get(HandleRef swigCPtr) { return Structs.Get<byte>(swigCPtr, "TagValid"); }
  public static void BulkDataPlateRfidTag_TagValid_set(HandleRef swigCPtr, byte value) { Structs.Set(swigCPtr, "TagValid", value); }
  public static byte BulkDataPlateRfidTag_UuidSize_get(HandleRef swigCPtr) { return Structs.Get<byte>(swigCPtr, "UuidSize"); }
  public static void BulkDataPlateRfidTag_UuidSize_set(HandleRef swigCPtr, byte value) { Structs.Set(swigCPtr, "UuidSize", value); }
  public static byte BulkDataPlateRfidTag_VersionNumber_get(HandleRef swigCPtr) { return Structs.Get<byte>(swigCPtr, "VersionNumber"); }
  public static void BulkDataPlateRfidTag_VersionNumber_set(HandleRef swigCPtr, byte value) { Structs.Set(swigCPtr, "VersionNumber", value); }
  /// <summary>
  /// The constant getters take no handle and read the Constants member of the same name on every
  /// call. Nothing is cached here.
  /// </summary>
  public static int CHIPS_PER_PLATE_get() { return Constants.CHIPS_PER_PLATE; }
  /// <summary>
  /// Forwarder names containing m_ map to field strings without it. For example,
  /// ChipInfo_m_ChipIndex_get passes "ChipIndex". Members without m_, such as
  /// DgInfo_DrivePressureB, pass their name as it stands.
  /// </summary>
  public static byte ChipInfo_m_ChipIndex_get(HandleRef swigCPtr) { return Structs.Get<byte>(swigCPtr, "ChipIndex"); }
  public static void ChipInfo_m_ChipIndex_set(HandleRef swigCPtr, byte value) { Structs.Set(swigCPtr, "ChipIndex", value); }
  /// <summary>
  /// ChipInfo's DrivePressureBOffset and DrivePressureMOffset are separate fields from DgInfo's
  /// DrivePressureB and DrivePressureM. No forwarder combines them.
  /// </summary>
  public static float ChipInfo_m_DrivePressureBOffset_get(HandleRef swigCPtr) { return Structs.Get<float>(swigCPtr, "DrivePressureBOffset"); }
  public static void ChipInfo_m_DrivePressureBOffset_set(HandleRef swigCPtr, float value) { Structs.Set(swigCPtr, "DrivePressureBOffset", value); }
  public static float ChipInfo_m_DrivePressureMOffset_get(HandleRef swigCPtr) { return Structs.Get<float>(swigCPtr, "DrivePressureMOffset"); }
  public static void ChipInfo_m_DrivePressureMOffset_set(HandleRef swigCPtr, float value) { Structs.Set(swigCPtr, "DrivePressureMOffset", value); }
  /// <summary>
  /// OilType travels as an int in both directions, so a value with no named enum member on the
  /// proxy side still passes.
  /// </summary>
  public static int ChipInfo_m_OilType_get(HandleRef swigCPtr) { return Structs.Get<int>(swigCPtr, "OilType"); }
  public static void ChipInfo_m_OilType_set(HandleRef swigCPtr, int value) { Structs.Set(swigCPtr, "OilType", value); }
  /// <summary>
  /// ConsumableStatus holds five bools, each read and written on its own. No forwarder derives
  /// AllReservedVolumesAvailable from the other four.
  /// </summary>
  public static bool ConsumableStatus_AllReservedVolumesAvailable_get(HandleRef swigCPtr) { return Structs.Get<bool>(swigCPtr, "AllReservedVolumesAvailable"); }
  public static void ConsumableStatus_AllReservedVolumesAvailable_set(HandleRef swigCPtr, bool value) { Structs.Set(swigCPtr, "AllReservedVolumesAvailable", value); }
  public static bool ConsumableStatus_DgEgAvailable_get(HandleRef swigCPtr) { return Structs.Get<bool>(swigCPtr, "DgEgAvailable"); }
  public static void ConsumableStatus_DgEgAvailable_set(HandleRef swigCPtr, bool value) { Structs.Set(swigCPtr, "DgEgAvailable", value); }
  public static bool ConsumableStatus_DgProbesAvailable_get(HandleRef swigCPtr) { return Structs.Get<bool>(swigCPtr, "DgProbesAvailable"); }
  public static void ConsumableStatus_DgProbesAvailable_set(HandleRef swigCPtr, bool value) { Structs.Set(swigCPtr, "DgProbesAvailable", value); }
  public static bool ConsumableStatus_DrAvailable_get(HandleRef swigCPtr) { return Structs.Get<bool>(swigCPtr, "DrAvailable"); }
  public static void ConsumableStatus_DrAvailable_set(HandleRef swigCPtr, bool value) { Structs.Set(swigCPtr, "DrAvailable", value); }
  public static bool ConsumableStatus_WasteAvailable_get(HandleRef swigCPtr) { return Structs.Get<bool>(swigCPtr, "WasteAvailable"); }
  public static void ConsumableStatus_WasteAvailable_set(HandleRef swigCPtr, bool value) { Structs.Set(swigCPtr, "WasteAvailable", value); }
  public static float DgInfo_DrivePressureB_get(HandleRef swigCPtr) { return Structs.Get<float>(swigCPtr, "DrivePressureB"); }
  public static void DgInfo_DrivePressureB_set(HandleRef swigCPtr, float value) { Structs.Set(swigCPtr, "DrivePressureB", value); }
  public static float DgInfo_DrivePressureM_get(HandleRef swigCPtr) { return Structs.Get<float>(swigCPtr, "DrivePressureM"); }
  public static void DgInfo_DrivePressureM_set(HandleRef swigCPtr, float value) { Structs.Set(swigCPtr, "DrivePressureM", value); }
  /// <summary>
  /// Chips is a VectorChipInfo nested inside DgInfo. The getter returns a pointer to that member
  /// through GetMember with type name "VectorChipInfo". The setter hands the new vector's handle to
  /// SetMember.
  /// </summary>
  public static IntPtr DgInfo_m_Chips_get(HandleRef swigCPtr) { return Structs.GetMember(swigCPtr, "Chips", "VectorChipInfo"); }
  public static void DgInfo_m_Chips_set(HandleRef swigCPtr, HandleRef value) { Structs.SetMember(swigCPtr, "Chips", value); }
  public static float DgInfo_m_HeatStakePressure_get(HandleRef swigCPtr) { return Structs.Get<float>(swigCPtr, "HeatStakePressure"); }
  public static void DgInfo_m_HeatStakePressure_set(HandleRef swigCPtr, float value) { Structs.Set(swigCPtr, "HeatStakePressure", value); }
  public static ushort DgInfo_m_HeatStakeTemp_get(HandleRef swigCPtr) { return Structs.Get<ushort>(swigCPtr, "HeatStakeTemp"); }
  public static void DgInfo_m_HeatStakeTemp_set(HandleRef swigCPtr, ushort value) { Structs.Set(swigCPtr, "HeatStakeTemp", value); }
  public static ushort DgInfo_m_HeatStakeTime_get(HandleRef swigCPtr) { return Structs.Get<ushort>(swigCPtr, "HeatStakeTime"); }
  public static void DgInfo_m_HeatStakeTime_set(HandleRef swigCPtr, ushort value) { Structs.Set(swigCPtr, "HeatStakeTime", value); }
  /// <summary>
  /// NumChips is a separate byte field, so it is capped at 255. Nothing in these forwarders ties it
  /// to the element count of Chips.
  /// </summary>
  public static byte DgInfo_m_NumChips_get(HandleRef swigCPtr) { return Structs.Get<byte>(swigCPtr, "NumChips"); }
  public static void DgInfo_m_NumChips_set(HandleRef swigCPtr, byte value) { Structs.Set(swigCPtr, "NumChips", value); }
  /// <summary>
  /// RunTimeRequired is ushort, covering 0 to 65535, like TcInfo's EstimatedRunTime.
  /// </summary>
  public static ushort DgInfo_m_RunTimeRequired_get(HandleRef swigCPtr) { return Structs.Get<ushort>(swigCPtr, "RunTimeRequired"); }
  public static void DgInfo_m_RunTimeRequired_set(HandleRef swigCPtr, ushort value) { Structs.Set(swigCPtr, "RunTimeRequired", value); }
  /// <summary>
  /// DrInfo follows DgInfo's pattern. NumOfWells is a byte kept apart from the nested Wells vector,
  /// which is read through GetMember with type name "VectorWell".
  /// </summary>
  public static byte DrInfo_m_NumOfWells_get(HandleRef swigCPtr) { return Structs.Get<byte>(swigCPtr, "NumOfWells"); }
  public static void DrInfo_m_NumOfWells_set(HandleRef swigCPtr, byte value) { Structs.Set(swigCPtr, "NumOfWells", value); }
  public static IntPtr DrInfo_m_Wells_get(HandleRef swigCPtr) { return Structs.GetMember(swigCPtr, "Wells", "VectorWell"); }
  public static void DrInfo_m_Wells_set(HandleRef swigCPtr, HandleRef value) { Structs.SetMember(swigCPtr, "Wells", value); }
  /// <summary>
  /// The error-code boundaries and the config message ids are int constants read from Constants on
  /// each call.
  /// </summary>
  public static int HANDLER_ERROR_CODES_START_get() { return Constants.HANDLER_ERROR_CODES_START; }
  public static int ID_CONFIG_GET_get() { return Constants.ID_CONFIG_GET; }
  public static int ID_CONFIG_SET_get() { return Constants.ID_CONFIG_SET; }
  /// <summary>
  /// Each IStatusCallback forwarder calls Directors.Call with the handle, a fixed number and the
  /// arguments in order. Across the 26 callbacks, each number from 0 to 25 is used exactly once,
  /// matching the 26 delegates passed to director_connect. Record arguments pass through
  /// NativeHeap.Copy first. BottlesChanged uses 14.
  /// </summary>
  public static void IStatusCallback_BottlesChanged(HandleRef swigCPtr, HandleRef bottleTags) { Directors.Call(swigCPtr, 14, NativeHeap.Copy(bottleTags)); }
  /// <summary>
  /// Every SwigExplicit forwarder calls Directors.CallBase with the handle alone. The callback's
  /// arguments, here bottleTags, are not passed on.
  /// </summary>
  public static void IStatusCallback_BottlesChangedSwigExplicitIStatusCallback(HandleRef swigCPtr, HandleRef bottleTags) { Directors.CallBase(swigCPtr); }
  /// <summary>
  /// Handled the same way as BottlesChanged, under number 15.
  /// </summary>
  public static void IStatusCallback_BottlesMisplaced(HandleRef swigCPtr, HandleRef bottleTags) { Directors.Call(swigCPtr, 15, NativeHeap.Copy(bottleTags)); }
  public static void IStatusCallback_BottlesMisplacedSwigExplicitIStatusCallback(HandleRef swigCPtr, HandleRef bottleTags) { Directors.CallBase(swigCPtr); }
  /// <summary>
  /// Unlike the record callbacks, CurrentCalInfo, number 24, passes buffer.Handle directly with its
  /// ushort length instead of going through NativeHeap.Copy.
  /// </summary>
  public static void IStatusCallback_CurrentCalInfo(HandleRef swigCPtr, HandleRef buffer, ushort buffersize) { Directors.Call(swigCPtr, 24, buffer.Handle, buffersize); }
  public static void IStatusCallback_CurrentCalInfoSwigExplicitIStatusCallback(HandleRef swigCPtr, HandleRef buffer, ushort buffersize) { Directors.CallBase(swigCPtr); }
  /// <summary>
  /// The single-int status callbacks use these numbers: instrument 1, DG 3, TC 4, DR 5, handler 6,
  /// RFID 7 and door 17.
  /// </summary>
  public static void IStatusCallback_DGStatusUpdate(HandleRef swigCPtr, int status) { Directors.Call(swigCPtr, 3, status); }
  public static void IStatusCallback_DGStatusUpdateSwigExplicitIStatusCallback(HandleRef swigCPtr, int status) { Directors.CallBase(swigCPtr); }
  public static void IStatusCallback_DRStatusUpdate(HandleRef swigCPtr, int status) { Directors.Call(swigCPtr, 5, status); }
  public static void IStatusCallback_DRStatusUpdateSwigExplicitIStatusCallback(HandleRef swigCPtr, int status) { Directors.CallBase(swigCPtr); }
  public static void IStatusCallback_DoorStatusUpdate(HandleRef swigCPtr, int status) { Directors.Call(swigCPtr, 17, status); }
  public static void IStatusCallback_DoorStatusUpdateSwigExplicitIStatusCallback(HandleRef swigCPtr, int status) { Directors.CallBase(swigCPtr); }
  public static void IStatusCallback_HandlerStatusUpdate(HandleRef swigCPtr, int status) { Directors.Call(swigCPtr, 6, status); }
  public static void IStatusCallback_HandlerStatusUpdateSwigExplicitIStatusCallback(HandleRef swigCPtr, int status) { Directors.CallBase(swigCPtr); }
  /// <summary>
  /// InstrumentClearedError, number 21, carries only the code. InstrumentHadError, number 20,
  /// carries type then code, both int, so a swap at a call site would compile.
  /// </summary>
  public static void IStatusCallback_InstrumentClearedError(HandleRef swigCPtr, int code) { Directors.Call(swigCPtr, 21, code); }
  public static void IStatusCallback_InstrumentClearedErrorSwigExplicitIStatusCallback(HandleRef swigCPtr, int code) { Directors.CallBase(swigCPtr); }
  public static void IStatusCallback_InstrumentHadError(HandleRef swigCPtr, int type, int code) { Directors.Call(swigCPtr, 20, type, code); }
  public static void IStatusCallback_InstrumentHadErrorSwigExplicitIStatusCallback(HandleRef swigCPtr, int type, int code) { Directors.CallBase(swigCPtr); }
  public static void IStatusCallback_InstrumentStatusUpdate(HandleRef swigCPtr, int status) { Directors.Call(swigCPtr, 1, status); }
  public static void IStatusCallback_InstrumentStatusUpdateSwigExplicitIStatusCallback(HandleRef swigCPtr, int status) { Directors.CallBase(swigCPtr); }
  /// <summary>
  /// NewPlateInserted, number 11, passes only the slot. NewPlateScanned, number 10, passes the
  /// copied plate tag and then the assigned slot.
  /// </summary>
  public static void IStatusCallback_NewPlateInserted(HandleRef swigCPtr, int InsertedSlot) { Directors.Call(swigCPtr, 11, InsertedSlot); }
  public static void IStatusCallback_NewPlateInsertedSwigExplicitIStatusCallback(HandleRef swigCPtr, int InsertedSlot) { Directors.CallBase(swigCPtr); }
  public static void IStatusCallback_NewPlateScanned(HandleRef swigCPtr, HandleRef plateTag, int assignedSlot) { Directors.Call(swigCPtr, 10, NativeHeap.Copy(plateTag), assignedSlot); }
  public static void IStatusCallback_NewPlateScannedSwigExplicitIStatusCallback(HandleRef swigCPtr, HandleRef plateTag, int assignedSlot) { Directors.CallBase(swigCPtr); }
  /// <summary>
  /// NewPlateSlotAvailability, number 22, carries one int.
  /// </summary>
  public static void IStatusCallback_NewPlateSlotAvailability(HandleRef swigCPtr, int availability) { Directors.Call(swigCPtr, 22, availability); }
  public static void IStatusCallback_NewPlateSlotAvailabilitySwigExplicitIStatusCallback(HandleRef swigCPtr, int availability) { Directors.CallBase(swigCPtr); }
  /// <summary>
  /// PlateStatusUpdate takes number 0 and passes slot before state. PlateTimingStatusUpdate, number
  /// 2, passes slot before remainingSeconds.
  /// </summary>
  public static void IStatusCallback_PlateStatusUpdate(HandleRef swigCPtr, int slot, int state) { Directors.Call(swigCPtr, 0, slot, state); }
  public static void IStatusCallback_PlateStatusUpdateSwigExplicitIStatusCallback(HandleRef swigCPtr, int slot, int state) { Directors.CallBase(swigCPtr); }
  public static void IStatusCallback_PlateTimingStatusUpdate(HandleRef swigCPtr, int slot, int remainingSeconds) { Directors.Call(swigCPtr, 2, slot, remainingSeconds); }
  public static void IStatusCallback_PlateTimingStatusUpdateSwigExplicitIStatusCallback(HandleRef swigCPtr, int slot, int remainingSeconds) { Directors.CallBase(swigCPtr); }
  /// <summary>
  /// PowerButtonPushed, number 18, and WasteOverflowSensorCleared, number 19, pass nothing beyond
  /// the handle and the number.
  /// </summary>
  public static void IStatusCallback_PowerButtonPushed(HandleRef swigCPtr) { Directors.Call(swigCPtr, 18); }
  public static void IStatusCallback_PowerButtonPushedSwigExplicitIStatusCallback(HandleRef swigCPtr) { Directors.CallBase(swigCPtr); }
  /// <summary>
  /// PriorityUpdate, number 12, passes the priority list through NativeHeap.Copy. Its element type
  /// is not checked here.
  /// </summary>
  public static void IStatusCallback_PriorityUpdate(HandleRef swigCPtr, HandleRef priorityList) { Directors.Call(swigCPtr, 12, NativeHeap.Copy(priorityList)); }
  public static void IStatusCallback_PriorityUpdateSwigExplicitIStatusCallback(HandleRef swigCPtr, HandleRef priorityList) { Directors.CallBase(swigCPtr); }
  public static void IStatusCallback_RFIDStatusUpdate(HandleRef swigCPtr, int status) { Directors.Call(swigCPtr, 7, status); }
  public static void IStatusCallback_RFIDStatusUpdateSwigExplicitIStatusCallback(HandleRef swigCPtr, int status) { Directors.CallBase(swigCPtr); }
  /// <summary>
  /// ReserveVolumesConsumableStatus, number 23, passes its status record through NativeHeap.Copy.
  /// </summary>
  public static void IStatusCallback_ReserveVolumesConsumableStatus(HandleRef swigCPtr, HandleRef status) { Directors.Call(swigCPtr, 23, NativeHeap.Copy(status)); }
  public static void IStatusCallback_ReserveVolumesConsumableStatusSwigExplicitIStatusCallback(HandleRef swigCPtr, HandleRef status) { Directors.CallBase(swigCPtr); }
  /// <summary>
  /// SlotStatusChanged, number 16, passes slot then status. SlotStatusSummary, number 25, passes
  /// its summary through NativeHeap.Copy.
  /// </summary>
  public static void IStatusCallback_SlotStatusChanged(HandleRef swigCPtr, int slot, int status) { Directors.Call(swigCPtr, 16, slot, status); }
  public static void IStatusCallback_SlotStatusChangedSwigExplicitIStatusCallback(HandleRef swigCPtr, int slot, int status) { Directors.CallBase(swigCPtr); }
  public static void IStatusCallback_SlotStatusSummary(HandleRef swigCPtr, HandleRef summary) { Directors.Call(swigCPtr, 25, NativeHeap.Copy(summary)); }
  public static void IStatusCallback_SlotStatusSummarySwigExplicitIStatusCallback(HandleRef swigCPtr, HandleRef summary) { Directors.CallBase(swigCPtr); }
  public static void IStatusCallback_TCStatusUpdate(HandleRef swigCPtr, int status) { Directors.Call(swigCPtr, 4, status); }
  public static void IStatusCallback_TCStatusUpdateSwigExplicitIStatusCallback(HandleRef swigCPtr, int status) { Directors.CallBase(swigCPtr); }
  /// <summary>
  /// TcReadbackUpdate, number 9, passes eight values in a fixed order: five floats (time, sample
  /// temperature, lid temperature, load, encoder), then three ushorts (event number, step, cycle).
  /// Swapping two values of the same type would compile unnoticed.
  /// </summary>
  public static void IStatusCallback_TcReadbackUpdate(HandleRef swigCPtr, float time, float sampletemp, float LidTemp, float load, float encoder, ushort evnum, ushort step, ushort cycle) { Directors.Call(swigCPtr, 9, time, sampletemp, LidTemp, load, encoder, evnum, step, cycle); }
  public static void IStatusCallback_TcReadbackUpdateSwigExplicitIStatusCallback(HandleRef swigCPtr, float time, float sampletemp, float LidTemp, float load, float encoder, ushort evnum, ushort step, ushort cycle) { Directors.CallBase(swigCPtr); }
  /// <summary>
  /// VolumeChanged, number 13, passes bottleVolumes through NativeHeap.Copy.
  /// </summary>
  public static void IStatusCallback_VolumeChanged(HandleRef swigCPtr, HandleRef bottleVolumes) { Directors.Call(swigCPtr, 13, NativeHeap.Copy(bottleVolumes)); }
  public static void IStatusCallback_VolumeChangedSwigExplicitIStatusCallback(HandleRef swigCPtr, HandleRef bottleVolumes) { Directors.CallBase(swigCPtr); }
  public static void IStatusCallback_WasteOverflowSensorCleared(HandleRef swigCPtr) { Directors.Call(swigCPtr, 19); }
  public static void IStatusCallback_WasteOverflowSensorClearedSwigExplicitIStatusCallback(HandleRef swigCPtr) { Directors.CallBase(swigCPtr); }
  /// <summary>
  /// WellStatusChanged, number 8, passes slot, a byte well number and an int status, in that order.
  /// </summary>
  public static void IStatusCallback_WellStatusChanged(HandleRef swigCPtr, int slot, byte wellnum, int wellStatus) { Directors.Call(swigCPtr, 8, slot, wellnum, wellStatus); }
  public static void IStatusCallback_WellStatusChangedSwigExplicitIStatusCallback(HandleRef swigCPtr, int slot, byte wellnum, int wellStatus) { Directors.CallBase(swigCPtr); }
  /// <summary>
  /// Hands the 26 delegates to Directors.Connect in positions 0 to 25. Each position lines up with
  /// the number the forwarders above pass; for example, position 9 matches TcReadbackUpdate's 9 and
  /// position 0 matches PlateStatusUpdate.
  /// </summary>
  public static void IStatusCallback_director_connect(HandleRef swigCPtr, IStatusCallback.SwigDelegateIStatusCallback_0 swigDelegate0, IStatusCallback.SwigDelegateIStatusCallback_1 swigDelegate1, IStatusCallback.SwigDelegateIStatusCallback_2 swigDelegate2, IStatusCallback.SwigDelegateIStatusCallback_3 swigDelegate3, IStatusCallback.SwigDelegateIStatusCallback_4 swigDelegate4, IStatusCallback.SwigDelegateIStatusCallback_5 swigDelegate5, IStatusCallback.SwigDelegateIStatusCallback_6 swigDelegate6, IStatusCallback.SwigDelegateIStatusCallback_7 swigDelegate7, IStatusCallback.SwigDelegateIStatusCallback_8 swigDelegate8, IStatusCallback.SwigDelegateIStatusCallback_9 swigDelegate9, IStatusCallback.SwigDelegateIStatusCallback_10 swigDelegate10, IStatusCallback.SwigDelegateIStatusCallback_11 swigDelegate11, IStatusCallback.SwigDelegateIStatusCallback_12 swigDelegate12, IStatusCallback.SwigDelegateIStatusCallback_13 swigDelegate13, IStatusCallback.SwigDelegateIStatusCallback_14 swigDelegate14, IStatusCallback.SwigDelegateIStatusCallback_15 swigDelegate15, IStatusCallback.SwigDelegateIStatusCallback_16 swigDelegate16, IStatusCallback.SwigDelegateIStatusCallback_17 swigDelegate17, IStatusCallback.SwigDelegateIStatusCallback_18 swigDelegate18, IStatusCallback.SwigDelegateIStatusCallback_19 swigDelegate19, IStatusCallback.SwigDelegateIStatusCallback_20 swigDelegate20, IStatusCallback.SwigDelegateIStatusCallback_21 swigDelegate21, IStatusCallback.SwigDelegateIStatusCallback_22 swigDelegate22, IStatusCallback.SwigDelegateIStatusCallback_23 swigDelegate23, IStatusCallback.SwigDelegateIStatusCallback_24 swigDelegate24, IStatusCallback.SwigDelegateIStatusCallback_25 swigDelegate25) { Directors.Connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9, swigDelegate10, swigDelegate11, swigDelegate12, swigDelegate13, swigDelegate14, swigDelegate15, swigDelegate16, swigDelegate17, swigDelegate18, swigDelegate19, swigDelegate20, swigDelegate21, swigDelegate22, swigDelegate23, swigDelegate24, swigDelegate25); }
  /// <summary>
  /// Each InstrumentAPI forwarder calls InstrumentDevice.Of with the handle on every call, then
  /// calls the method of the same name with the remaining arguments. No device object is cached in
  /// this class.
  /// </summary>
  public static void InstrumentAPI_AbortPlate(HandleRef swigCPtr, int slot) { InstrumentDevice.Of(swigCPtr).AbortPlate(slot); }
  public static void InstrumentAPI_AddPlate(HandleRef swigCPtr, HandleRef plate) { InstrumentDevice.Of(swigCPtr).AddPlate(plate); }
  public static void InstrumentAPI_CancelNewPlate(HandleRef swigCPtr, int slot) { InstrumentDevice.Of(swigCPtr).CancelNewPlate(slot); }
  /// <summary>
  /// ConnectDefault maps to its own method. The four Connect forwarders, suffixed 0 to 3, add
  /// comport, portnum and checkdataConnection one at a time and call the matching Connect overload.
  /// </summary>
  public static bool InstrumentAPI_ConnectDefault(HandleRef swigCPtr) { return InstrumentDevice.Of(swigCPtr).ConnectDefault(); }
  public static bool InstrumentAPI_Connect__SWIG_0(HandleRef swigCPtr) { return InstrumentDevice.Of(swigCPtr).Connect(); }
  public static bool InstrumentAPI_Connect__SWIG_1(HandleRef swigCPtr, string comport) { return InstrumentDevice.Of(swigCPtr).Connect(comport); }
  public static bool InstrumentAPI_Connect__SWIG_2(HandleRef swigCPtr, string comport, ushort portnum) { return InstrumentDevice.Of(swigCPtr).Connect(comport, portnum); }
  public static bool InstrumentAPI_Connect__SWIG_3(HandleRef swigCPtr, string comport, ushort portnum, bool checkdataConnection) { return InstrumentDevice.Of(swigCPtr).Connect(comport, portnum, checkdataConnection); }
  /// <summary>
  /// DisposeInstrument goes to the device object, while delete_InstrumentAPI below goes to
  /// NativeHeap.Free. These are separate paths, and neither forwarder calls the other.
  /// </summary>
  public static void InstrumentAPI_DisposeInstrument(HandleRef swigCPtr) { InstrumentDevice.Of(swigCPtr).DisposeInstrument(); }
  /// <summary>
  /// Both the entry and exit door controls pass their state as an int, with no range check here.
  /// </summary>
  public static void InstrumentAPI_EntryDoorControl(HandleRef swigCPtr, int state) { InstrumentDevice.Of(swigCPtr).EntryDoorControl(state); }
  public static void InstrumentAPI_ExitDoorControl(HandleRef swigCPtr, int state) { InstrumentDevice.Of(swigCPtr).ExitDoorControl(state); }
  public static void InstrumentAPI_GetCalInfo(HandleRef swigCPtr) { InstrumentDevice.Of(swigCPtr).GetCalInfo(); }
  /// <summary>
  /// Passes the caller's info handle through unchanged. This forwarder returns nothing itself.
  /// </summary>
  public static void InstrumentAPI_GetInstrumentInfo(HandleRef swigCPtr, HandleRef info) { InstrumentDevice.Of(swigCPtr).GetInstrumentInfo(info); }
  /// <summary>
  /// The only InstrumentAPI forwarder that returns a string.
  /// </summary>
  public static string InstrumentAPI_GetInstrumentVersion(HandleRef swigCPtr) { return InstrumentDevice.Of(swigCPtr).GetInstrumentVersion(); }
  public static void InstrumentAPI_GetSlotStatus(HandleRef swigCPtr) { InstrumentDevice.Of(swigCPtr).GetSlotStatus(); }
  public static void InstrumentAPI_GoToStandby(HandleRef swigCPtr) { InstrumentDevice.Of(swigCPtr).GoToStandby(); }
  public static void InstrumentAPI_NewPlate(HandleRef swigCPtr) { InstrumentDevice.Of(swigCPtr).NewPlate(); }
  /// <summary>
  /// The five ints go in the order EGChips, ProbeChips, EGWells, ProbeWells, slot. All of them are
  /// int, so the compiler cannot catch a swapped pair at a call site.
  /// </summary>
  public static void InstrumentAPI_ReserveVolumes(HandleRef swigCPtr, int EGChips, int ProbeChips, int EGWells, int ProbeWells, int slot) { InstrumentDevice.Of(swigCPtr).ReserveVolumes(EGChips, ProbeChips, EGWells, ProbeWells, slot); }
  public static void InstrumentAPI_SetCalInfo(HandleRef swigCPtr, HandleRef calinfo) { InstrumentDevice.Of(swigCPtr).SetCalInfo(calinfo); }
  /// <summary>
  /// Both callback setters, here and on the next line, pass the callback object's handle cb
  /// unchanged.
  /// </summary>
  public static void InstrumentAPI_SetCallBackStatus(HandleRef swigCPtr, HandleRef cb) { InstrumentDevice.Of(swigCPtr).SetCallBackStatus(cb); }
  public static void InstrumentAPI_SetCallbackLog(HandleRef swigCPtr, HandleRef cb) { InstrumentDevice.Of(swigCPtr).SetCallbackLog(cb); }
  public static void InstrumentAPI_SetPriority(HandleRef swigCPtr, HandleRef priorityList) { InstrumentDevice.Of(swigCPtr).SetPriority(priorityList); }
  public static void InstrumentAPI_UnreserveVolumes(HandleRef swigCPtr) { InstrumentDevice.Of(swigCPtr).UnreserveVolumes(); }
  /// <summary>
  /// Returns the raw pointer produced by InstrumentDevice.Create. The overload below also forwards
  /// logsDirectory unchanged, null included.
  /// </summary>
  public static IntPtr InstrumentFactory_GetInstrument__SWIG_0(HandleRef cb) { return InstrumentDevice.Create(cb); }
  public static IntPtr InstrumentFactory_GetInstrument__SWIG_1(HandleRef cb, string logsDirectory) { return InstrumentDevice.Create(cb, logsDirectory); }
  /// <summary>
  /// The presence flags and ConfigModified in InstrumentInfo are bytes, not bools, unlike the
  /// BottleTags and PlateInfo flags.
  /// </summary>
  public static byte InstrumentInfo_m_ConfigModified_get(HandleRef swigCPtr) { return Structs.Get<byte>(swigCPtr, "ConfigModified"); }
  public static void InstrumentInfo_m_ConfigModified_set(HandleRef swigCPtr, byte value) { Structs.Set(swigCPtr, "ConfigModified", value); }
  /// <summary>
  /// String fields use Structs.GetString and Structs.SetString with the field name, so these serial
  /// numbers and the firmware version travel as managed strings.
  /// </summary>
  public static string InstrumentInfo_m_DgModuleSerialNumber_get(HandleRef swigCPtr) { return Structs.GetString(swigCPtr, "DgModuleSerialNumber"); }
  public static void InstrumentInfo_m_DgModuleSerialNumber_set(HandleRef swigCPtr, string value) { Structs.SetString(swigCPtr, "DgModuleSerialNumber", value); }
  public static string InstrumentInfo_m_DrModuleSerialNumber_get(HandleRef swigCPtr) { return Structs.GetString(swigCPtr, "DrModuleSerialNumber"); }
  public static void InstrumentInfo_m_DrModuleSerialNumber_set(HandleRef swigCPtr, string value) { Structs.SetString(swigCPtr, "DrModuleSerialNumber", value); }
  public static string InstrumentInfo_m_InstrumentFwVersion_get(HandleRef swigCPtr) { return Structs.GetString(swigCPtr, "InstrumentFwVersion"); }
  public static void InstrumentInfo_m_InstrumentFwVersion_set(HandleRef swigCPtr, string value) { Structs.SetString(swigCPtr, "InstrumentFwVersion", value); }
  public static byte InstrumentInfo_m_IsDgPresent_get(HandleRef swigCPtr) { return Structs.Get<byte>(swigCPtr, "IsDgPresent"); }
  public static void InstrumentInfo_m_IsDgPresent_set(HandleRef swigCPtr, byte value) { Structs.Set(swigCPtr, "IsDgPresent", value); }
  public static byte InstrumentInfo_m_IsDrPresent_get(HandleRef swigCPtr) { return Structs.Get<byte>(swigCPtr, "IsDrPresent"); }
  public static void InstrumentInfo_m_IsDrPresent_set(HandleRef swigCPtr, byte value) { Structs.Set(swigCPtr, "IsDrPresent", value); }
  public static byte InstrumentInfo_m_IsPhPresent_get(HandleRef swigCPtr) { return Structs.Get<byte>(swigCPtr, "IsPhPresent"); }
  public static void InstrumentInfo_m_IsPhPresent_set(HandleRef swigCPtr, byte value) { Structs.Set(swigCPtr, "IsPhPresent", value); }
  public static byte InstrumentInfo_m_IsTcPresent_get(HandleRef swigCPtr) { return Structs.Get<byte>(swigCPtr, "IsTcPresent"); }
  public static void InstrumentInfo_m_IsTcPresent_set(HandleRef swigCPtr, byte value) { Structs.Set(swigCPtr, "IsTcPresent", value); }
  /// <summary>
  /// Nodes is a nested VectorNodeInfo, read through GetMember the same way as DgInfo's Chips.
  /// </summary>
  public static IntPtr InstrumentInfo_m_Nodes_get(HandleRef swigCPtr) { return Structs.GetMember(swigCPtr, "Nodes", "VectorNodeInfo"); }
  public static void InstrumentInfo_m_Nodes_set(HandleRef swigCPtr, HandleRef value) { Structs.SetMember(swigCPtr, "Nodes", value); }
  /// <summary>
  /// NumOfSlotsInHotel is an int. These forwarders do not compare it with the slot numbers used
  /// elsewhere.
  /// </summary>
  public static int InstrumentInfo_m_NumOfSlotsInHotel_get(HandleRef swigCPtr) { return Structs.Get<int>(swigCPtr, "NumOfSlotsInHotel"); }
  public static void InstrumentInfo_m_NumOfSlotsInHotel_set(HandleRef swigCPtr, int value) { Structs.Set(swigCPtr, "NumOfSlotsInHotel", value); }
  public static string InstrumentInfo_m_SerialNumber_get(HandleRef swigCPtr) { return Structs.GetString(swigCPtr, "SerialNumber"); }
  public static void InstrumentInfo_m_SerialNumber_set(HandleRef swigCPtr, string value) { Structs.SetString(swigCPtr, "SerialNumber", value); }
  public static string InstrumentInfo_m_TcModuleSerialNumber_get(HandleRef swigCPtr) { return Structs.GetString(swigCPtr, "TcModuleSerialNumber"); }
  public static void InstrumentInfo_m_TcModuleSerialNumber_set(HandleRef swigCPtr, string value) { Structs.SetString(swigCPtr, "TcModuleSerialNumber", value); }
  public static int LAST_INSTRUMENT_ERROR_CODE_VALUE_get() { return Constants.LAST_INSTRUMENT_ERROR_CODE_VALUE; }
  /// <summary>
  /// LogCallback has a single callback, number 0, which passes verbosity level, file name, line and
  /// message in that order. PlateStatusUpdate also uses 0, but on IStatusCallback, a different
  /// type.
  /// </summary>
  public static void LogCallback_OnMessage(HandleRef swigCPtr, int verbosityLevel, string fileName, int line, string message) { Directors.Call(swigCPtr, 0, verbosityLevel, fileName, line, message); }
  public static void LogCallback_OnMessageSwigExplicitLogCallback(HandleRef swigCPtr, int verbosityLevel, string fileName, int line, string message) { Directors.CallBase(swigCPtr); }
  /// <summary>
  /// Registers LogCallback's only delegate, in position 0.
  /// </summary>
  public static void LogCallback_director_connect(HandleRef swigCPtr, LogCallback.SwigDelegateLogCallback_0 swigDelegate0) { Directors.Connect(swigCPtr, swigDelegate0); }
  public static int MAX_COLOR_CAL_CHUNK_SIZE_get() { return Constants.MAX_COLOR_CAL_CHUNK_SIZE; }
  public static int MAX_COLOR_CAL_INFO_SIZE_get() { return Constants.MAX_COLOR_CAL_INFO_SIZE; }
  /// <summary>
  /// NodeInfo versions are uint. MaterialNumber, ModuleNumber and SerialNumber are nested
  /// VectorByte members rather than strings, unlike the serial numbers in InstrumentInfo.
  /// </summary>
  public static uint NodeInfo_m_BootLoaderVersion_get(HandleRef swigCPtr) { return Structs.Get<uint>(swigCPtr, "BootLoaderVersion"); }
  public static void NodeInfo_m_BootLoaderVersion_set(HandleRef swigCPtr, uint value) { Structs.Set(swigCPtr, "BootLoaderVersion", value); }
  public static uint NodeInfo_m_FwVersion_get(HandleRef swigCPtr) { return Structs.Get<uint>(swigCPtr, "FwVersion"); }
  public static void NodeInfo_m_FwVersion_set(HandleRef swigCPtr, uint value) { Structs.Set(swigCPtr, "FwVersion", value); }
  public static IntPtr NodeInfo_m_MaterialNumber_get(HandleRef swigCPtr) { return Structs.GetMember(swigCPtr, "MaterialNumber", "VectorByte"); }
  public static void NodeInfo_m_MaterialNumber_set(HandleRef swigCPtr, HandleRef value) { Structs.SetMember(swigCPtr, "MaterialNumber", value); }
  public static IntPtr NodeInfo_m_ModuleNumber_get(HandleRef swigCPtr) { return Structs.GetMember(swigCPtr, "ModuleNumber", "VectorByte"); }
  public static void NodeInfo_m_ModuleNumber_set(HandleRef swigCPtr, HandleRef value) { Structs.SetMember(swigCPtr, "ModuleNumber", value); }
  /// <summary>
  /// NodeId is an int field.
  /// </summary>
  public static int NodeInfo_m_NodeId_get(HandleRef swigCPtr) { return Structs.Get<int>(swigCPtr, "NodeId"); }
  public static void NodeInfo_m_NodeId_set(HandleRef swigCPtr, int value) { Structs.Set(swigCPtr, "NodeId", value); }
  public static uint NodeInfo_m_NvConfigVersion_get(HandleRef swigCPtr) { return Structs.Get<uint>(swigCPtr, "NvConfigVersion"); }
  public static void NodeInfo_m_NvConfigVersion_set(HandleRef swigCPtr, uint value) { Structs.Set(swigCPtr, "NvConfigVersion", value); }
  public static IntPtr NodeInfo_m_SerialNumber_get(HandleRef swigCPtr) { return Structs.GetMember(swigCPtr, "SerialNumber", "VectorByte"); }
  public static void NodeInfo_m_SerialNumber_set(HandleRef swigCPtr, HandleRef value) { Structs.SetMember(swigCPtr, "SerialNumber", value); }
  public static int PLATE_UID_SIZE_get() { return Constants.PLATE_UID_SIZE; }
  /// <summary>
  /// PlateInfo nests DgInfo, DrInfo and TcInfo. Each GetMember call for them uses the field name as
  /// the type name as well.
  /// </summary>
  public static IntPtr PlateInfo_m_DgInfo_get(HandleRef swigCPtr) { return Structs.GetMember(swigCPtr, "DgInfo", "DgInfo"); }
  public static void PlateInfo_m_DgInfo_set(HandleRef swigCPtr, HandleRef value) { Structs.SetMember(swigCPtr, "DgInfo", value); }
  /// <summary>
  /// DoDg, DoDr and DoTc are three independent bools, each read and written on its own.
  /// </summary>
  public static bool PlateInfo_m_DoDg_get(HandleRef swigCPtr) { return Structs.Get<bool>(swigCPtr, "DoDg"); }
  public static void PlateInfo_m_DoDg_set(HandleRef swigCPtr, bool value) { Structs.Set(swigCPtr, "DoDg", value); }
  public static bool PlateInfo_m_DoDr_get(HandleRef swigCPtr) { return Structs.Get<bool>(swigCPtr, "DoDr"); }
  public static void PlateInfo_m_DoDr_set(HandleRef swigCPtr, bool value) { Structs.Set(swigCPtr, "DoDr", value); }
  public static bool PlateInfo_m_DoTc_get(HandleRef swigCPtr) { return Structs.Get<bool>(swigCPtr, "DoTc"); }
  public static void PlateInfo_m_DoTc_set(HandleRef swigCPtr, bool value) { Structs.Set(swigCPtr, "DoTc", value); }
  public static IntPtr PlateInfo_m_DrInfo_get(HandleRef swigCPtr) { return Structs.GetMember(swigCPtr, "DrInfo", "DrInfo"); }
  public static void PlateInfo_m_DrInfo_set(HandleRef swigCPtr, HandleRef value) { Structs.SetMember(swigCPtr, "DrInfo", value); }
  /// <summary>
  /// PlateUId is a nested VectorByte. Its length is not checked against PLATE_UID_SIZE here.
  /// </summary>
  public static IntPtr PlateInfo_m_PlateUId_get(HandleRef swigCPtr) { return Structs.GetMember(swigCPtr, "PlateUId", "VectorByte"); }
  public static void PlateInfo_m_PlateUId_set(HandleRef swigCPtr, HandleRef value) { Structs.SetMember(swigCPtr, "PlateUId", value); }
  public static string PlateInfo_m_RipFolderPath_get(HandleRef swigCPtr) { return Structs.GetString(swigCPtr, "RipFolderPath"); }
  public static void PlateInfo_m_RipFolderPath_set(HandleRef swigCPtr, string value) { Structs.SetString(swigCPtr, "RipFolderPath", value); }
  public static int PlateInfo_m_SlotNum_get(HandleRef swigCPtr) { return Structs.Get<int>(swigCPtr, "SlotNum"); }
  public static void PlateInfo_m_SlotNum_set(HandleRef swigCPtr, int value) { Structs.Set(swigCPtr, "SlotNum", value); }
  public static IntPtr PlateInfo_m_TcInfo_get(HandleRef swigCPtr) { return Structs.GetMember(swigCPtr, "TcInfo", "TcInfo"); }
  public static void PlateInfo_m_TcInfo_set(HandleRef swigCPtr, HandleRef value) { Structs.SetMember(swigCPtr, "TcInfo", value); }
  /// <summary>
  /// The field string keeps the member's spelling, WaitTimeBeforeSchdulingInS, exactly. Renaming
  /// one side alone would break the match.
  /// </summary>
  public static float PlateInfo_m_WaitTimeBeforeSchdulingInS_get(HandleRef swigCPtr) { return Structs.Get<float>(swigCPtr, "WaitTimeBeforeSchdulingInS"); }
  public static void PlateInfo_m_WaitTimeBeforeSchdulingInS_set(HandleRef swigCPtr, float value) { Structs.Set(swigCPtr, "WaitTimeBeforeSchdulingInS", value); }
  public static int SW_ERROR_CODE_ADDITIONS_START_VALUE_get() { return Constants.SW_ERROR_CODE_ADDITIONS_START_VALUE; }
  /// <summary>
  /// TcInfo carries EstimatedRunTime and LidForce as ushort and Status as int.
  /// </summary>
  public static ushort TcInfo_m_EstimatedRunTime_get(HandleRef swigCPtr) { return Structs.Get<ushort>(swigCPtr, "EstimatedRunTime"); }
  public static void TcInfo_m_EstimatedRunTime_set(HandleRef swigCPtr, ushort value) { Structs.Set(swigCPtr, "EstimatedRunTime", value); }
  public static ushort TcInfo_m_LidForce_get(HandleRef swigCPtr) { return Structs.Get<ushort>(swigCPtr, "LidForce"); }
  public static void TcInfo_m_LidForce_set(HandleRef swigCPtr, ushort value) { Structs.Set(swigCPtr, "LidForce", value); }
  public static int TcInfo_m_Status_get(HandleRef swigCPtr) { return Structs.Get<int>(swigCPtr, "Status"); }
  public static void TcInfo_m_Status_set(HandleRef swigCPtr, int value) { Structs.Set(swigCPtr, "Status", value); }
  /// <summary>
  /// ThermalProtocolName and ThermalProtocol are two separate string fields, each with its own get
  /// and set.
  /// </summary>
  public static string TcInfo_m_ThermalProtocolName_get(HandleRef swigCPtr) { return Structs.GetString(swigCPtr, "ThermalProtocolName"); }
  public static void TcInfo_m_ThermalProtocolName_set(HandleRef swigCPtr, string value) { Structs.SetString(swigCPtr, "ThermalProtocolName", value); }
  public static string TcInfo_m_ThermalProtocol_get(HandleRef swigCPtr) { return Structs.GetString(swigCPtr, "ThermalProtocol"); }
  public static void TcInfo_m_ThermalProtocol_set(HandleRef swigCPtr, string value) { Structs.SetString(swigCPtr, "ThermalProtocol", value); }
  /// <summary>
  /// VectorByte reads elements by value with GetItem&lt;byte&gt;. It has Add, Clear, getitem and
  /// size but no copy variant.
  /// </summary>
  public static void VectorByte_Add(HandleRef swigCPtr, byte x) { Vectors.Add(swigCPtr, x); }
  public static void VectorByte_Clear(HandleRef swigCPtr) { Vectors.Clear(swigCPtr); }
  public static byte VectorByte_getitem(HandleRef swigCPtr, int index) { return Vectors.GetItem<byte>(swigCPtr, index); }
  public static uint VectorByte_size(HandleRef swigCPtr) { return Vectors.Size(swigCPtr); }
  /// <summary>
  /// Record vectors add elements by handle. What Vectors.Add keeps from that handle is left to
  /// Vectors.
  /// </summary>
  public static void VectorChipInfo_Add(HandleRef swigCPtr, HandleRef x) { Vectors.Add(swigCPtr, x); }
  public static void VectorChipInfo_Clear(HandleRef swigCPtr) { Vectors.Clear(swigCPtr); }
  /// <summary>
  /// ChipInfo and NodeInfo vectors have two readers: getitem goes to GetItemRef and getitemcopy
  /// goes to GetItemCopy. The proxies wrap the first with the ownership flag false and the second
  /// with true.
  /// </summary>
  public static IntPtr VectorChipInfo_getitem(HandleRef swigCPtr, int index) { return Vectors.GetItemRef(swigCPtr, index); }
  public static IntPtr VectorChipInfo_getitemcopy(HandleRef swigCPtr, int index) { return Vectors.GetItemCopy(swigCPtr, index); }
  /// <summary>
  /// Size is uint here; each proxy casts it to int for Count.
  /// </summary>
  public static uint VectorChipInfo_size(HandleRef swigCPtr) { return Vectors.Size(swigCPtr); }
  /// <summary>
  /// VectorInt reads elements by value with GetItem&lt;int&gt;. There is no copy variant.
  /// </summary>
  public static void VectorInt_Add(HandleRef swigCPtr, int x) { Vectors.Add(swigCPtr, x); }
  public static void VectorInt_Clear(HandleRef swigCPtr) { Vectors.Clear(swigCPtr); }
  public static int VectorInt_getitem(HandleRef swigCPtr, int index) { return Vectors.GetItem<int>(swigCPtr, index); }
  public static uint VectorInt_size(HandleRef swigCPtr) { return Vectors.Size(swigCPtr); }
  public static void VectorNodeInfo_Add(HandleRef swigCPtr, HandleRef x) { Vectors.Add(swigCPtr, x); }
  public static void VectorNodeInfo_Clear(HandleRef swigCPtr) { Vectors.Clear(swigCPtr); }
  public static IntPtr VectorNodeInfo_getitem(HandleRef swigCPtr, int index) { return Vectors.GetItemRef(swigCPtr, index); }
  public static IntPtr VectorNodeInfo_getitemcopy(HandleRef swigCPtr, int index) { return Vectors.GetItemCopy(swigCPtr, index); }
  public static uint VectorNodeInfo_size(HandleRef swigCPtr) { return Vectors.Size(swigCPtr); }
  /// <summary>
  /// VectorSlotStatus stores its enum as int. The proxy casts to int before Add and back to
  /// SlotLifecycleStatus after GetItem&lt;int&gt;, using the same calls as VectorInt.
  /// </summary>
  public static void VectorSlotStatus_Add(HandleRef swigCPtr, int x) { Vectors.Add(swigCPtr, x); }
  public static void VectorSlotStatus_Clear(HandleRef swigCPtr) { Vectors.Clear(swigCPtr); }
  public static int VectorSlotStatus_getitem(HandleRef swigCPtr, int index) { return Vectors.GetItem<int>(swigCPtr, index); }
  public static uint VectorSlotStatus_size(HandleRef swigCPtr) { return Vectors.Size(swigCPtr); }
  /// <summary>
  /// VectorWell has a wider set of forwarders than the other vectors: ranges, insert, remove,
  /// reverse, capacity and item assignment.
  /// </summary>
  public static void VectorWell_Add(HandleRef swigCPtr, HandleRef x) { Vectors.Add(swigCPtr, x); }
  public static void VectorWell_AddRange(HandleRef swigCPtr, HandleRef values) { Vectors.AddRange(swigCPtr, values); }
  public static void VectorWell_Clear(HandleRef swigCPtr) { Vectors.Clear(swigCPtr); }
  /// <summary>
  /// GetRange returns a raw pointer for an int index and count. Range checks, if any, are left to
  /// Vectors.
  /// </summary>
  public static IntPtr VectorWell_GetRange(HandleRef swigCPtr, int index, int count) { return Vectors.GetRange(swigCPtr, index, count); }
  public static void VectorWell_Insert(HandleRef swigCPtr, int index, HandleRef x) { Vectors.Insert(swigCPtr, index, x); }
  public static void VectorWell_InsertRange(HandleRef swigCPtr, int index, HandleRef values) { Vectors.InsertRange(swigCPtr, index, values); }
  public static void VectorWell_RemoveAt(HandleRef swigCPtr, int index) { Vectors.RemoveAt(swigCPtr, index); }
  public static void VectorWell_RemoveRange(HandleRef swigCPtr, int index, int count) { Vectors.RemoveRange(swigCPtr, index, count); }
  /// <summary>
  /// Repeat takes the value's handle and a count, but no vector handle.
  /// </summary>
  public static IntPtr VectorWell_Repeat(HandleRef value, int count) { return Vectors.Repeat(value, count); }
  /// <summary>
  /// Reverse suffix 0 passes only the handle. Suffix 1 adds an index and a count.
  /// </summary>
  public static void VectorWell_Reverse__SWIG_0(HandleRef swigCPtr) { Vectors.Reverse(swigCPtr); }
  public static void VectorWell_Reverse__SWIG_1(HandleRef swigCPtr, int index, int count) { Vectors.Reverse(swigCPtr, index, count); }
  public static void VectorWell_SetRange(HandleRef swigCPtr, int index, HandleRef values) { Vectors.SetRange(swigCPtr, index, values); }
  /// <summary>
  /// capacity and reserve use uint, while the index and count arguments elsewhere are int.
  /// </summary>
  public static uint VectorWell_capacity(HandleRef swigCPtr) { return Vectors.Capacity(swigCPtr); }
  public static IntPtr VectorWell_getitem(HandleRef swigCPtr, int index) { return Vectors.GetItemRef(swigCPtr, index); }
  public static IntPtr VectorWell_getitemcopy(HandleRef swigCPtr, int index) { return Vectors.GetItemCopy(swigCPtr, index); }
  public static void VectorWell_reserve(HandleRef swigCPtr, uint n) { Vectors.Reserve(swigCPtr, n); }
  /// <summary>
  /// setitem is the only element-assignment forwarder; no other vector type here has one.
  /// </summary>
  public static void VectorWell_setitem(HandleRef swigCPtr, int index, HandleRef val) { Vectors.SetItem(swigCPtr, index, val); }
  public static uint VectorWell_size(HandleRef swigCPtr) { return Vectors.Size(swigCPtr); }
  /// <summary>
  /// WELLS_PER_PLATE is read from Constants like the other constants.
  /// </summary>
  public static int WELLS_PER_PLATE_get() { return Constants.WELLS_PER_PLATE; }
  /// <summary>
  /// Well carries ChemistryType and Status as int, WellIndex as a byte and WellName as a string.
  /// </summary>
  public static int Well_m_ChemistryType_get(HandleRef swigCPtr) { return Structs.Get<int>(swigCPtr, "ChemistryType"); }
  public static void Well_m_ChemistryType_set(HandleRef swigCPtr, int value) { Structs.Set(swigCPtr, "ChemistryType", value); }
  public static int Well_m_Status_get(HandleRef swigCPtr) { return Structs.Get<int>(swigCPtr, "Status"); }
  public static void Well_m_Status_set(HandleRef swigCPtr, int value) { Structs.Set(swigCPtr, "Status", value); }
  public static byte Well_m_WellIndex_get(HandleRef swigCPtr) { return Structs.Get<byte>(swigCPtr, "WellIndex"); }
  public static void Well_m_WellIndex_set(HandleRef swigCPtr, byte value) { Structs.Set(swigCPtr, "WellIndex", value); }
  public static string Well_m_WellName_get(HandleRef swigCPtr) { return Structs.GetString(swigCPtr, "WellName"); }
  public static void Well_m_WellName_set(HandleRef swigCPtr, string value) { Structs.SetString(swigCPtr, "WellName", value); }
  /// <summary>
  /// Every delete_ forwarder calls NativeHeap.Free with the handle, whether the object is a record,
  /// a vector, a callback or InstrumentAPI. The vector proxies above call it only after clearing
  /// their ownership flag.
  /// </summary>
  public static void delete_BottleTags(HandleRef swigCPtr) { NativeHeap.Free(swigCPtr); }
  public static void delete_BottleVolumes(HandleRef swigCPtr) { NativeHeap.Free(swigCPtr); }
  public static void delete_BulkDataBottleTagDR(HandleRef swigCPtr) { NativeHeap.Free(swigCPtr); }
  public static void delete_BulkDataBottleTagP(HandleRef swigCPtr) { NativeHeap.Free(swigCPtr); }
  public static void delete_BulkDataPlateRfidTag(HandleRef swigCPtr) { NativeHeap.Free(swigCPtr); }
  public static void delete_ChipInfo(HandleRef swigCPtr) { NativeHeap.Free(swigCPtr); }
  public static void delete_ConsumableStatus(HandleRef swigCPtr) { NativeHeap.Free(swigCPtr); }
  public static void delete_DgInfo(HandleRef swigCPtr) { NativeHeap.Free(swigCPtr); }
  public static void delete_DrInfo(HandleRef swigCPtr) { NativeHeap.Free(swigCPtr); }
  public static void delete_IStatusCallback(HandleRef swigCPtr) { NativeHeap.Free(swigCPtr); }
  public static void delete_InstrumentAPI(HandleRef swigCPtr) { NativeHeap.Free(swigCPtr); }
  public static void delete_InstrumentInfo(HandleRef swigCPtr) { NativeHeap.Free(swigCPtr); }
  public static void delete_LogCallback(HandleRef swigCPtr) { NativeHeap.Free(swigCPtr); }
  public static void delete_NodeInfo(HandleRef swigCPtr) { NativeHeap.Free(swigCPtr); }
  public static void delete_PlateInfo(HandleRef swigCPtr) { NativeHeap.Free(swigCPtr); }
  public static void delete_TcInfo(HandleRef swigCPtr) { NativeHeap.Free(swigCPtr); }
  public static void delete_VectorByte(HandleRef swigCPtr) { NativeHeap.Free(swigCPtr); }
  public static void delete_VectorChipInfo(HandleRef swigCPtr) { NativeHeap.Free(swigCPtr); }
  public static void delete_VectorInt(HandleRef swigCPtr) { NativeHeap.Free(swigCPtr); }
  public static void delete_VectorNodeInfo(HandleRef swigCPtr) { NativeHeap.Free(swigCPtr); }
  public static void delete_VectorSlotStatus(HandleRef swigCPtr) { NativeHeap.Free(swigCPtr); }
  public static void delete_VectorWell(HandleRef swigCPtr) { NativeHeap.Free(swigCPtr); }
  public static void delete_Well(HandleRef swigCPtr) { NativeHeap.Free(swigCPtr); }
  /// <summary>
  /// Records are created by Structs.New with the record's type name as a string. It is the same
  /// name the getters pass to GetMember for nested records.
  /// </summary>
  public static IntPtr new_BottleTags() { return Structs.New("BottleTags"); }
  public static IntPtr new_BottleVolumes() { return Structs.New("BottleVolumes"); }
  public static IntPtr new_BulkDataBottleTagDR() { return Structs.New("BulkDataBottleTagDR"); }
  public static IntPtr new_BulkDataBottleTagP() { return Structs.New("BulkDataBottleTagP"); }
  public static IntPtr new_BulkDataPlateRfidTag() { return Structs.New("BulkDataPlateRfidTag"); }
  public static IntPtr new_ChipInfo() { return Structs.New("ChipInfo"); }
  public static IntPtr new_ConsumableStatus() { return Structs.New("ConsumableStatus"); }
  public static IntPtr new_DgInfo() { return Structs.New("DgInfo"); }
  public static IntPtr new_DrInfo() { return Structs.New("DrInfo"); }
  /// <summary>
  /// The two callback types, IStatusCallback and LogCallback, are created through Directors.New
  /// instead of Structs.New.
  /// </summary>
  public static IntPtr new_IStatusCallback() { return Directors.New("IStatusCallback"); }
  public static IntPtr new_InstrumentInfo() { return Structs.New("InstrumentInfo"); }
  public static IntPtr new_LogCallback() { return Directors.New("LogCallback"); }
  public static IntPtr new_NodeInfo() { return Structs.New("NodeInfo"); }
  public static IntPtr new_PlateInfo() { return Structs.New("PlateInfo"); }
  public static IntPtr new_TcInfo() { return Structs.New("TcInfo"); }
  /// <summary>
  /// Vectors.New receives no element type, so every vector kind is created by the same call.
  /// </summary>
  public static IntPtr new_VectorByte__SWIG_0() { return Vectors.New(); }
  /// <summary>
  /// Overloads taking an int capacity exist only for VectorByte and VectorWell.
  /// </summary>
  public static IntPtr new_VectorByte__SWIG_2(int capacity) { return Vectors.New(capacity); }
  public static IntPtr new_VectorChipInfo__SWIG_0() { return Vectors.New(); }
  public static IntPtr new_VectorInt__SWIG_0() { return Vectors.New(); }
  public static IntPtr new_VectorNodeInfo__SWIG_0() { return Vectors.New(); }
  public static IntPtr new_VectorSlotStatus__SWIG_0() { return Vectors.New(); }
  public static IntPtr new_VectorWell__SWIG_0() { return Vectors.New(); }
  /// <summary>
  /// VectorWell's copy constructor passes the other vector's handle to Vectors.NewCopy.
  /// </summary>
  public static IntPtr new_VectorWell__SWIG_1(HandleRef other) { return Vectors.NewCopy(other); }
  public static IntPtr new_VectorWell__SWIG_2(int capacity) { return Vectors.New(capacity); }
  public static IntPtr new_Well() { return Structs.New("Well"); }
}

}
