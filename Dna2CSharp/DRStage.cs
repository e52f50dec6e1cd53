/// <summary>
/// Managed handle for one native stage object. The base class keeps the upcast pointer and this
/// class keeps the derived pointer, so both must be released when the object is disposed.
/// </summary>
public class DRStage : IService {
  private System . Runtime . InteropServices . HandleRef swigCPtr ;
  private bool swigCMemOwnDerived ;

  /// <summary>
  /// Used when native code hands back a stage pointer. The base always owns its upcast reference,
  /// while cMemoryOwn decides only whether this wrapper deletes the derived object.
  /// </summary>
  internal
  DRStage ( System . IntPtr cPtr ,
  bool cMemoryOwn ) : base ( Dna2PINVOKE . DRStage_SWIGSmartPtrUpcast ( cPtr ) , true ) {
    // The ownership flag is stored before the handle so that Dispose sees both fields set
    // together.
    swigCMemOwnDerived = cMemoryOwn ;
    // HandleRef ties the wrapper's lifetime to the pointer, so the GC cannot finalise this object
    // while a native call is still using it.
    swigCPtr = new System . Runtime . InteropServices . HandleRef ( this , cPtr ) ;
  }

  internal
  static System . Runtime . InteropServices . HandleRef getCPtr (DRStage obj ) {
    // A null wrapper becomes a zero handle, which lets callers pass "no stage" to native code
    // without a null check.
    return ( obj == null ) ? new System . Runtime . InteropServices . HandleRef ( null , System . IntPtr . Zero ) : obj . swigCPtr ;
  }

  protected
  override void Dispose (bool disposing ) {
    // The lock stops two threads, or a finaliser and an explicit Dispose, from both reaching
    // delete_DRStage for the same pointer.
    lock ( this ) {
      // A zero handle means the wrapper is already disposed, so a second Dispose skips the native
      // delete and only reaches the base call.
      if ( swigCPtr . Handle != System . IntPtr . Zero ) {
        if ( swigCMemOwnDerived ) {
          // The flag is cleared before the delete, so any re-entry during the delete cannot free
          // the object twice.
          swigCMemOwnDerived = false ;
          Dna2PINVOKE . delete_DRStage ( swigCPtr ) ;
        }
        // The handle is zeroed even when this wrapper did not own the object, so later calls pass
        // a null pointer instead of a dangling one.
        swigCPtr = new System . Runtime . InteropServices . HandleRef ( null , System . IntPtr . Zero ) ;
      }
      // The base Dispose runs on every call, whether or not the handle was live, so the base can
      // release the reference it holds on the upcast pointer.
      base . Dispose ( disposing ) ;
    }
  }

  // """
  // @brief The up and running base class for any Stage service.
  // @param info The DeviceInfo struct built for the desired device.
  // @param serviceId The virtual port number that will be given
  // to this particular service instance.
  // Sets up the base channel up and running for sending messages, and subscribes
  // to common Stage events.
  // """
  public
  DRStage (DeviceInfo info , byte serviceId ) : this ( Dna2PINVOKE . new_DRStage ( DeviceInfo . getCPtr ( info ) , serviceId ) , true ) {
    // The native constructor reports failure through the pending-exception slot rather than by
    // throwing. The check has to come immediately; otherwise the error would surface on some
    // later, unrelated native call.
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
  }

