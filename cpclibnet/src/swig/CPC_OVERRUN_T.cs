/*
 * Proxy for a native overrun record with two byte fields, ovr_event and count, each forwarded to
 * its own native getter and setter. A view obtained from CPC_MSG_T_msg.overrun borrows the record,
 * while one made with the public constructor owns it.
 */
using System;
using System.Runtime.InteropServices;

public class CPC_OVERRUN_T : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CPC_OVERRUN_T(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CPC_OVERRUN_T obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CPC_OVERRUN_T() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        cpclibnet_cxx_swigPINVOKE.delete_CPC_OVERRUN_T(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public byte ovr_event {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_OVERRUN_T_ovr_event_set(swigCPtr, value);
    } 
    get {
      byte ret = cpclibnet_cxx_swigPINVOKE.CPC_OVERRUN_T_ovr_event_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// count is a byte, so it holds 0 to 255; casting 256 to byte stores 0.
  /// </summary>
  public byte count {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_OVERRUN_T_count_set(swigCPtr, value);
    } 
    get {
      byte ret = cpclibnet_cxx_swigPINVOKE.CPC_OVERRUN_T_count_get(swigCPtr);
      return ret;
    } 
  }

  public CPC_OVERRUN_T() : this(cpclibnet_cxx_swigPINVOKE.new_CPC_OVERRUN_T(), true) {
  }

}
