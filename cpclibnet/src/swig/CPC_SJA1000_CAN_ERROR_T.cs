/*
 * Wraps one native SJA1000 error structure in a disposable object whose three byte properties each
 * make one native call through cpclibnet_cxx_swigPINVOKE. Dispose or the finalizer frees the
 * native memory only if this object owns it.
 */
using System;
using System.Runtime.InteropServices;

public class CPC_SJA1000_CAN_ERROR_T : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// With cMemoryOwn false the object only views memory held elsewhere, and Dispose never frees it.
  /// </summary>
  internal CPC_SJA1000_CAN_ERROR_T(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CPC_SJA1000_CAN_ERROR_T obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CPC_SJA1000_CAN_ERROR_T() {
    Dispose();
  }

  /// <summary>
  /// Ownership is cleared before the delete call, under the lock, so a second Dispose or the later
  /// finalizer skips the free. Afterwards the properties pass a zero handle to native code.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        cpclibnet_cxx_swigPINVOKE.delete_CPC_SJA1000_CAN_ERROR_T(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public byte ecc {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_SJA1000_CAN_ERROR_T_ecc_set(swigCPtr, value);
    } 
    get {
      byte ret = cpclibnet_cxx_swigPINVOKE.CPC_SJA1000_CAN_ERROR_T_ecc_get(swigCPtr);
      return ret;
    } 
  }

  public byte rxerr {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_SJA1000_CAN_ERROR_T_rxerr_set(swigCPtr, value);
    } 
    get {
      byte ret = cpclibnet_cxx_swigPINVOKE.CPC_SJA1000_CAN_ERROR_T_rxerr_get(swigCPtr);
      return ret;
    } 
  }

  public byte txerr {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_SJA1000_CAN_ERROR_T_txerr_set(swigCPtr, value);
    } 
    get {
      byte ret = cpclibnet_cxx_swigPINVOKE.CPC_SJA1000_CAN_ERROR_T_txerr_get(swigCPtr);
      return ret;
    } 
  }

  public CPC_SJA1000_CAN_ERROR_T() : this(cpclibnet_cxx_swigPINVOKE.new_CPC_SJA1000_CAN_ERROR_T(), true) {
  }

}
