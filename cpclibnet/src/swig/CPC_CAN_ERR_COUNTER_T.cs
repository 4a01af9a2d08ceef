/*
 * Wraps a native error-counter record with two byte fields, rx and tx, behind a disposable proxy.
 * Each property get or set is its own call into the native library, so nothing is cached here. The
 * public constructor allocates a record this proxy owns, while the internal one wraps an existing
 * address and releases it only when told it owns it.
 */
using System;
using System.Runtime.InteropServices;

public class CPC_CAN_ERR_COUNTER_T : IDisposable {
  /// <summary>
  /// Native address held in a HandleRef, which keeps this proxy reachable while a native call that
  /// uses the address is running.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CPC_CAN_ERR_COUNTER_T(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CPC_CAN_ERR_COUNTER_T obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CPC_CAN_ERR_COUNTER_T() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Releases only a live, owned pointer; clearing the flag first means a second Dispose, or
      // the finalizer after it, never deletes twice.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        cpclibnet_cxx_swigPINVOKE.delete_CPC_CAN_ERR_COUNTER_T(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public byte rx {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_CAN_ERR_COUNTER_T_rx_set(swigCPtr, value);
    } 
    get {
      byte ret = cpclibnet_cxx_swigPINVOKE.CPC_CAN_ERR_COUNTER_T_rx_get(swigCPtr);
      return ret;
    } 
  }

  public byte tx {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_CAN_ERR_COUNTER_T_tx_set(swigCPtr, value);
    } 
    get {
      byte ret = cpclibnet_cxx_swigPINVOKE.CPC_CAN_ERR_COUNTER_T_tx_get(swigCPtr);
      return ret;
    } 
  }

  public CPC_CAN_ERR_COUNTER_T() : this(cpclibnet_cxx_swigPINVOKE.new_CPC_CAN_ERR_COUNTER_T(), true) {
  }

}
