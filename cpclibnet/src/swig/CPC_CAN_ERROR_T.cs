/*
 * Wraps a native error struct behind a HandleRef: each property reads or writes a field through a
 * P/Invoke call, and Dispose frees the native memory only when this object owns it.
 */
using System;
using System.Runtime.InteropServices;

public class CPC_CAN_ERROR_T : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CPC_CAN_ERROR_T(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CPC_CAN_ERROR_T obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CPC_CAN_ERROR_T() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Only an owning wrapper deletes; clearing swigCMemOwn first keeps a second Dispose, or the
      // finalizer, from deleting twice.
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        cpclibnet_cxx_swigPINVOKE.delete_CPC_CAN_ERROR_T(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public byte ecode {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_CAN_ERROR_T_ecode_set(swigCPtr, value);
    } 
    get {
      byte ret = cpclibnet_cxx_swigPINVOKE.CPC_CAN_ERROR_T_ecode_get(swigCPtr);
      return ret;
    } 
  }

  public CPC_CAN_ERROR_T_cc cc {
    get {
      IntPtr cPtr = cpclibnet_cxx_swigPINVOKE.CPC_CAN_ERROR_T_cc_get(swigCPtr);
      // The wrapper is created as non-owning, so disposing it frees nothing.
      CPC_CAN_ERROR_T_cc ret = (cPtr == IntPtr.Zero) ? null : new CPC_CAN_ERROR_T_cc(cPtr, false);
      return ret;
    } 
  }

  public CPC_CAN_ERROR_T() : this(cpclibnet_cxx_swigPINVOKE.new_CPC_CAN_ERROR_T(), true) {
  }

}
