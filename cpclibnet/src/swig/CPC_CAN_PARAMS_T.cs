/*
 * Proxy for a native parameter record that pairs a byte cc_type with a nested cc_params block.
 * cc_params has only a getter, so its contents are changed through the returned view rather than
 * by assigning a new block.
 */
using System;
using System.Runtime.InteropServices;

public class CPC_CAN_PARAMS_T : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CPC_CAN_PARAMS_T(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CPC_CAN_PARAMS_T obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CPC_CAN_PARAMS_T() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        cpclibnet_cxx_swigPINVOKE.delete_CPC_CAN_PARAMS_T(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public byte cc_type {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_CAN_PARAMS_T_cc_type_set(swigCPtr, value);
    } 
    get {
      byte ret = cpclibnet_cxx_swigPINVOKE.CPC_CAN_PARAMS_T_cc_type_get(swigCPtr);
      return ret;
    } 
  }

  public CPC_CAN_PARAMS_T_cc_params cc_params {
    get {
      IntPtr cPtr = cpclibnet_cxx_swigPINVOKE.CPC_CAN_PARAMS_T_cc_params_get(swigCPtr);
      // Each read builds a new non-owning proxy over the nested block's address, and a zero
      // address gives null. Disposing the view releases nothing, and because it points into this
      // record's native memory it must not be used once that memory is gone.
      CPC_CAN_PARAMS_T_cc_params ret = (cPtr == IntPtr.Zero) ? null : new CPC_CAN_PARAMS_T_cc_params(cPtr, false);
      return ret;
    } 
  }

  public CPC_CAN_PARAMS_T() : this(cpclibnet_cxx_swigPINVOKE.new_CPC_CAN_PARAMS_T(), true) {
  }

}
