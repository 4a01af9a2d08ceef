/*
 * Proxy for a native confirmation record with a single byte field, result, read and written
 * through a native call on every access. A proxy obtained from CPC_MSG_T_msg.confirmation borrows
 * the record and only clears its pointer on Dispose; one built with the public constructor owns
 * the record and deletes it.
 */
using System;
using System.Runtime.InteropServices;

public class CPC_CONFIRM_T : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CPC_CONFIRM_T(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CPC_CONFIRM_T obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CPC_CONFIRM_T() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        cpclibnet_cxx_swigPINVOKE.delete_CPC_CONFIRM_T(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public byte result {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_CONFIRM_T_result_set(swigCPtr, value);
    } 
    get {
      byte ret = cpclibnet_cxx_swigPINVOKE.CPC_CONFIRM_T_result_get(swigCPtr);
      return ret;
    } 
  }

  public CPC_CONFIRM_T() : this(cpclibnet_cxx_swigPINVOKE.new_CPC_CONFIRM_T(), true) {
  }

}
