/*
 * Proxy for a native initialization record that wraps one CPC_CAN_PARAMS_T. The getter returns a
 * non-owning view into this record, so the view must not outlive it. The setter passes the native
 * address of the given CPC_CAN_PARAMS_T, and a null value is passed as a zero address.
 */
using System;
using System.Runtime.InteropServices;

public class CPC_INIT_PARAMS_T : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CPC_INIT_PARAMS_T(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CPC_INIT_PARAMS_T obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CPC_INIT_PARAMS_T() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        cpclibnet_cxx_swigPINVOKE.delete_CPC_INIT_PARAMS_T(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public CPC_CAN_PARAMS_T canparams {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_INIT_PARAMS_T_canparams_set(swigCPtr, CPC_CAN_PARAMS_T.getCPtr(value));
    } 
    get {
      // Each read makes a new proxy, so two reads give two distinct objects over one address.
      IntPtr cPtr = cpclibnet_cxx_swigPINVOKE.CPC_INIT_PARAMS_T_canparams_get(swigCPtr);
      CPC_CAN_PARAMS_T ret = (cPtr == IntPtr.Zero) ? null : new CPC_CAN_PARAMS_T(cPtr, false);
      return ret;
    } 
  }

  public CPC_INIT_PARAMS_T() : this(cpclibnet_cxx_swigPINVOKE.new_CPC_INIT_PARAMS_T(), true) {
  }

}
