/*
 * Proxy for a native record with a single byte field, tbd, reached through one native getter and
 * setter pair. Built with the public constructor, it owns and deletes its record; built internally
 * with the ownership flag false, it only clears its pointer on Dispose.
 */
using System;
using System.Runtime.InteropServices;

public class CPC_M16C_CAN_ERROR_T : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CPC_M16C_CAN_ERROR_T(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CPC_M16C_CAN_ERROR_T obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CPC_M16C_CAN_ERROR_T() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        cpclibnet_cxx_swigPINVOKE.delete_CPC_M16C_CAN_ERROR_T(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public byte tbd {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_M16C_CAN_ERROR_T_tbd_set(swigCPtr, value);
    } 
    get {
      byte ret = cpclibnet_cxx_swigPINVOKE.CPC_M16C_CAN_ERROR_T_tbd_get(swigCPtr);
      return ret;
    } 
  }

  public CPC_M16C_CAN_ERROR_T() : this(cpclibnet_cxx_swigPINVOKE.new_CPC_M16C_CAN_ERROR_T(), true) {
  }

}
