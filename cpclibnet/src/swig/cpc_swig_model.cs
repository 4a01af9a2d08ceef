using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps one native parameter struct. Each property reads or writes the native field on every
/// access, so nothing is cached on the managed side.
/// </summary>
public class CPC_PCA82C200_PARAMS_T : IDisposable {
  /// <summary>
  /// The HandleRef names this wrapper as its owner. That keeps the wrapper reachable until each
  /// native call returns, so the finalizer cannot free the memory during a call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper allocated the native struct and must free it. Views returned by
  /// other wrappers' getters carry false.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// With cMemoryOwn false the wrapper only points into memory held by another wrapper. Nothing
  /// here references that wrapper, so it must stay alive and undisposed while this view is in use.
  /// </summary>
  internal CPC_PCA82C200_PARAMS_T(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero pointer, so passing null to a setter hands the native side a
  /// null pointer.
  /// </summary>
  internal static HandleRef getCPtr(CPC_PCA82C200_PARAMS_T obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Frees owned native memory even when Dispose was never called.
  /// </summary>
  ~CPC_PCA82C200_PARAMS_T() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock serializes concurrent Dispose calls on the same wrapper.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        // Ownership is cleared before the delete, so a repeated Dispose or the finalizer never
        // frees the same block twice.
        swigCMemOwn = false;
        cpclibnet_cxx_swigPINVOKE.delete_CPC_PCA82C200_PARAMS_T(swigCPtr);
      }
      // The handle is zeroed for non-owning views too. Any property used after Dispose passes a
      // null pointer to the native side.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      // Once disposed, the finalizer has nothing left to do.
      GC.SuppressFinalize(this);
    }
  }

  public byte acc_code {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_PCA82C200_PARAMS_T_acc_code_set(swigCPtr, value);
    } 
    get {
      byte ret = cpclibnet_cxx_swigPINVOKE.CPC_PCA82C200_PARAMS_T_acc_code_get(swigCPtr);
      return ret;
    } 
  }

  public byte acc_mask {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_PCA82C200_PARAMS_T_acc_mask_set(swigCPtr, value);
    } 
    get {
      byte ret = cpclibnet_cxx_swigPINVOKE.CPC_PCA82C200_PARAMS_T_acc_mask_get(swigCPtr);
      return ret;
    } 
  }

  public byte btr0 {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_PCA82C200_PARAMS_T_btr0_set(swigCPtr, value);
    } 
    get {
      byte ret = cpclibnet_cxx_swigPINVOKE.CPC_PCA82C200_PARAMS_T_btr0_get(swigCPtr);
      return ret;
    } 
  }

  public byte btr1 {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_PCA82C200_PARAMS_T_btr1_set(swigCPtr, value);
    } 
    get {
      byte ret = cpclibnet_cxx_swigPINVOKE.CPC_PCA82C200_PARAMS_T_btr1_get(swigCPtr);
      return ret;
    } 
  }

  public byte outp_contr {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_PCA82C200_PARAMS_T_outp_contr_set(swigCPtr, value);
    } 
    get {
      byte ret = cpclibnet_cxx_swigPINVOKE.CPC_PCA82C200_PARAMS_T_outp_contr_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Allocates a fresh native struct that this wrapper owns and frees on Dispose.
  /// </summary>
  public CPC_PCA82C200_PARAMS_T() : this(cpclibnet_cxx_swigPINVOKE.new_CPC_PCA82C200_PARAMS_T(), true) {
  }

}
/// <summary>
/// Follows the same ownership and disposal rules as CPC_PCA82C200_PARAMS_T.
/// </summary>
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
/// <summary>
/// Wraps a native bus message: identifier, length and an 8-byte payload. Views taken from
/// CPC_MSG_T_msg.canmsg do not own their memory.
/// </summary>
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

  public byte[] msg {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_CAN_MSG_T_msg_set(swigCPtr, value);
    } 
    // Always copies exactly 8 bytes, whatever length holds. For length 3, elements 3 to 7 carry
    // whatever the native buffer contains.
    get {
    // The pointer refers into this struct, so the copy must be taken while the struct is still
    // alive.
    IntPtr cPtr = cpclibnet_cxx_swigPINVOKE.CPC_CAN_MSG_T_msg_get(swigCPtr);
    byte[] ret = new byte[8];
    // The returned array is a managed copy. Changing its elements does not change the native
    // message, so write changes back through the setter.
    System.Runtime.InteropServices.Marshal.Copy(cPtr, ret, 0, 8);
    return ret;
    } 
  }

  public CPC_CAN_MSG_T() : this(cpclibnet_cxx_swigPINVOKE.new_CPC_CAN_MSG_T(), true) {
  }

}
/// <summary>
/// Groups the per-controller parameter structs. Every getter returns a non-owning view into this
/// struct.
/// </summary>
public class CPC_CAN_PARAMS_T_cc_params : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CPC_CAN_PARAMS_T_cc_params(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CPC_CAN_PARAMS_T_cc_params obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CPC_CAN_PARAMS_T_cc_params() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        cpclibnet_cxx_swigPINVOKE.delete_CPC_CAN_PARAMS_T_cc_params(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Disposing the returned view frees nothing. The view is invalid once the struct holding it is
  /// disposed.
  /// </summary>
  public CPC_M16C_BASIC_PARAMS_T m16c_basic {
    set {
      // Passing null sends a zero pointer to the native setter.
      cpclibnet_cxx_swigPINVOKE.CPC_CAN_PARAMS_T_cc_params_m16c_basic_set(swigCPtr, CPC_M16C_BASIC_PARAMS_T.getCPtr(value));
    } 
    get {
      IntPtr cPtr = cpclibnet_cxx_swigPINVOKE.CPC_CAN_PARAMS_T_cc_params_m16c_basic_get(swigCPtr);
      // A zero native pointer comes back as null rather than as a wrapper around address zero.
      CPC_M16C_BASIC_PARAMS_T ret = (cPtr == IntPtr.Zero) ? null : new CPC_M16C_BASIC_PARAMS_T(cPtr, false);
      return ret;
    } 
  }

  public CPC_SJA1000_PARAMS_T sja1000 {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_CAN_PARAMS_T_cc_params_sja1000_set(swigCPtr, CPC_SJA1000_PARAMS_T.getCPtr(value));
    } 
    get {
      IntPtr cPtr = cpclibnet_cxx_swigPINVOKE.CPC_CAN_PARAMS_T_cc_params_sja1000_get(swigCPtr);
      CPC_SJA1000_PARAMS_T ret = (cPtr == IntPtr.Zero) ? null : new CPC_SJA1000_PARAMS_T(cPtr, false);
      return ret;
    } 
  }

  public CPC_PCA82C200_PARAMS_T pca82c200 {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_CAN_PARAMS_T_cc_params_pca82c200_set(swigCPtr, CPC_PCA82C200_PARAMS_T.getCPtr(value));
    } 
    get {
      IntPtr cPtr = cpclibnet_cxx_swigPINVOKE.CPC_CAN_PARAMS_T_cc_params_pca82c200_get(swigCPtr);
      CPC_PCA82C200_PARAMS_T ret = (cPtr == IntPtr.Zero) ? null : new CPC_PCA82C200_PARAMS_T(cPtr, false);
      return ret;
    } 
  }

  public CPC_CAN_PARAMS_T_cc_params() : this(cpclibnet_cxx_swigPINVOKE.new_CPC_CAN_PARAMS_T_cc_params(), true) {
  }

}
/// <summary>
/// Wraps a full native message: header fields plus the msg body.
/// </summary>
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

  /// <summary>
  /// Has no setter because the body lives inside this struct. It is changed only through the
  /// members of the returned view, and that view dies with this struct.
  /// </summary>
  public CPC_MSG_T_msg msg {
    get {
      IntPtr cPtr = cpclibnet_cxx_swigPINVOKE.CPC_MSG_T_msg_get(swigCPtr);
      CPC_MSG_T_msg ret = (cPtr == IntPtr.Zero) ? null : new CPC_MSG_T_msg(cPtr, false);
      return ret;
    } 
  }

  public CPC_MSG_T() : this(cpclibnet_cxx_swigPINVOKE.new_CPC_MSG_T(), true) {
  }

}
/// <summary>
/// Wraps the body of CPC_MSG_T. Each struct-typed getter returns a fresh non-owning view on every
/// call, so two reads give two wrapper objects over the same memory.
/// </summary>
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
  /// Exposes the body as an opaque pointer wrapper. Its bytes cannot be read from the members shown
  /// here.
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

  /// <summary>
  /// The returned view does not own its memory, and disposing it leaves the message intact.
  /// </summary>
  public CPC_CAN_MSG_T canmsg {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_MSG_T_msg_canmsg_set(swigCPtr, CPC_CAN_MSG_T.getCPtr(value));
    } 
    get {
      IntPtr cPtr = cpclibnet_cxx_swigPINVOKE.CPC_MSG_T_msg_canmsg_get(swigCPtr);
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
  /// Plain byte fields are copied by value, so unlike the struct-typed members they stay valid
  /// after the message is disposed.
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

  public CPC_MSG_T_msg() : this(cpclibnet_cxx_swigPINVOKE.new_CPC_MSG_T_msg(), true) {
  }

}
/// <summary>
/// Wraps a native confirmation holding a single result byte.
/// </summary>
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
/// <summary>
/// Wraps the native init parameters. The canparams getter returns a non-owning view into this
/// struct.
/// </summary>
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
      IntPtr cPtr = cpclibnet_cxx_swigPINVOKE.CPC_INIT_PARAMS_T_canparams_get(swigCPtr);
      CPC_CAN_PARAMS_T ret = (cPtr == IntPtr.Zero) ? null : new CPC_CAN_PARAMS_T(cPtr, false);
      return ret;
    } 
  }

  public CPC_INIT_PARAMS_T() : this(cpclibnet_cxx_swigPINVOKE.new_CPC_INIT_PARAMS_T(), true) {
  }

}
/// <summary>
/// Wraps controller settings: a type byte plus the nested parameter block.
/// </summary>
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

  /// <summary>
  /// Read-only. Settings are changed through the returned view's members, and the view must not
  /// outlive this struct.
  /// </summary>
  public CPC_CAN_PARAMS_T_cc_params cc_params {
    get {
      IntPtr cPtr = cpclibnet_cxx_swigPINVOKE.CPC_CAN_PARAMS_T_cc_params_get(swigCPtr);
      CPC_CAN_PARAMS_T_cc_params ret = (cPtr == IntPtr.Zero) ? null : new CPC_CAN_PARAMS_T_cc_params(cPtr, false);
      return ret;
    } 
  }

  public CPC_CAN_PARAMS_T() : this(cpclibnet_cxx_swigPINVOKE.new_CPC_CAN_PARAMS_T(), true) {
  }

}
/// <summary>
/// Wraps the receive and transmit error counters, one byte each.
/// </summary>
public class CPC_CAN_ERR_COUNTER_T : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CPC_CAN_ERR_COUNTER_T(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CPC_CAN_ERR_COUNTER_T obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CPC_CAN_ERR_COUNTER_T() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        cpclibnet_cxx_swigPINVOKE.delete_CPC_CAN_ERR_COUNTER_T(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public byte rx {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_CAN_ERR_COUNTER_T_rx_set(swigCPtr, value);
    } 
    get {
      byte ret = cpclibnet_cxx_swigPINVOKE.CPC_CAN_ERR_COUNTER_T_rx_get(swigCPtr);
      return ret;
    } 
  }

  public byte tx {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_CAN_ERR_COUNTER_T_tx_set(swigCPtr, value);
    } 
    get {
      byte ret = cpclibnet_cxx_swigPINVOKE.CPC_CAN_ERR_COUNTER_T_tx_get(swigCPtr);
      return ret;
    } 
  }

  public CPC_CAN_ERR_COUNTER_T() : this(cpclibnet_cxx_swigPINVOKE.new_CPC_CAN_ERR_COUNTER_T(), true) {
  }

}
/// <summary>
/// Wraps an error report: a type byte plus a register block.
/// </summary>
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

  /// <summary>
  /// Read-only. The returned view points into this struct and is invalid once the struct is
  /// disposed.
  /// </summary>
  public CPC_CAN_ERROR_T_cc_regs regs {
    get {
      IntPtr cPtr = cpclibnet_cxx_swigPINVOKE.CPC_CAN_ERROR_T_cc_regs_get(swigCPtr);
      CPC_CAN_ERROR_T_cc_regs ret = (cPtr == IntPtr.Zero) ? null : new CPC_CAN_ERROR_T_cc_regs(cPtr, false);
      return ret;
    } 
  }

  public CPC_CAN_ERROR_T_cc() : this(cpclibnet_cxx_swigPINVOKE.new_CPC_CAN_ERROR_T_cc(), true) {
  }

}
