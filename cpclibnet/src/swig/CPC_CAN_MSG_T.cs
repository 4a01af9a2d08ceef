/*
 * Proxy for a native CAN message record holding an id, a length byte and a data buffer. The scalar
 * fields go straight to native getters and setters, while the buffer is copied out on every read.
 */
using System;
using System.Runtime.InteropServices;

public class CPC_CAN_MSG_T : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CPC_CAN_MSG_T(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CPC_CAN_MSG_T obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CPC_CAN_MSG_T() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        cpclibnet_cxx_swigPINVOKE.delete_CPC_CAN_MSG_T(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public uint id {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_CAN_MSG_T_id_set(swigCPtr, value);
    } 
    get {
      uint ret = cpclibnet_cxx_swigPINVOKE.CPC_CAN_MSG_T_id_get(swigCPtr);
      return ret;
    } 
  }

  public byte length {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_CAN_MSG_T_length_set(swigCPtr, value);
    } 
    get {
      byte ret = cpclibnet_cxx_swigPINVOKE.CPC_CAN_MSG_T_length_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The getter always copies a fixed 8 bytes, whatever length holds: with length 3 the array still
  /// has 8 entries, and the last 5 are whatever the native buffer contains. Editing the returned
  /// array does not change the native record; to do that, assign an array back through the setter.
  /// </summary>
  public byte[] msg {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_CAN_MSG_T_msg_set(swigCPtr, value);
    } 
    get {
    IntPtr cPtr = cpclibnet_cxx_swigPINVOKE.CPC_CAN_MSG_T_msg_get(swigCPtr);
    byte[] ret = new byte[8];
    System.Runtime.InteropServices.Marshal.Copy(cPtr, ret, 0, 8);
    return ret;
    } 
  }

  public CPC_CAN_MSG_T() : this(cpclibnet_cxx_swigPINVOKE.new_CPC_CAN_MSG_T(), true) {
  }

}
