/*
 * Wraps the cc member of the native error struct with the same ownership rule: a wrapper from
 * CPC_CAN_ERROR_T.cc does not own its memory, while one made with the public constructor allocates
 * and later deletes its own.
 */
using System;
using System.Runtime.InteropServices;

public class CPC_CAN_ERROR_T_cc : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CPC_CAN_ERROR_T_cc(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CPC_CAN_ERROR_T_cc obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CPC_CAN_ERROR_T_cc() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        cpclibnet_cxx_swigPINVOKE.delete_CPC_CAN_ERROR_T_cc(swigCPtr);
      }
      // Clearing the handle, whatever the ownership, makes later calls pass a zero pointer and a
      // repeated Dispose do nothing.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public byte cc_type {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_CAN_ERROR_T_cc_cc_type_set(swigCPtr, value);
    } 
    get {
      byte ret = cpclibnet_cxx_swigPINVOKE.CPC_CAN_ERROR_T_cc_cc_type_get(swigCPtr);
      return ret;
    } 
  }

  public CPC_CAN_ERROR_T_cc_regs regs {
    get {
      IntPtr cPtr = cpclibnet_cxx_swigPINVOKE.CPC_CAN_ERROR_T_cc_regs_get(swigCPtr);
      // A zero pointer from the native side gives null.
      CPC_CAN_ERROR_T_cc_regs ret = (cPtr == IntPtr.Zero) ? null : new CPC_CAN_ERROR_T_cc_regs(cPtr, false);
      return ret;
    } 
  }

  public CPC_CAN_ERROR_T_cc() : this(cpclibnet_cxx_swigPINVOKE.new_CPC_CAN_ERROR_T_cc(), true) {
  }

}