  // """
  // @brief Verifies whether the Stage is at the latest firmware or not.
  // @return Returns false if the Stage needs a firmware update, true if the
  // Stage is up to date.
  // """
  public
  bool VerifyApiVersion ( ) {
    // The native result is held in a local first, because the pending-exception check must run
    // before the value is returned.
    bool ret = Dna2PINVOKE . DRStage_VerifyApiVersion ( swigCPtr ) ;
    // Any native failure is rethrown here as a managed exception. In that case the bool result is
    // discarded.
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sends the Home Stage command to the DNA-Powered Stage.
  // @return Returns a Response object containing the result of the
  // call.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response HomeStage (System . UInt64 asyncId ) {
    // Every command wraps the native result in a Response with ownership true, so that Response
    // frees the native result when it is disposed. The asyncId is passed through unchanged so that
    // the caller can match the result to this task.
    Response ret = new Response ( Dna2PINVOKE . DRStage_HomeStage__SWIG_0 ( swigCPtr , asyncId ) , true ) ;
    // This is the same check-after-every-native-call rule that all the wrappers follow. Removing
    // it leaves the error pending for the next call.
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sends the Home Stage command to the DNA-Powered Stage.
  // @return Returns a Response object containing the result of the
  // call.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response HomeStage ( ) {
    // The overload without asyncId calls its own native entry point, so whatever id or default the
    // native side uses is not chosen here.
    Response ret = new Response ( Dna2PINVOKE . DRStage_HomeStage__SWIG_1 ( swigCPtr ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sends the Move To Well command to the DNA-Powered Stage.
  // @return Returns a Response object containing the result of the
  // call.
  // @param wellindex Well Index.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response GoToWell (byte wellindex , System . UInt64 asyncId ) {
    // wellindex is a byte, so only indices 0 to 255 can be sent. No range check is done in this
    // layer; the device's Response carries any rejection.
    Response ret = new Response ( Dna2PINVOKE . DRStage_GoToWell__SWIG_0 ( swigCPtr , wellindex , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sends the Move To Well command to the DNA-Powered Stage.
  // @return Returns a Response object containing the result of the
  // call.
  // @param wellindex Well Index.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response GoToWell (byte wellindex ) {
    // Calls the native entry point without an asyncId; the same byte range applies to wellindex.
    Response ret = new Response ( Dna2PINVOKE . DRStage_GoToWell__SWIG_1 ( swigCPtr , wellindex ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sends the Move to Waste Well command to the DNA-Powered Stage.
  // @return Returns a Response object containing the result of the
  // call.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response GoToWasteWell (System . UInt64 asyncId ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_GoToWasteWell__SWIG_0 ( swigCPtr , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sends the Move to Waste Well command to the DNA-Powered Stage.
  // @return Returns a Response object containing the result of the
  // call.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response GoToWasteWell ( ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_GoToWasteWell__SWIG_1 ( swigCPtr ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sends the Raise Stage to Waste Well Position command to the DNA-Powered Stage.
  // @return Returns a Response object containing the result of the
  // call.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response RaiseStageToWasteWellPosition (System . UInt64 asyncId ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_RaiseStageToWasteWellPosition__SWIG_0 ( swigCPtr , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sends the Raise Stage to Waste Well Position command to the DNA-Powered Stage.
  // @return Returns a Response object containing the result of the
  // call.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response RaiseStageToWasteWellPosition ( ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_RaiseStageToWasteWellPosition__SWIG_1 ( swigCPtr ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sends the Move to Venting Position command to the DNA-Powered Stage.
  // @return Returns a Response object containing the result of the
  // call.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response VentTheWell (System . UInt64 asyncId ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_VentTheWell__SWIG_0 ( swigCPtr , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sends the Move to Venting Position command to the DNA-Powered Stage.
  // @return Returns a Response object containing the result of the
  // call.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response VentTheWell ( ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_VentTheWell__SWIG_1 ( swigCPtr ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sends the Move to Rinse In Position command to the DNA-Powered Stage.
  // @return Returns a Response object containing the result of the
  // call.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response RinseInTheWell (System . UInt64 asyncId ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_RinseInTheWell__SWIG_0 ( swigCPtr , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sends the Move to Rinse In Position command to the DNA-Powered Stage.
  // @return Returns a Response object containing the result of the
  // call.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response RinseInTheWell ( ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_RinseInTheWell__SWIG_1 ( swigCPtr ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sends the Move to Retract Position command to the DNA-Powered Stage.
  // @return Returns a Response object containing the result of the
  // call.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response GoToRetractPosition (System . UInt64 asyncId ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_GoToRetractPosition__SWIG_0 ( swigCPtr , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sends the Move to Retract Position command to the DNA-Powered Stage.
  // @return Returns a Response object containing the result of the
  // call.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response GoToRetractPosition ( ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_GoToRetractPosition__SWIG_1 ( swigCPtr ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sends the Move to Salvation Position command to the DNA-Powered Stage.
  // @return Returns a Response object containing the result of the
  // call.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response GoToSalvationPosition (System . UInt64 asyncId ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_GoToSalvationPosition__SWIG_0 ( swigCPtr , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sends the Move to Salvation Position command to the DNA-Powered Stage.
  // @return Returns a Response object containing the result of the
  // call.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response GoToSalvationPosition ( ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_GoToSalvationPosition__SWIG_1 ( swigCPtr ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sends the Move to Bottom Find Start Position command to the DNA-Powered Stage.
  // @return Returns a Response object containing the result of the
  // call.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response PositionToStartFindingBottom (System . UInt64 asyncId ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_PositionToStartFindingBottom__SWIG_0 ( swigCPtr , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sends the Move to Bottom Find Start Position command to the DNA-Powered Stage.
  // @return Returns a Response object containing the result of the
  // call.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response PositionToStartFindingBottom ( ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_PositionToStartFindingBottom__SWIG_1 ( swigCPtr ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sends the Bottom Find and Retract command to the DNA-Powered Stage.
  // @return Returns a Response object containing the result of the
  // call.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response BottomFindAndRetract (System . UInt64 asyncId ) {
    // Bottom find and retract are sent as one native command, not as two separate motions.
    Response ret = new Response ( Dna2PINVOKE . DRStage_BottomFindAndRetract__SWIG_0 ( swigCPtr , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sends the Bottom Find and Retract command to the DNA-Powered Stage.
  // @return Returns a Response object containing the result of the
  // call.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response BottomFindAndRetract ( ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_BottomFindAndRetract__SWIG_1 ( swigCPtr ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sends the position Z for calibration command to the DNA-Powered Stage.
  // @return Returns a Response object containing the result of the
  // call.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response PositionZForCalibration (System . UInt64 asyncId ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_PositionZForCalibration__SWIG_0 ( swigCPtr , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sends the position Z for calibration command to the DNA-Powered Stage.
  // @return Returns a Response object containing the result of the
  // call.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response PositionZForCalibration ( ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_PositionZForCalibration__SWIG_1 ( swigCPtr ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sends the do Z calibration motion command to the DNA-Powered Stage.
  // @return Returns a Response object containing the result of the
  // call.
  // @param direction The 1. Up or 0. Down direction.
  // @param limit The position ceiling for the motion in mm.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response DoZCalibrationMotion (byte direction , float limit , System . UInt64 asyncId ) {
    // direction is passed as a raw byte. The documented values are 1 for up and 0 for down, and
    // any other value reaches the device unchanged. limit is a ceiling in mm.
    Response ret = new Response ( Dna2PINVOKE . DRStage_DoZCalibrationMotion__SWIG_0 ( swigCPtr , direction , limit , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sends the do Z calibration motion command to the DNA-Powered Stage.
  // @return Returns a Response object containing the result of the
  // call.
  // @param direction The 1. Up or 0. Down direction.
  // @param limit The position ceiling for the motion in mm.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response DoZCalibrationMotion (byte direction , float limit ) {
    // Same motion without an asyncId; direction and limit follow the same rules.
    Response ret = new Response ( Dna2PINVOKE . DRStage_DoZCalibrationMotion__SWIG_1 ( swigCPtr , direction , limit ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sends the do X calibration motion command to the DNA-Powered Stage.
  // @return Returns a Response object containing the result of the
  // call.
  // @param direction The 1. Up or 0. Down direction.
  // @param limit The position ceiling for the motion in mm.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response DoXCalibrationMotion (byte direction , float limit , System . UInt64 asyncId ) {
    // X calibration motion uses the same direction byte and mm ceiling as the Z variant.
    Response ret = new Response ( Dna2PINVOKE . DRStage_DoXCalibrationMotion__SWIG_0 ( swigCPtr , direction , limit , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sends the do X calibration motion command to the DNA-Powered Stage.
  // @return Returns a Response object containing the result of the
  // call.
  // @param direction The 1. Up or 0. Down direction.
  // @param limit The position ceiling for the motion in mm.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response DoXCalibrationMotion (byte direction , float limit ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_DoXCalibrationMotion__SWIG_1 ( swigCPtr , direction , limit ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sends the do Y calibration motion command to the DNA-Powered Stage.
  // @return Returns a Response object containing the result of the
  // call.
  // @param direction The 1. Up or 0. Down direction.
  // @param limit The position ceiling for the motion in mm.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response DoYCalibrationMotion (byte direction , float limit , System . UInt64 asyncId ) {
    // Y calibration motion uses the same direction byte and mm ceiling as the Z variant.
    Response ret = new Response ( Dna2PINVOKE . DRStage_DoYCalibrationMotion__SWIG_0 ( swigCPtr , direction , limit , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sends the do Y calibration motion command to the DNA-Powered Stage.
  // @return Returns a Response object containing the result of the
  // call.
  // @param direction The 1. Up or 0. Down direction.
  // @param limit The position ceiling for the motion in mm.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response DoYCalibrationMotion (byte direction , float limit ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_DoYCalibrationMotion__SWIG_1 ( swigCPtr , direction , limit ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sends the Move to Surface Find Position command to the DNA-Powered Stage.
  // @return Returns a Response object containing the result of the
  // call.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response GoToSurfaceFindPosition (System . UInt64 asyncId ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_GoToSurfaceFindPosition__SWIG_0 ( swigCPtr , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sends the Move to Surface Find Position command to the DNA-Powered Stage.
  // @return Returns a Response object containing the result of the
  // call.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response GoToSurfaceFindPosition ( ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_GoToSurfaceFindPosition__SWIG_1 ( swigCPtr ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sends the Go to edge find position command to the DNA-Powered Stage.
  // @return Returns a Response object containing the result of the
  // call.
  // @param edgeindex Edge find index.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response GoToEdgeFindPosition (byte edgeindex , System . UInt64 asyncId ) {
    // edgeindex is forwarded as a byte, range 0 to 255, and is not checked in this layer.
    Response ret = new Response ( Dna2PINVOKE . DRStage_GoToEdgeFindPosition__SWIG_0 ( swigCPtr , edgeindex , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sends the Go to edge find position command to the DNA-Powered Stage.
  // @return Returns a Response object containing the result of the
  // call.
  // @param edgeindex Edge find index.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response GoToEdgeFindPosition (byte edgeindex ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_GoToEdgeFindPosition__SWIG_1 ( swigCPtr , edgeindex ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sends the Go to calibration hole position command to the DNA-Powered Stage.
  // @return Returns a Response object containing the result of the
  // call.
  // @param holeindex Hole calibration index.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response GoToCalibrationHolePosition (byte holeindex , System . UInt64 asyncId ) {
    // holeindex is forwarded as a byte, range 0 to 255, and is not checked in this layer.
    Response ret = new Response ( Dna2PINVOKE . DRStage_GoToCalibrationHolePosition__SWIG_0 ( swigCPtr , holeindex , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sends the Go to calibration hole position command to the DNA-Powered Stage.
  // @return Returns a Response object containing the result of the
  // call.
  // @param holeindex Hole calibration index.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response GoToCalibrationHolePosition (byte holeindex ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_GoToCalibrationHolePosition__SWIG_1 ( swigCPtr , holeindex ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Get the API version of the firmware on the Stage.
  // @param asyncId The asynchronous id to be assigned to this task.
  // @return Returns a Response object containing the result of the
  // call.
  // """
  public
  Response ApiVersion (System . UInt64 asyncId ) {
    // Returns the version as a Response. VerifyApiVersion, by contrast, reduces the comparison to
    // a bool.
    Response ret = new Response ( Dna2PINVOKE . DRStage_ApiVersion__SWIG_0 ( swigCPtr , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Get the API version of the firmware on the Stage.
  // @return Returns a Response object containing the result of the
  // call.
  // """
  public
  Response ApiVersion ( ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_ApiVersion__SWIG_1 ( swigCPtr ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Writes the configuration from firmware to EEPROM.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response SaveConfig (System . UInt64 asyncId ) {
    // Persists the current firmware configuration. Values written by the setter overloads below
    // are not made permanent by those calls alone.
    Response ret = new Response ( Dna2PINVOKE . DRStage_SaveConfig__SWIG_0 ( swigCPtr , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Writes the configuration from firmware to EEPROM.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response SaveConfig ( ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_SaveConfig__SWIG_1 ( swigCPtr ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the XAxis Home Speed for the device. Setting to 0 resets to default value.
  // @param xaxishomespeed XAxis Home Speed.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response XAxisHomeSpeed (float xaxishomespeed , System . UInt64 asyncId ) {
    // Write overload. Passing 0 asks the device to restore its default value rather than storing
    // zero.
    Response ret = new Response ( Dna2PINVOKE . DRStage_XAxisHomeSpeed__SWIG_0 ( swigCPtr , xaxishomespeed , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the XAxis Home Speed for the device. Setting to 0 resets to default value.
  // @param xaxishomespeed XAxis Home Speed.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response XAxisHomeSpeed (float xaxishomespeed ) {
    // Overload resolution matters for this group. A call like XAxisHomeSpeed(5) with an int
    // argument binds to the UInt64 overload, because ulong converts implicitly to float but not
    // the other way. That call reads the value with asyncId 5. Write 5f to set it.
    Response ret = new Response ( Dna2PINVOKE . DRStage_XAxisHomeSpeed__SWIG_1 ( swigCPtr , xaxishomespeed ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves the XAxis Home Speed for the device.
  // @param xaxishomespeed XAxis Home Speed.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response XAxisHomeSpeed (System . UInt64 asyncId ) {
    // Read overload. The UInt64 argument is only the asyncId and is never taken as a value to
    // store.
    Response ret = new Response ( Dna2PINVOKE . DRStage_XAxisHomeSpeed__SWIG_2 ( swigCPtr , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves the XAxis Home Speed for the device.
  // @param xaxishomespeed XAxis Home Speed.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response XAxisHomeSpeed ( ) {
    // Read overload without an asyncId.
    Response ret = new Response ( Dna2PINVOKE . DRStage_XAxisHomeSpeed__SWIG_3 ( swigCPtr ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the XAxis Slope for the device. Set nonzero to change, zero to read back. Setting to 0 resets to default value.
  // @param xaxisslope XAxis Slope.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response XAxisSlope (float xaxisslope , System . UInt64 asyncId ) {
    // Passing 0 asks the device to reset the slope to its default. An int literal binds to the
    // UInt64 read overload instead of this setter.
    Response ret = new Response ( Dna2PINVOKE . DRStage_XAxisSlope__SWIG_0 ( swigCPtr , xaxisslope , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the XAxis Slope for the device. Set nonzero to change, zero to read back. Setting to 0 resets to default value.
  // @param xaxisslope XAxis Slope.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response XAxisSlope (float xaxisslope ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_XAxisSlope__SWIG_1 ( swigCPtr , xaxisslope ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves the XAxis Slope for the device.
  // @param xaxisslope XAxis Slope.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response XAxisSlope (System . UInt64 asyncId ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_XAxisSlope__SWIG_2 ( swigCPtr , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves the XAxis Slope for the device.
  // @param xaxisslope XAxis Slope.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response XAxisSlope ( ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_XAxisSlope__SWIG_3 ( swigCPtr ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the X axis pitch for the device. Set nonzero to change, zero to read back. Zero resets to default value.
  // @param xpitch X axis pitch.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response XPitch (float xpitch , System . UInt64 asyncId ) {
    // Passing 0 resets the pitch to its default. An int literal binds to the UInt64 read overload
    // instead of this setter.
    Response ret = new Response ( Dna2PINVOKE . DRStage_XPitch__SWIG_0 ( swigCPtr , xpitch , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the X axis pitch for the device. Set nonzero to change, zero to read back. Zero resets to default value.
  // @param xpitch X axis pitch.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response XPitch (float xpitch ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_XPitch__SWIG_1 ( swigCPtr , xpitch ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves the X axis pitch for the device.
  // @param xpitch X axis pitch.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response XPitch (System . UInt64 asyncId ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_XPitch__SWIG_2 ( swigCPtr , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves the X axis pitch for the device.
  // @param xpitch X axis pitch.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response XPitch ( ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_XPitch__SWIG_3 ( swigCPtr ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the XmmPerMicroStep for the device. Setting to 0 resets to default value.
  // @param xmmpermicrostep XmmPerMicroStep.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response XmmPerMicroStep (float xmmpermicrostep , System . UInt64 asyncId ) {
    // Passing 0 resets the value to its default. An int literal binds to the UInt64 read overload
    // instead of this setter.
    Response ret = new Response ( Dna2PINVOKE . DRStage_XmmPerMicroStep__SWIG_0 ( swigCPtr , xmmpermicrostep , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the XmmPerMicroStep for the device. Setting to 0 resets to default value.
  // @param xmmpermicrostep XmmPerMicroStep.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response XmmPerMicroStep (float xmmpermicrostep ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_XmmPerMicroStep__SWIG_1 ( swigCPtr , xmmpermicrostep ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the XmmPerMicroStep for the device.
  // @param xmmpermicrostep XmmPerMicroStep.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response XmmPerMicroStep (System . UInt64 asyncId ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_XmmPerMicroStep__SWIG_2 ( swigCPtr , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the XmmPerMicroStep for the device.
  // @param xmmpermicrostep XmmPerMicroStep.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response XmmPerMicroStep ( ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_XmmPerMicroStep__SWIG_3 ( swigCPtr ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the XMicroStepPerStep for the device. Setting to 0 resets to default value.
  // @param xmicrostepperstep XMicroStepPerStep.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response XMicroStepPerStep (byte xmicrostepperstep , System . UInt64 asyncId ) {
    // Byte setter. A constant int literal such as 4 picks this overload, because byte converts
    // implicitly to ulong. A non-constant int variable matches neither overload and must be cast.
    Response ret = new Response ( Dna2PINVOKE . DRStage_XMicroStepPerStep__SWIG_0 ( swigCPtr , xmicrostepperstep , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the XMicroStepPerStep for the device. Setting to 0 resets to default value.
  // @param xmicrostepperstep XMicroStepPerStep.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response XMicroStepPerStep (byte xmicrostepperstep ) {
    // Byte setter without an asyncId. Passing 0 resets the value to its default.
    Response ret = new Response ( Dna2PINVOKE . DRStage_XMicroStepPerStep__SWIG_1 ( swigCPtr , xmicrostepperstep ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the XMicroStepPerStep for the device.
  // @param xmicrostepperstep XMicroStepPerStep.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response XMicroStepPerStep (System . UInt64 asyncId ) {
    // Read overload. A byte argument never reaches this overload, because the byte setter above
    // wins.
    Response ret = new Response ( Dna2PINVOKE . DRStage_XMicroStepPerStep__SWIG_2 ( swigCPtr , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the XMicroStepPerStep for the device.
  // @param xmicrostepperstep XMicroStepPerStep.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response XMicroStepPerStep ( ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_XMicroStepPerStep__SWIG_3 ( swigCPtr ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the XDir out of flag for the device. Setting to 0 resets to default value.
  // @param xdiroutofflag XDir out of flag.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response XDirOutOfFlag (byte xdiroutofflag , System . UInt64 asyncId ) {
    // Byte setter. Passing 0 resets to the default, so 0 cannot be stored as a flag value through
    // this call.
    Response ret = new Response ( Dna2PINVOKE . DRStage_XDirOutOfFlag__SWIG_0 ( swigCPtr , xdiroutofflag , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the XDir out of flag for the device. Setting to 0 resets to default value.
  // @param xdiroutofflag XDir out of flag.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response XDirOutOfFlag (byte xdiroutofflag ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_XDirOutOfFlag__SWIG_1 ( swigCPtr , xdiroutofflag ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the XDir out of flag for the device.
  // @param xdiroutofflag XDir out of flag.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response XDirOutOfFlag (System . UInt64 asyncId ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_XDirOutOfFlag__SWIG_2 ( swigCPtr , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the XDir out of flag for the device.
  // @param xdiroutofflag XDir out of flag.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response XDirOutOfFlag ( ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_XDirOutOfFlag__SWIG_3 ( swigCPtr ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the YAxis Home Speed for the device. Setting to 0 resets to default value.
  // @param yaxishomespeed YAxis Home Speed.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response YAxisHomeSpeed (float yaxishomespeed , System . UInt64 asyncId ) {
    // Float setter for Y. The same int-literal rule as the X axis applies, so write 5f to set the
    // value.
    Response ret = new Response ( Dna2PINVOKE . DRStage_YAxisHomeSpeed__SWIG_0 ( swigCPtr , yaxishomespeed , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the YAxis Home Speed for the device. Setting to 0 resets to default value.
  // @param yaxishomespeed YAxis Home Speed.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response YAxisHomeSpeed (float yaxishomespeed ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_YAxisHomeSpeed__SWIG_1 ( swigCPtr , yaxishomespeed ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the YAxis Home Speed for the device.
  // @param yaxishomespeed YAxis Home Speed.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response YAxisHomeSpeed (System . UInt64 asyncId ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_YAxisHomeSpeed__SWIG_2 ( swigCPtr , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the YAxis Home Speed for the device.
  // @param yaxishomespeed YAxis Home Speed.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response YAxisHomeSpeed ( ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_YAxisHomeSpeed__SWIG_3 ( swigCPtr ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the YAxis Slope for the device. Set nonzero to change, zero to read back. Setting to 0 resets to default value.
  // @param yaxisslope YAxis Slope.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response YAxisSlope (float yaxisslope , System . UInt64 asyncId ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_YAxisSlope__SWIG_0 ( swigCPtr , yaxisslope , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the YAxis Slope for the device. Set nonzero to change, zero to read back. Setting to 0 resets to default value.
  // @param yaxisslope YAxis Slope.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response YAxisSlope (float yaxisslope ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_YAxisSlope__SWIG_1 ( swigCPtr , yaxisslope ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the YAxis Slope for the device.
  // @param yaxisslope YAxis Slope.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response YAxisSlope (System . UInt64 asyncId ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_YAxisSlope__SWIG_2 ( swigCPtr , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the YAxis Slope for the device.
  // @param yaxisslope YAxis Slope.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response YAxisSlope ( ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_YAxisSlope__SWIG_3 ( swigCPtr ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the YAxis pitch for the device. Set nonzero to change, zero to read back. Setting to 0 resets to default value.
  // @param ypitch YAxis pitch.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response YPitch (float ypitch , System . UInt64 asyncId ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_YPitch__SWIG_0 ( swigCPtr , ypitch , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the YAxis pitch for the device. Set nonzero to change, zero to read back. Setting to 0 resets to default value.
  // @param ypitch YAxis pitch.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response YPitch (float ypitch ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_YPitch__SWIG_1 ( swigCPtr , ypitch ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the YAxis pitch for the device.
  // @param ypitch YAxis pitch.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response YPitch (System . UInt64 asyncId ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_YPitch__SWIG_2 ( swigCPtr , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the YAxis pitch for the device.
  // @param ypitch YAxis pitch.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response YPitch ( ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_YPitch__SWIG_3 ( swigCPtr ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the YmmPerMicroStep for the device. Setting to 0 resets to default value.
  // @param ymmpermicrostep YmmPerMicroStep.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response YmmPerMicroStep (float ymmpermicrostep , System . UInt64 asyncId ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_YmmPerMicroStep__SWIG_0 ( swigCPtr , ymmpermicrostep , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the YmmPerMicroStep for the device. Setting to 0 resets to default value.
  // @param ymmpermicrostep YmmPerMicroStep.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response YmmPerMicroStep (float ymmpermicrostep ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_YmmPerMicroStep__SWIG_1 ( swigCPtr , ymmpermicrostep ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the YmmPerMicroStep for the device.
  // @param ymmpermicrostep YmmPerMicroStep.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response YmmPerMicroStep (System . UInt64 asyncId ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_YmmPerMicroStep__SWIG_2 ( swigCPtr , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the YmmPerMicroStep for the device.
  // @param ymmpermicrostep YmmPerMicroStep.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response YmmPerMicroStep ( ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_YmmPerMicroStep__SWIG_3 ( swigCPtr ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the YMicroStepPerStep for the device. Setting to 0 resets to default value.
  // @param ymicrostepperstep YMicroStepPerStep.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response YMicroStepPerStep (byte ymicrostepperstep , System . UInt64 asyncId ) {
    // Byte setter for Y. The same constant-literal rule as the X axis applies.
    Response ret = new Response ( Dna2PINVOKE . DRStage_YMicroStepPerStep__SWIG_0 ( swigCPtr , ymicrostepperstep , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the YMicroStepPerStep for the device. Setting to 0 resets to default value.
  // @param ymicrostepperstep YMicroStepPerStep.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response YMicroStepPerStep (byte ymicrostepperstep ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_YMicroStepPerStep__SWIG_1 ( swigCPtr , ymicrostepperstep ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the YMicroStepPerStep for the device.
  // @param ymicrostepperstep YMicroStepPerStep.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response YMicroStepPerStep (System . UInt64 asyncId ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_YMicroStepPerStep__SWIG_2 ( swigCPtr , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the YMicroStepPerStep for the device.
  // @param ymicrostepperstep YMicroStepPerStep.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response YMicroStepPerStep ( ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_YMicroStepPerStep__SWIG_3 ( swigCPtr ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the YDir out of flag for the device. Setting to 0 resets to default value.
  // @param ydiroutofflag YDir out of flag.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response YDirOutOfFlag (byte ydiroutofflag , System . UInt64 asyncId ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_YDirOutOfFlag__SWIG_0 ( swigCPtr , ydiroutofflag , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the YDir out of flag for the device. Setting to 0 resets to default value.
  // @param ydiroutofflag YDir out of flag.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response YDirOutOfFlag (byte ydiroutofflag ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_YDirOutOfFlag__SWIG_1 ( swigCPtr , ydiroutofflag ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the YDir out of flag for the device.
  // @param ydiroutofflag YDir out of flag.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response YDirOutOfFlag (System . UInt64 asyncId ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_YDirOutOfFlag__SWIG_2 ( swigCPtr , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the YDir out of flag for the device.
  // @param ydiroutofflag YDir out of flag.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response YDirOutOfFlag ( ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_YDirOutOfFlag__SWIG_3 ( swigCPtr ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the ZAxis Home Speed for the device. Setting to 0 resets to default value.
  // @param zaxishomespeed ZAxis Home Speed.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ZAxisHomeSpeed (float zaxishomespeed , System . UInt64 asyncId ) {
    // Float setter for Z. Passing 0 resets to the default, and an int literal binds to the read
    // overload.
    Response ret = new Response ( Dna2PINVOKE . DRStage_ZAxisHomeSpeed__SWIG_0 ( swigCPtr , zaxishomespeed , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the ZAxis Home Speed for the device. Setting to 0 resets to default value.
  // @param zaxishomespeed ZAxis Home Speed.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ZAxisHomeSpeed (float zaxishomespeed ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_ZAxisHomeSpeed__SWIG_1 ( swigCPtr , zaxishomespeed ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the ZAxis Home Speed for the device.
  // @param zaxishomespeed ZAxis Home Speed.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ZAxisHomeSpeed (System . UInt64 asyncId ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_ZAxisHomeSpeed__SWIG_2 ( swigCPtr , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the ZAxis Home Speed for the device.
  // @param zaxishomespeed ZAxis Home Speed.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ZAxisHomeSpeed ( ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_ZAxisHomeSpeed__SWIG_3 ( swigCPtr ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the ZmmPerMicroStep for the device. Setting to 0 resets to default value.
  // @param zmmpermicrostep ZmmPerMicroStep.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ZmmPerMicroStep (float zmmpermicrostep , System . UInt64 asyncId ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_ZmmPerMicroStep__SWIG_0 ( swigCPtr , zmmpermicrostep , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the ZmmPerMicroStep for the device. Setting to 0 resets to default value.
  // @param zmmpermicrostep ZmmPerMicroStep.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ZmmPerMicroStep (float zmmpermicrostep ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_ZmmPerMicroStep__SWIG_1 ( swigCPtr , zmmpermicrostep ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the ZmmPerMicroStep for the device.
  // @param zmmpermicrostep ZmmPerMicroStep.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ZmmPerMicroStep (System . UInt64 asyncId ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_ZmmPerMicroStep__SWIG_2 ( swigCPtr , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the ZmmPerMicroStep for the device.
  // @param zmmpermicrostep ZmmPerMicroStep.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ZmmPerMicroStep ( ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_ZmmPerMicroStep__SWIG_3 ( swigCPtr ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the ZMicroStepPerStep for the device. Setting to 0 resets to default value.
  // @param zmicrostepperstep ZMicroStepPerStep.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ZMicroStepPerStep (byte zmicrostepperstep , System . UInt64 asyncId ) {
    // Byte setter for Z. Passing 0 resets to the default.
    Response ret = new Response ( Dna2PINVOKE . DRStage_ZMicroStepPerStep__SWIG_0 ( swigCPtr , zmicrostepperstep , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the ZMicroStepPerStep for the device. Setting to 0 resets to default value.
  // @param zmicrostepperstep ZMicroStepPerStep.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ZMicroStepPerStep (byte zmicrostepperstep ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_ZMicroStepPerStep__SWIG_1 ( swigCPtr , zmicrostepperstep ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the ZMicroStepPerStep for the device.
  // @param zmicrostepperstep ZMicroStepPerStep.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ZMicroStepPerStep (System . UInt64 asyncId ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_ZMicroStepPerStep__SWIG_2 ( swigCPtr , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the ZMicroStepPerStep for the device.
  // @param zmicrostepperstep ZMicroStepPerStep.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ZMicroStepPerStep ( ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_ZMicroStepPerStep__SWIG_3 ( swigCPtr ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the ZDir out of flag for the device. Setting to 0 resets to default value.
  // @param zdiroutofflag ZDir out of flag.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ZDirOutOfFlag (byte zdiroutofflag , System . UInt64 asyncId ) {
    // Byte setter for Z. Passing 0 resets to the default rather than storing 0.
    Response ret = new Response ( Dna2PINVOKE . DRStage_ZDirOutOfFlag__SWIG_0 ( swigCPtr , zdiroutofflag , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the ZDir out of flag for the device. Setting to 0 resets to default value.
  // @param zdiroutofflag ZDir out of flag.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ZDirOutOfFlag (byte zdiroutofflag ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_ZDirOutOfFlag__SWIG_1 ( swigCPtr , zdiroutofflag ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the ZDir out of flag for the device.
  // @param zdiroutofflag ZDir out of flag.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ZDirOutOfFlag (System . UInt64 asyncId ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_ZDirOutOfFlag__SWIG_2 ( swigCPtr , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the ZDir out of flag for the device.
  // @param zdiroutofflag ZDir out of flag.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ZDirOutOfFlag ( ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_ZDirOutOfFlag__SWIG_3 ( swigCPtr ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the BackoffDistanceinMm for the device. Set nonzero to change, zero to read back. Zero resets to default value.
  // @param backoffdistanceinmm BackoffDistanceinMm.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response BackoffDistanceinMm (float backoffdistanceinmm , System . UInt64 asyncId ) {
    // Passing 0 resets the backoff distance to its default, so a true zero distance cannot be set
    // this way.
    Response ret = new Response ( Dna2PINVOKE . DRStage_BackoffDistanceinMm__SWIG_0 ( swigCPtr , backoffdistanceinmm , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the BackoffDistanceinMm for the device. Set nonzero to change, zero to read back. Zero resets to default value.
  // @param backoffdistanceinmm BackoffDistanceinMm.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response BackoffDistanceinMm (float backoffdistanceinmm ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_BackoffDistanceinMm__SWIG_1 ( swigCPtr , backoffdistanceinmm ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the BackoffDistanceinMm for the device.
  // @param backoffdistanceinmm BackoffDistanceinMm.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response BackoffDistanceinMm (System . UInt64 asyncId ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_BackoffDistanceinMm__SWIG_2 ( swigCPtr , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the BackoffDistanceinMm for the device.
  // @param backoffdistanceinmm BackoffDistanceinMm.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response BackoffDistanceinMm ( ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_BackoffDistanceinMm__SWIG_3 ( swigCPtr ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the BottomFindSpeed for the device. Set nonzero to change, zero to read back. Zero resets to default value.
  // @param bottomfindspeed BottomFindSpeed.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response BottomFindSpeed (float bottomfindspeed , System . UInt64 asyncId ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_BottomFindSpeed__SWIG_0 ( swigCPtr , bottomfindspeed , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the BottomFindSpeed for the device. Set nonzero to change, zero to read back. Zero resets to default value.
  // @param bottomfindspeed BottomFindSpeed.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response BottomFindSpeed (float bottomfindspeed ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_BottomFindSpeed__SWIG_1 ( swigCPtr , bottomfindspeed ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the BottomFindSpeed for the device.
  // @param bottomfindspeed BottomFindSpeed.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response BottomFindSpeed (System . UInt64 asyncId ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_BottomFindSpeed__SWIG_2 ( swigCPtr , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the BottomFindSpeed for the device.
  // @param bottomfindspeed BottomFindSpeed.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response BottomFindSpeed ( ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_BottomFindSpeed__SWIG_3 ( swigCPtr ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the LoadcellFullRange for the device. Set nonzero to change, zero to read back. Zero resets to default value.
  // @param loadcellfullrange LoadcellFullRange.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response LoadcellFullRange (float loadcellfullrange , System . UInt64 asyncId ) {
    // Load-cell setters in this block follow the same rule: 0 means reset to default, and the
    // argument must be a float to avoid the read overload.
    Response ret = new Response ( Dna2PINVOKE . DRStage_LoadcellFullRange__SWIG_0 ( swigCPtr , loadcellfullrange , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the LoadcellFullRange for the device. Set nonzero to change, zero to read back. Zero resets to default value.
  // @param loadcellfullrange LoadcellFullRange.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response LoadcellFullRange (float loadcellfullrange ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_LoadcellFullRange__SWIG_1 ( swigCPtr , loadcellfullrange ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the LoadcellFullRange for the device.
  // @param loadcellfullrange LoadcellFullRange.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response LoadcellFullRange (System . UInt64 asyncId ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_LoadcellFullRange__SWIG_2 ( swigCPtr , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the LoadcellFullRange for the device.
  // @param loadcellfullrange LoadcellFullRange.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response LoadcellFullRange ( ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_LoadcellFullRange__SWIG_3 ( swigCPtr ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the LoadcellKillSwitchThreshold for the device. Set nonzero to change, zero to read back. Zero resets to default value.
  // @param loadcellkillswitchthreshold LoadcellKillSwitchThreshold.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response LoadcellKillSwitchThreshold (float loadcellkillswitchthreshold , System . UInt64 asyncId ) {
    // Passing 0 resets the kill-switch threshold to its default, so zero cannot be stored as a
    // threshold through this call.
    Response ret = new Response ( Dna2PINVOKE . DRStage_LoadcellKillSwitchThreshold__SWIG_0 ( swigCPtr , loadcellkillswitchthreshold , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the LoadcellKillSwitchThreshold for the device. Set nonzero to change, zero to read back. Zero resets to default value.
  // @param loadcellkillswitchthreshold LoadcellKillSwitchThreshold.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response LoadcellKillSwitchThreshold (float loadcellkillswitchthreshold ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_LoadcellKillSwitchThreshold__SWIG_1 ( swigCPtr , loadcellkillswitchthreshold ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the LoadcellKillSwitchThreshold for the device.
  // @param loadcellkillswitchthreshold LoadcellKillSwitchThreshold.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response LoadcellKillSwitchThreshold (System . UInt64 asyncId ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_LoadcellKillSwitchThreshold__SWIG_2 ( swigCPtr , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the LoadcellKillSwitchThreshold for the device.
  // @param loadcellkillswitchthreshold LoadcellKillSwitchThreshold.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response LoadcellKillSwitchThreshold ( ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_LoadcellKillSwitchThreshold__SWIG_3 ( swigCPtr ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the LoadcellVoltsPerPound for the device. Set nonzero to change, zero to read back. Zero resets to default value.
  // @param loadcellvoltsperpound LoadcellVoltsPerPound.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response LoadcellVoltsPerPound (float loadcellvoltsperpound , System . UInt64 asyncId ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_LoadcellVoltsPerPound__SWIG_0 ( swigCPtr , loadcellvoltsperpound , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the LoadcellVoltsPerPound for the device. Set nonzero to change, zero to read back. Zero resets to default value.
  // @param loadcellvoltsperpound LoadcellVoltsPerPound.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response LoadcellVoltsPerPound (float loadcellvoltsperpound ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_LoadcellVoltsPerPound__SWIG_1 ( swigCPtr , loadcellvoltsperpound ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the LoadcellVoltsPerPound for the device.
  // @param loadcellvoltsperpound LoadcellVoltsPerPound.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response LoadcellVoltsPerPound (System . UInt64 asyncId ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_LoadcellVoltsPerPound__SWIG_2 ( swigCPtr , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the LoadcellVoltsPerPound for the device.
  // @param loadcellvoltsperpound LoadcellVoltsPerPound.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response LoadcellVoltsPerPound ( ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_LoadcellVoltsPerPound__SWIG_3 ( swigCPtr ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the LoadcellDelta for the device. Set nonzero to change, zero to read back. Zero resets to default value.
  // @param loadcelldelta LoadcellDelta.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response LoadcellDelta (float loadcelldelta , System . UInt64 asyncId ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_LoadcellDelta__SWIG_0 ( swigCPtr , loadcelldelta , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the LoadcellDelta for the device. Set nonzero to change, zero to read back. Zero resets to default value.
  // @param loadcelldelta LoadcellDelta.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response LoadcellDelta (float loadcelldelta ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_LoadcellDelta__SWIG_1 ( swigCPtr , loadcelldelta ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the LoadcellDelta for the device.
  // @param loadcelldelta LoadcellDelta.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response LoadcellDelta (System . UInt64 asyncId ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_LoadcellDelta__SWIG_2 ( swigCPtr , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the LoadcellDelta for the device.
  // @param loadcelldelta LoadcellDelta.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response LoadcellDelta ( ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_LoadcellDelta__SWIG_3 ( swigCPtr ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the ZAxisWastePosition for the device. Set nonzero to change, zero to read back. Zero resets to default value.
  // @param zaxiswasteposition ZAxisWastePosition.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ZAxisWastePosition (float zaxiswasteposition , System . UInt64 asyncId ) {
    // The Z position setters in this block all treat 0 as reset to default, so position 0 cannot
    // be stored through them.
    Response ret = new Response ( Dna2PINVOKE . DRStage_ZAxisWastePosition__SWIG_0 ( swigCPtr , zaxiswasteposition , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the ZAxisWastePosition for the device. Set nonzero to change, zero to read back. Zero resets to default value.
  // @param zaxiswasteposition ZAxisWastePosition.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ZAxisWastePosition (float zaxiswasteposition ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_ZAxisWastePosition__SWIG_1 ( swigCPtr , zaxiswasteposition ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the ZAxisWastePosition for the device.
  // @param zaxiswasteposition ZAxisWastePosition.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ZAxisWastePosition (System . UInt64 asyncId ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_ZAxisWastePosition__SWIG_2 ( swigCPtr , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the ZAxisWastePosition for the device.
  // @param zaxiswasteposition ZAxisWastePosition.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ZAxisWastePosition ( ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_ZAxisWastePosition__SWIG_3 ( swigCPtr ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the ZAxisVentPosition for the device. Set nonzero to change, zero to read back. Zero resets to default value.
  // @param zaxisventposition ZAxisVentPosition.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ZAxisVentPosition (float zaxisventposition , System . UInt64 asyncId ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_ZAxisVentPosition__SWIG_0 ( swigCPtr , zaxisventposition , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the ZAxisVentPosition for the device. Set nonzero to change, zero to read back. Zero resets to default value.
  // @param zaxisventposition ZAxisVentPosition.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ZAxisVentPosition (float zaxisventposition ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_ZAxisVentPosition__SWIG_1 ( swigCPtr , zaxisventposition ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the ZAxisVentPosition for the device.
  // @param zaxisventposition ZAxisVentPosition.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ZAxisVentPosition (System . UInt64 asyncId ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_ZAxisVentPosition__SWIG_2 ( swigCPtr , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the ZAxisVentPosition for the device.
  // @param zaxisventposition ZAxisVentPosition.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ZAxisVentPosition ( ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_ZAxisVentPosition__SWIG_3 ( swigCPtr ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the ZAxisRinsePosition for the device. Set nonzero to change, zero to read back. Zero resets to default value.
  // @param zaxisrinseposition ZAxisRinsePosition.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ZAxisRinsePosition (float zaxisrinseposition , System . UInt64 asyncId ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_ZAxisRinsePosition__SWIG_0 ( swigCPtr , zaxisrinseposition , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the ZAxisRinsePosition for the device. Set nonzero to change, zero to read back. Zero resets to default value.
  // @param zaxisrinseposition ZAxisRinsePosition.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ZAxisRinsePosition (float zaxisrinseposition ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_ZAxisRinsePosition__SWIG_1 ( swigCPtr , zaxisrinseposition ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the ZAxisRinsePosition for the device.
  // @param zaxisrinseposition ZAxisRinsePosition.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ZAxisRinsePosition (System . UInt64 asyncId ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_ZAxisRinsePosition__SWIG_2 ( swigCPtr , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the ZAxisRinsePosition for the device.
  // @param zaxisrinseposition ZAxisRinsePosition.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ZAxisRinsePosition ( ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_ZAxisRinsePosition__SWIG_3 ( swigCPtr ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the ZAxisRetractPosition for the device. Set nonzero to change, zero to read back. Zero resets to default value.
  // @param zaxisretractposition ZAxisRetractPosition.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ZAxisRetractPosition (float zaxisretractposition , System . UInt64 asyncId ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_ZAxisRetractPosition__SWIG_0 ( swigCPtr , zaxisretractposition , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the ZAxisRetractPosition for the device. Set nonzero to change, zero to read back. Zero resets to default value.
  // @param zaxisretractposition ZAxisRetractPosition.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ZAxisRetractPosition (float zaxisretractposition ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_ZAxisRetractPosition__SWIG_1 ( swigCPtr , zaxisretractposition ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the ZAxisRetractPosition for the device.
  // @param zaxisretractposition ZAxisRetractPosition.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ZAxisRetractPosition (System . UInt64 asyncId ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_ZAxisRetractPosition__SWIG_2 ( swigCPtr , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the ZAxisRetractPosition for the device.
  // @param zaxisretractposition ZAxisRetractPosition.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ZAxisRetractPosition ( ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_ZAxisRetractPosition__SWIG_3 ( swigCPtr ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the ZAxisSalvationPosition for the device. Set nonzero to change, zero to read back. Zero resets to default value.
  // @param zaxissalvationposition ZAxisSalvationPosition.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ZAxisSalvationPosition (float zaxissalvationposition , System . UInt64 asyncId ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_ZAxisSalvationPosition__SWIG_0 ( swigCPtr , zaxissalvationposition , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the ZAxisSalvationPosition for the device. Set nonzero to change, zero to read back. Zero resets to default value.
  // @param zaxissalvationposition ZAxisSalvationPosition.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ZAxisSalvationPosition (float zaxissalvationposition ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_ZAxisSalvationPosition__SWIG_1 ( swigCPtr , zaxissalvationposition ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the ZAxisSalvationPosition for the device.
  // @param zaxissalvationposition ZAxisSalvationPosition.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ZAxisSalvationPosition (System . UInt64 asyncId ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_ZAxisSalvationPosition__SWIG_2 ( swigCPtr , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the ZAxisSalvationPosition for the device.
  // @param zaxissalvationposition ZAxisSalvationPosition.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ZAxisSalvationPosition ( ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_ZAxisSalvationPosition__SWIG_3 ( swigCPtr ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the ZAxisBottomFindStartPosition for the device. Set nonzero to change, zero to read back. Zero resets to default value.
  // @param zaxisbottomfindstartposition ZAxisBottomFindStartPosition.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ZAxisBottomFindStartPosition (float zaxisbottomfindstartposition , System . UInt64 asyncId ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_ZAxisBottomFindStartPosition__SWIG_0 ( swigCPtr , zaxisbottomfindstartposition , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the ZAxisBottomFindStartPosition for the device. Set nonzero to change, zero to read back. Zero resets to default value.
  // @param zaxisbottomfindstartposition ZAxisBottomFindStartPosition.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ZAxisBottomFindStartPosition (float zaxisbottomfindstartposition ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_ZAxisBottomFindStartPosition__SWIG_1 ( swigCPtr , zaxisbottomfindstartposition ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the ZAxisBottomFindStartPosition for the device.
  // @param zaxisbottomfindstartposition ZAxisBottomFindStartPosition.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ZAxisBottomFindStartPosition (System . UInt64 asyncId ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_ZAxisBottomFindStartPosition__SWIG_2 ( swigCPtr , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the ZAxisBottomFindStartPosition for the device.
  // @param zaxisbottomfindstartposition ZAxisBottomFindStartPosition.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ZAxisBottomFindStartPosition ( ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_ZAxisBottomFindStartPosition__SWIG_3 ( swigCPtr ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the ZAxisCalibratedBottom for the device. Set nonzero to change, zero to read back. Zero resets to default value.
  // @param zaxiscalibratedbottom ZAxisCalibratedBottom.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ZAxisCalibratedBottom (float zaxiscalibratedbottom , System . UInt64 asyncId ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_ZAxisCalibratedBottom__SWIG_0 ( swigCPtr , zaxiscalibratedbottom , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the ZAxisCalibratedBottom for the device. Set nonzero to change, zero to read back. Zero resets to default value.
  // @param zaxiscalibratedbottom ZAxisCalibratedBottom.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ZAxisCalibratedBottom (float zaxiscalibratedbottom ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_ZAxisCalibratedBottom__SWIG_1 ( swigCPtr , zaxiscalibratedbottom ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the ZAxisCalibratedBottom for the device.
  // @param zaxiscalibratedbottom ZAxisCalibratedBottom.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ZAxisCalibratedBottom (System . UInt64 asyncId ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_ZAxisCalibratedBottom__SWIG_2 ( swigCPtr , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the ZAxisCalibratedBottom for the device.
  // @param zaxiscalibratedbottom ZAxisCalibratedBottom.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ZAxisCalibratedBottom ( ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_ZAxisCalibratedBottom__SWIG_3 ( swigCPtr ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the ZAxisCalibratedTravel for the device. Set nonzero to change, zero to read back. Zero resets to default value.
  // @param zaxiscalibratedtravel ZAxisCalibratedTravel.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ZAxisCalibratedTravel (float zaxiscalibratedtravel , System . UInt64 asyncId ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_ZAxisCalibratedTravel__SWIG_0 ( swigCPtr , zaxiscalibratedtravel , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the ZAxisCalibratedTravel for the device. Set nonzero to change, zero to read back. Zero resets to default value.
  // @param zaxiscalibratedtravel ZAxisCalibratedTravel.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ZAxisCalibratedTravel (float zaxiscalibratedtravel ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_ZAxisCalibratedTravel__SWIG_1 ( swigCPtr , zaxiscalibratedtravel ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the ZAxisCalibratedTravel for the device.
  // @param zaxiscalibratedtravel ZAxisCalibratedTravel.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ZAxisCalibratedTravel (System . UInt64 asyncId ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_ZAxisCalibratedTravel__SWIG_2 ( swigCPtr , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the ZAxisCalibratedTravel for the device.
  // @param zaxiscalibratedtravel ZAxisCalibratedTravel.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ZAxisCalibratedTravel ( ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_ZAxisCalibratedTravel__SWIG_3 ( swigCPtr ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the ZAxisCalibratedPlateSurface for the device. Set nonzero to change, zero to read back. Zero resets to default value.
  // @param zaxiscalibratedplatesurface ZAxisCalibratedPlateSurface.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ZAxisCalibratedPlateSurface (float zaxiscalibratedplatesurface , System . UInt64 asyncId ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_ZAxisCalibratedPlateSurface__SWIG_0 ( swigCPtr , zaxiscalibratedplatesurface , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the ZAxisCalibratedPlateSurface for the device. Set nonzero to change, zero to read back. Zero resets to default value.
  // @param zaxiscalibratedplatesurface ZAxisCalibratedPlateSurface.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ZAxisCalibratedPlateSurface (float zaxiscalibratedplatesurface ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_ZAxisCalibratedPlateSurface__SWIG_1 ( swigCPtr , zaxiscalibratedplatesurface ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the ZAxisCalibratedPlateSurface for the device.
  // @param zaxiscalibratedplatesurface ZAxisCalibratedPlateSurface.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ZAxisCalibratedPlateSurface (System . UInt64 asyncId ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_ZAxisCalibratedPlateSurface__SWIG_2 ( swigCPtr , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the ZAxisCalibratedPlateSurface for the device.
  // @param zaxiscalibratedplatesurface ZAxisCalibratedPlateSurface.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ZAxisCalibratedPlateSurface ( ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_ZAxisCalibratedPlateSurface__SWIG_3 ( swigCPtr ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the NeedleX for the device. Set nonzero to change, zero to read back. Zero resets to default value.
  // @param needlex NeedleX.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response NeedleX (int needlex , System . UInt64 asyncId ) {
    // NeedleX takes an int, so an int literal matches this setter exactly and does not fall
    // through to the UInt64 read overload. Passing 0 resets the value to its default.
    Response ret = new Response ( Dna2PINVOKE . DRStage_NeedleX__SWIG_0 ( swigCPtr , needlex , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the NeedleX for the device. Set nonzero to change, zero to read back. Zero resets to default value.
  // @param needlex NeedleX.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response NeedleX (int needlex ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_NeedleX__SWIG_1 ( swigCPtr , needlex ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the NeedleX for the device.
  // @param needlex NeedleX.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response NeedleX (System . UInt64 asyncId ) {
    // Read overload. A ulong argument, or an int cast to ulong, is needed to reach it.
    Response ret = new Response ( Dna2PINVOKE . DRStage_NeedleX__SWIG_2 ( swigCPtr , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the NeedleX for the device.
  // @param needlex NeedleX.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response NeedleX ( ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_NeedleX__SWIG_3 ( swigCPtr ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the NeedleY for the device. Set nonzero to change, zero to read back. Zero resets to default value.
  // @param needley NeedleY.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response NeedleY (int needley , System . UInt64 asyncId ) {
    // NeedleY takes an int, so an int literal binds to this setter. Passing 0 resets the value to
    // its default.
    Response ret = new Response ( Dna2PINVOKE . DRStage_NeedleY__SWIG_0 ( swigCPtr , needley , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the NeedleY for the device. Set nonzero to change, zero to read back. Zero resets to default value.
  // @param needley NeedleY.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response NeedleY (int needley ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_NeedleY__SWIG_1 ( swigCPtr , needley ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the NeedleY for the device.
  // @param needley NeedleY.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response NeedleY (System . UInt64 asyncId ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_NeedleY__SWIG_2 ( swigCPtr , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the NeedleY for the device.
  // @param needley NeedleY.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response NeedleY ( ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_NeedleY__SWIG_3 ( swigCPtr ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the StageCalibrated for the device. Set nonzero to change, zero to read back. Zero resets to default value.
  // @param stagecalibrated StageCalibrated.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response StageCalibrated (byte stagecalibrated , System . UInt64 asyncId ) {
    // Byte setter. Passing 0 resets to the default, so this call cannot store an explicit 0 flag.
    Response ret = new Response ( Dna2PINVOKE . DRStage_StageCalibrated__SWIG_0 ( swigCPtr , stagecalibrated , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the StageCalibrated for the device. Set nonzero to change, zero to read back. Zero resets to default value.
  // @param stagecalibrated StageCalibrated.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response StageCalibrated (byte stagecalibrated ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_StageCalibrated__SWIG_1 ( swigCPtr , stagecalibrated ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the StageCalibrated for the device.
  // @param stagecalibrated StageCalibrated.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response StageCalibrated (System . UInt64 asyncId ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_StageCalibrated__SWIG_2 ( swigCPtr , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the StageCalibrated for the device.
  // @param stagecalibrated StageCalibrated.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response StageCalibrated ( ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_StageCalibrated__SWIG_3 ( swigCPtr ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the ZAxisNominalBottom for the device. Set nonzero to change, zero to read back. Zero resets to default value.
  // @param zaxisnominalbottom ZAxisNominalBottom.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ZAxisNominalBottom (float zaxisnominalbottom , System . UInt64 asyncId ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_ZAxisNominalBottom__SWIG_0 ( swigCPtr , zaxisnominalbottom , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the ZAxisNominalBottom for the device. Set nonzero to change, zero to read back. Zero resets to default value.
  // @param zaxisnominalbottom ZAxisNominalBottom.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ZAxisNominalBottom (float zaxisnominalbottom ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_ZAxisNominalBottom__SWIG_1 ( swigCPtr , zaxisnominalbottom ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the ZAxisNominalBottom for the device.
  // @param zaxisnominalbottom ZAxisNominalBottom.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ZAxisNominalBottom (System . UInt64 asyncId ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_ZAxisNominalBottom__SWIG_2 ( swigCPtr , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the ZAxisNominalBottom for the device.
  // @param zaxisnominalbottom ZAxisNominalBottom.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ZAxisNominalBottom ( ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_ZAxisNominalBottom__SWIG_3 ( swigCPtr ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the ZAxisNominalTravel for the device. Set nonzero to change, zero to read back. Zero resets to default value.
  // @param zaxisnominaltravel ZAxisNominalTravel.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ZAxisNominalTravel (float zaxisnominaltravel , System . UInt64 asyncId ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_ZAxisNominalTravel__SWIG_0 ( swigCPtr , zaxisnominaltravel , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the ZAxisNominalTravel for the device. Set nonzero to change, zero to read back. Zero resets to default value.
  // @param zaxisnominaltravel ZAxisNominalTravel.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ZAxisNominalTravel (float zaxisnominaltravel ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_ZAxisNominalTravel__SWIG_1 ( swigCPtr , zaxisnominaltravel ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the ZAxisNominalTravel for the device.
  // @param zaxisnominaltravel ZAxisNominalTravel.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ZAxisNominalTravel (System . UInt64 asyncId ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_ZAxisNominalTravel__SWIG_2 ( swigCPtr , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the ZAxisNominalTravel for the device.
  // @param zaxisnominaltravel ZAxisNominalTravel.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ZAxisNominalTravel ( ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_ZAxisNominalTravel__SWIG_3 ( swigCPtr ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the ZAxisNominalPlateSurface for the device. Set nonzero to change, zero to read back. Zero resets to default value.
  // @param zaxisnominalplatesurface ZAxisNominalPlateSurface.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ZAxisNominalPlateSurface (float zaxisnominalplatesurface , System . UInt64 asyncId ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_ZAxisNominalPlateSurface__SWIG_0 ( swigCPtr , zaxisnominalplatesurface , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the ZAxisNominalPlateSurface for the device. Set nonzero to change, zero to read back. Zero resets to default value.
  // @param zaxisnominalplatesurface ZAxisNominalPlateSurface.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ZAxisNominalPlateSurface (float zaxisnominalplatesurface ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_ZAxisNominalPlateSurface__SWIG_1 ( swigCPtr , zaxisnominalplatesurface ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the ZAxisNominalPlateSurface for the device.
  // @param zaxisnominalplatesurface ZAxisNominalPlateSurface.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ZAxisNominalPlateSurface (System . UInt64 asyncId ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_ZAxisNominalPlateSurface__SWIG_2 ( swigCPtr , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the ZAxisNominalPlateSurface for the device.
  // @param zaxisnominalplatesurface ZAxisNominalPlateSurface.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ZAxisNominalPlateSurface ( ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_ZAxisNominalPlateSurface__SWIG_3 ( swigCPtr ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the LoadcellZeroAt5VCal for the device. Set nonzero to change, zero to read back. Zero resets to default value.
  // @param loadcellzeroat5vcal LoadcellZeroAt5VCal.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response LoadcellZeroAt5VCal (float loadcellzeroat5vcal , System . UInt64 asyncId ) {
    // Passing 0 resets this calibration value to its default.
    Response ret = new Response ( Dna2PINVOKE . DRStage_LoadcellZeroAt5VCal__SWIG_0 ( swigCPtr , loadcellzeroat5vcal , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the LoadcellZeroAt5VCal for the device. Set nonzero to change, zero to read back. Zero resets to default value.
  // @param loadcellzeroat5vcal LoadcellZeroAt5VCal.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response LoadcellZeroAt5VCal (float loadcellzeroat5vcal ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_LoadcellZeroAt5VCal__SWIG_1 ( swigCPtr , loadcellzeroat5vcal ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the LoadcellZeroAt5VCal for the device.
  // @param loadcellzeroat5vcal LoadcellZeroAt5VCal.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response LoadcellZeroAt5VCal (System . UInt64 asyncId ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_LoadcellZeroAt5VCal__SWIG_2 ( swigCPtr , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the LoadcellZeroAt5VCal for the device.
  // @param loadcellzeroat5vcal LoadcellZeroAt5VCal.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response LoadcellZeroAt5VCal ( ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_LoadcellZeroAt5VCal__SWIG_3 ( swigCPtr ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the LoadcellSpanAt5VCal for the device. Set nonzero to change, zero to read back. Zero resets to default value.
  // @param loadcellspanat5vcal LoadcellSpanAt5VCal.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response LoadcellSpanAt5VCal (float loadcellspanat5vcal , System . UInt64 asyncId ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_LoadcellSpanAt5VCal__SWIG_0 ( swigCPtr , loadcellspanat5vcal , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Sets the LoadcellSpanAt5VCal for the device. Set nonzero to change, zero to read back. Zero resets to default value.
  // @param loadcellspanat5vcal LoadcellSpanAt5VCal.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response LoadcellSpanAt5VCal (float loadcellspanat5vcal ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_LoadcellSpanAt5VCal__SWIG_1 ( swigCPtr , loadcellspanat5vcal ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the LoadcellSpanAt5VCal for the device.
  // @param loadcellspanat5vcal LoadcellSpanAt5VCal.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response LoadcellSpanAt5VCal (System . UInt64 asyncId ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_LoadcellSpanAt5VCal__SWIG_2 ( swigCPtr , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief Retrieves all of the LoadcellSpanAt5VCal for the device.
  // @param loadcellspanat5vcal LoadcellSpanAt5VCal.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response LoadcellSpanAt5VCal ( ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_LoadcellSpanAt5VCal__SWIG_3 ( swigCPtr ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief The base call for setting a configurable property in firmware.
  // @return Returns a Response object containing the result of the
  // call.
  // @param property Configuration property to be set.
  // @param value Value to be set to the chosen property.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ConfigSet (DRStageConfigurationIds property , double value , System . UInt64 asyncId ) {
    // Generic setter. The enum is cast to its int value, so the enum's numeric values must match
    // the ids the native side expects. value is a double here, while the named setters take float.
    Response ret = new Response ( Dna2PINVOKE . DRStage_ConfigSet__SWIG_0 ( swigCPtr , ( int ) property , value , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief The base call for setting a configurable property in firmware.
  // @return Returns a Response object containing the result of the
  // call.
  // @param property Configuration property to be set.
  // @param value Value to be set to the chosen property.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ConfigSet (DRStageConfigurationIds property , double value ) {
    // Same as above but without an asyncId.
    Response ret = new Response ( Dna2PINVOKE . DRStage_ConfigSet__SWIG_1 ( swigCPtr , ( int ) property , value ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief The base call for reading a configurable property in firmware.
  // @return Returns a Response object containing the result of the
  // call.
  // @param property Configuration property to be read.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ConfigGet (DRStageConfigurationIds property , System . UInt64 asyncId ) {
    // Generic getter. The enum is cast to int before the native call.
    Response ret = new Response ( Dna2PINVOKE . DRStage_ConfigGet__SWIG_0 ( swigCPtr , ( int ) property , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief The base call for reading a configurable property in firmware.
  // @return Returns a Response object containing the result of the
  // call.
  // @param property Configuration property to be read.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ConfigGet (DRStageConfigurationIds property ) {
    Response ret = new Response ( Dna2PINVOKE . DRStage_ConfigGet__SWIG_1 ( swigCPtr , ( int ) property ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief The base call for setting a configurable property in firmware.
  // @return Returns a Response object containing the result of the
  // call.
  // @param property Configuration property to be set.
  // @param value Value to be set to the chosen property.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ConfigSet (byte property , double value , System . UInt64 asyncId ) {
    // Raw-id setter. Any byte is forwarded, including ids that DRStageConfigurationIds does not
    // name; the device's Response reports the outcome.
    Response ret = new Response ( Dna2PINVOKE . DRStage_ConfigSet__SWIG_2 ( swigCPtr , property , value , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief The base call for setting a configurable property in firmware.
  // @return Returns a Response object containing the result of the
  // call.
  // @param property Configuration property to be set.
  // @param value Value to be set to the chosen property.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ConfigSet (byte property , double value ) {
    // Same as above but without an asyncId.
    Response ret = new Response ( Dna2PINVOKE . DRStage_ConfigSet__SWIG_3 ( swigCPtr , property , value ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief The base call for reading a configurable property in firmware.
  // @return Returns a Response object containing the result of the
  // call.
  // @param property Configuration property to be read.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ConfigGet (byte property , System . UInt64 asyncId ) {
    // Raw-id getter. The byte is forwarded unchecked.
    Response ret = new Response ( Dna2PINVOKE . DRStage_ConfigGet__SWIG_2 ( swigCPtr , property , asyncId ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }

  // """
  // @brief The base call for reading a configurable property in firmware.
  // @return Returns a Response object containing the result of the
  // call.
  // @param property Configuration property to be read.
  // @param asyncId The asynchronous id to be assigned to this task.
  // """
  public
  Response ConfigGet (byte property ) {
    // Raw-id getter without an asyncId.
    Response ret = new Response ( Dna2PINVOKE . DRStage_ConfigGet__SWIG_3 ( swigCPtr , property ) , true ) ;
    if ( Dna2PINVOKE . SWIGPendingException . Pending ) throw Dna2PINVOKE . SWIGPendingException . Retrieve ( ) ;
    return ret ;
  }
}
