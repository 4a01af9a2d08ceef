/*
 * Proxy for a native message record with byte fields type, length and msgid, two uint fields
 * ts_sec and ts_nsec, and a nested msg block read through CPC_MSG_T_msg. Scalar fields are read
 * and written one native call at a time. The nested block has only a getter, so its contents are
 * changed through the returned view, whose lifetime is tied to this record's native memory.
 */
using System;
using System.Runtime.InteropServices;

public class CPC_MSG_T : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CPC_MSG_T(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CPC_MSG_T obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CPC_MSG_T() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        cpclibnet_cxx_swigPINVOKE.delete_CPC_MSG_T(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public byte type {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_MSG_T_type_set(swigCPtr, value);
    } 
    get {
      byte ret = cpclibnet_cxx_swigPINVOKE.CPC_MSG_T_type_get(swigCPtr);
      return ret;
    } 
  }

  public byte length {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_MSG_T_length_set(swigCPtr, value);
    } 
    get {
      byte ret = cpclibnet_cxx_swigPINVOKE.CPC_MSG_T_length_get(swigCPtr);
      return ret;
    } 
  }

  public byte msgid {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_MSG_T_msgid_set(swigCPtr, value);
    } 
    get {
      byte ret = cpclibnet_cxx_swigPINVOKE.CPC_MSG_T_msgid_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// ts_sec and ts_nsec are separate uint fields fetched by separate calls; nothing here combines
  /// them into a single value.
  /// </summary>
  public uint ts_sec {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_MSG_T_ts_sec_set(swigCPtr, value);
    } 
    get {
      uint ret = cpclibnet_cxx_swigPINVOKE.CPC_MSG_T_ts_sec_get(swigCPtr);
      return ret;
    } 
  }

  public uint ts_nsec {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_MSG_T_ts_nsec_set(swigCPtr, value);
    } 
    get {
      uint ret = cpclibnet_cxx_swigPINVOKE.CPC_MSG_T_ts_nsec_get(swigCPtr);
      return ret;
    } 
  }

  public CPC_MSG_T_msg msg {
    get {
      IntPtr cPtr = cpclibnet_cxx_swigPINVOKE.CPC_MSG_T_msg_get(swigCPtr);
      // A zero address yields null; otherwise each read builds a new non-owning proxy.
      CPC_MSG_T_msg ret = (cPtr == IntPtr.Zero) ? null : new CPC_MSG_T_msg(cPtr, false);
      return ret;
    } 
  }

  public CPC_MSG_T() : this(cpclibnet_cxx_swigPINVOKE.new_CPC_MSG_T(), true) {
  }

}
