/*
 * Proxy for the nested payload block of a CPC_MSG_T, with one accessor per payload shape: a raw
 * byte pointer, a CAN message, CAN parameters, a confirmation, info, overrun, error, error
 * counters and two plain bytes. Struct getters wrap the native address of the matching member in a
 * new non-owning proxy. Struct setters pass the native address of the supplied proxy's record, or
 * a zero address for null. Nothing here records which member the block currently holds, so
 * choosing the accessor is left to the caller.
 */
using System;
using System.Runtime.InteropServices;

public class CPC_MSG_T_msg : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CPC_MSG_T_msg(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CPC_MSG_T_msg obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CPC_MSG_T_msg() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        cpclibnet_cxx_swigPINVOKE.delete_CPC_MSG_T_msg(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// generic_access wraps an unsigned char pointer in an opaque SWIGTYPE_p_unsigned_char proxy,
  /// which offers no element access here and does not own the bytes it points at.
  /// </summary>
  public SWIGTYPE_p_unsigned_char generic_access {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_MSG_T_msg_generic_access_set(swigCPtr, SWIGTYPE_p_unsigned_char.getCPtr(value));
    } 
    get {
      IntPtr cPtr = cpclibnet_cxx_swigPINVOKE.CPC_MSG_T_msg_generic_access_get(swigCPtr);
      SWIGTYPE_p_unsigned_char ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_unsigned_char(cPtr, false);
      return ret;
    } 
  }

  public CPC_CAN_MSG_T canmsg {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_MSG_T_msg_canmsg_set(swigCPtr, CPC_CAN_MSG_T.getCPtr(value));
    } 
    get {
      IntPtr cPtr = cpclibnet_cxx_swigPINVOKE.CPC_MSG_T_msg_canmsg_get(swigCPtr);
      // The ownership flag is false, so disposing the returned CPC_CAN_MSG_T releases nothing.
      // Each read also gives a new proxy object over the same address, so compare results by
      // content rather than by reference.
      CPC_CAN_MSG_T ret = (cPtr == IntPtr.Zero) ? null : new CPC_CAN_MSG_T(cPtr, false);
      return ret;
    } 
  }

  public CPC_CAN_PARAMS_T canparams {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_MSG_T_msg_canparams_set(swigCPtr, CPC_CAN_PARAMS_T.getCPtr(value));
    } 
    get {
      IntPtr cPtr = cpclibnet_cxx_swigPINVOKE.CPC_MSG_T_msg_canparams_get(swigCPtr);
      CPC_CAN_PARAMS_T ret = (cPtr == IntPtr.Zero) ? null : new CPC_CAN_PARAMS_T(cPtr, false);
      return ret;
    } 
  }

  public CPC_CONFIRM_T confirmation {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_MSG_T_msg_confirmation_set(swigCPtr, CPC_CONFIRM_T.getCPtr(value));
    } 
    get {
      IntPtr cPtr = cpclibnet_cxx_swigPINVOKE.CPC_MSG_T_msg_confirmation_get(swigCPtr);
      CPC_CONFIRM_T ret = (cPtr == IntPtr.Zero) ? null : new CPC_CONFIRM_T(cPtr, false);
      return ret;
    } 
  }

  public CPC_INFO_T info {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_MSG_T_msg_info_set(swigCPtr, CPC_INFO_T.getCPtr(value));
    } 
    get {
      IntPtr cPtr = cpclibnet_cxx_swigPINVOKE.CPC_MSG_T_msg_info_get(swigCPtr);
      CPC_INFO_T ret = (cPtr == IntPtr.Zero) ? null : new CPC_INFO_T(cPtr, false);
      return ret;
    } 
  }

  public CPC_OVERRUN_T overrun {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_MSG_T_msg_overrun_set(swigCPtr, CPC_OVERRUN_T.getCPtr(value));
    } 
    get {
      IntPtr cPtr = cpclibnet_cxx_swigPINVOKE.CPC_MSG_T_msg_overrun_get(swigCPtr);
      // Like every struct getter in this block, this returns a view whose pointer becomes invalid
      // once the parent message's native memory is released.
      CPC_OVERRUN_T ret = (cPtr == IntPtr.Zero) ? null : new CPC_OVERRUN_T(cPtr, false);
      return ret;
    } 
  }

  public CPC_CAN_ERROR_T error {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_MSG_T_msg_error_set(swigCPtr, CPC_CAN_ERROR_T.getCPtr(value));
    } 
    get {
      IntPtr cPtr = cpclibnet_cxx_swigPINVOKE.CPC_MSG_T_msg_error_get(swigCPtr);
      CPC_CAN_ERROR_T ret = (cPtr == IntPtr.Zero) ? null : new CPC_CAN_ERROR_T(cPtr, false);
      return ret;
    } 
  }

  public CPC_CAN_ERR_COUNTER_T err_counter {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_MSG_T_msg_err_counter_set(swigCPtr, CPC_CAN_ERR_COUNTER_T.getCPtr(value));
    } 
    get {
      IntPtr cPtr = cpclibnet_cxx_swigPINVOKE.CPC_MSG_T_msg_err_counter_get(swigCPtr);
      CPC_CAN_ERR_COUNTER_T ret = (cPtr == IntPtr.Zero) ? null : new CPC_CAN_ERR_COUNTER_T(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// busload and canstate are plain bytes, read and written directly with no wrapping proxy.
  /// </summary>
  public byte busload {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_MSG_T_msg_busload_set(swigCPtr, value);
    } 
    get {
      byte ret = cpclibnet_cxx_swigPINVOKE.CPC_MSG_T_msg_busload_get(swigCPtr);
      return ret;
    } 
  }

  public byte canstate {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_MSG_T_msg_canstate_set(swigCPtr, value);
    } 
    get {
      byte ret = cpclibnet_cxx_swigPINVOKE.CPC_MSG_T_msg_canstate_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Allocates a standalone native block owned by this proxy. CPC_MSG_T.msg has only a getter, so
  /// this block cannot be assigned into a message through that property.
  /// </summary>
  public CPC_MSG_T_msg() : this(cpclibnet_cxx_swigPINVOKE.new_CPC_MSG_T_msg(), true) {
  }

}
