/*
 * Proxy for a native info record with two byte fields, source and type, and a text field, msg.
 * Byte accesses are direct native calls. The text getter turns the returned pointer into a managed
 * string, and the setter passes a managed string to the native setter.
 */
using System;
using System.Runtime.InteropServices;

public class CPC_INFO_T : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CPC_INFO_T(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CPC_INFO_T obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CPC_INFO_T() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        cpclibnet_cxx_swigPINVOKE.delete_CPC_INFO_T(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public byte source {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_INFO_T_source_set(swigCPtr, value);
    } 
    get {
      byte ret = cpclibnet_cxx_swigPINVOKE.CPC_INFO_T_source_get(swigCPtr);
      return ret;
    } 
  }

  public byte type {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_INFO_T_type_set(swigCPtr, value);
    } 
    get {
      byte ret = cpclibnet_cxx_swigPINVOKE.CPC_INFO_T_type_get(swigCPtr);
      return ret;
    } 
  }

  public string msg {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_INFO_T_msg_set(swigCPtr, value);
    } 
    get {
      // The text is read as ANSI characters up to the first zero byte in native memory.
      IntPtr cPtr = cpclibnet_cxx_swigPINVOKE.CPC_INFO_T_msg_get(swigCPtr);
      // The native getter hands back the struct's own text, which the struct frees, so only a copy
      // is taken here; a null pointer gives a null string.
      return Marshal.PtrToStringAnsi(cPtr);
    } 
  }

  public CPC_INFO_T() : this(cpclibnet_cxx_swigPINVOKE.new_CPC_INFO_T(), true) {
  }

}
