using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps one native parameter block. Every property reads or writes the native struct directly, so
/// nothing is cached on the managed side and changes are seen at once by native code that shares
/// the block.
/// </summary>
public class CPC_SJA1000_PARAMS_T : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable for the length of each native call, so the finalizer
  /// cannot free the struct while a getter or setter is still using it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must free the native struct. Wrappers over memory owned by another
  /// object get false and never free it.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// Takes an existing native pointer. Pass cMemoryOwn = true only if no other wrapper or native
  /// code will free the same block, or it is freed twice.
  /// </summary>
  internal CPC_SJA1000_PARAMS_T(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls receive a null pointer instead of
  /// throwing here.
  /// </summary>
  internal static HandleRef getCPtr(CPC_SJA1000_PARAMS_T obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs on the finalizer thread when Dispose was never called, so the native block is still
  /// released.
  /// </summary>
  ~CPC_SJA1000_PARAMS_T() {
    Dispose();
  }

  public virtual void Dispose() {
    // Serializes an explicit Dispose with a concurrent finalizer run.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        // Ownership is cleared before the delete, so a repeated Dispose, or the finalizer after an
        // explicit one, cannot free the block again.
        swigCMemOwn = false;
        cpclibnet_cxx_swigPINVOKE.delete_CPC_SJA1000_PARAMS_T(swigCPtr);
      }
      // The handle is reset even for non-owning wrappers. Later property access passes a zero
      // pointer rather than one to freed memory.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      // After Dispose there is nothing left for the finalizer to do.
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Each access is a native call, so reading several fields costs one call per field.
  /// </summary>
  public byte mode {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_SJA1000_PARAMS_T_mode_set(swigCPtr, value);
    } 
    get {
      byte ret = cpclibnet_cxx_swigPINVOKE.CPC_SJA1000_PARAMS_T_mode_get(swigCPtr);
      return ret;
    } 
  }

  public byte acc_code0 {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_SJA1000_PARAMS_T_acc_code0_set(swigCPtr, value);
    } 
    get {
      byte ret = cpclibnet_cxx_swigPINVOKE.CPC_SJA1000_PARAMS_T_acc_code0_get(swigCPtr);
      return ret;
    } 
  }

  public byte acc_code1 {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_SJA1000_PARAMS_T_acc_code1_set(swigCPtr, value);
    } 
    get {
      byte ret = cpclibnet_cxx_swigPINVOKE.CPC_SJA1000_PARAMS_T_acc_code1_get(swigCPtr);
      return ret;
    } 
  }

  public byte acc_code2 {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_SJA1000_PARAMS_T_acc_code2_set(swigCPtr, value);
    } 
    get {
      byte ret = cpclibnet_cxx_swigPINVOKE.CPC_SJA1000_PARAMS_T_acc_code2_get(swigCPtr);
      return ret;
    } 
  }

  public byte acc_code3 {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_SJA1000_PARAMS_T_acc_code3_set(swigCPtr, value);
    } 
    get {
      byte ret = cpclibnet_cxx_swigPINVOKE.CPC_SJA1000_PARAMS_T_acc_code3_get(swigCPtr);
      return ret;
    } 
  }

  public byte acc_mask0 {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_SJA1000_PARAMS_T_acc_mask0_set(swigCPtr, value);
    } 
    get {
      byte ret = cpclibnet_cxx_swigPINVOKE.CPC_SJA1000_PARAMS_T_acc_mask0_get(swigCPtr);
      return ret;
    } 
  }

  public byte acc_mask1 {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_SJA1000_PARAMS_T_acc_mask1_set(swigCPtr, value);
    } 
    get {
      byte ret = cpclibnet_cxx_swigPINVOKE.CPC_SJA1000_PARAMS_T_acc_mask1_get(swigCPtr);
      return ret;
    } 
  }

  public byte acc_mask2 {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_SJA1000_PARAMS_T_acc_mask2_set(swigCPtr, value);
    } 
    get {
      byte ret = cpclibnet_cxx_swigPINVOKE.CPC_SJA1000_PARAMS_T_acc_mask2_get(swigCPtr);
      return ret;
    } 
  }

  public byte acc_mask3 {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_SJA1000_PARAMS_T_acc_mask3_set(swigCPtr, value);
    } 
    get {
      byte ret = cpclibnet_cxx_swigPINVOKE.CPC_SJA1000_PARAMS_T_acc_mask3_get(swigCPtr);
      return ret;
    } 
  }

  public byte btr0 {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_SJA1000_PARAMS_T_btr0_set(swigCPtr, value);
    } 
    get {
      byte ret = cpclibnet_cxx_swigPINVOKE.CPC_SJA1000_PARAMS_T_btr0_get(swigCPtr);
      return ret;
    } 
  }

  public byte btr1 {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_SJA1000_PARAMS_T_btr1_set(swigCPtr, value);
    } 
    get {
      byte ret = cpclibnet_cxx_swigPINVOKE.CPC_SJA1000_PARAMS_T_btr1_get(swigCPtr);
      return ret;
    } 
  }

  public byte outp_contr {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_SJA1000_PARAMS_T_outp_contr_set(swigCPtr, value);
    } 
    get {
      byte ret = cpclibnet_cxx_swigPINVOKE.CPC_SJA1000_PARAMS_T_outp_contr_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Allocates a fresh native struct that this wrapper owns and frees on Dispose or finalization.
  /// </summary>
  public CPC_SJA1000_PARAMS_T() : this(cpclibnet_cxx_swigPINVOKE.new_CPC_SJA1000_PARAMS_T(), true) {
  }

}

/// <summary>
/// Same ownership and disposal rules as CPC_SJA1000_PARAMS_T. Only the field set differs.
/// </summary>
public class CPC_M16C_BASIC_PARAMS_T : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CPC_M16C_BASIC_PARAMS_T(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CPC_M16C_BASIC_PARAMS_T obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CPC_M16C_BASIC_PARAMS_T() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        cpclibnet_cxx_swigPINVOKE.delete_CPC_M16C_BASIC_PARAMS_T(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public byte con0 {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_M16C_BASIC_PARAMS_T_con0_set(swigCPtr, value);
    } 
    get {
      byte ret = cpclibnet_cxx_swigPINVOKE.CPC_M16C_BASIC_PARAMS_T_con0_get(swigCPtr);
      return ret;
    } 
  }

  public byte con1 {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_M16C_BASIC_PARAMS_T_con1_set(swigCPtr, value);
    } 
    get {
      byte ret = cpclibnet_cxx_swigPINVOKE.CPC_M16C_BASIC_PARAMS_T_con1_get(swigCPtr);
      return ret;
    } 
  }

  public byte ctlr0 {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_M16C_BASIC_PARAMS_T_ctlr0_set(swigCPtr, value);
    } 
    get {
      byte ret = cpclibnet_cxx_swigPINVOKE.CPC_M16C_BASIC_PARAMS_T_ctlr0_get(swigCPtr);
      return ret;
    } 
  }

  public byte ctlr1 {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_M16C_BASIC_PARAMS_T_ctlr1_set(swigCPtr, value);
    } 
    get {
      byte ret = cpclibnet_cxx_swigPINVOKE.CPC_M16C_BASIC_PARAMS_T_ctlr1_get(swigCPtr);
      return ret;
    } 
  }

  public byte clk {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_M16C_BASIC_PARAMS_T_clk_set(swigCPtr, value);
    } 
    get {
      byte ret = cpclibnet_cxx_swigPINVOKE.CPC_M16C_BASIC_PARAMS_T_clk_get(swigCPtr);
      return ret;
    } 
  }

  public byte acc_std_code0 {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_M16C_BASIC_PARAMS_T_acc_std_code0_set(swigCPtr, value);
    } 
    get {
      byte ret = cpclibnet_cxx_swigPINVOKE.CPC_M16C_BASIC_PARAMS_T_acc_std_code0_get(swigCPtr);
      return ret;
    } 
  }

  public byte acc_std_code1 {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_M16C_BASIC_PARAMS_T_acc_std_code1_set(swigCPtr, value);
    } 
    get {
      byte ret = cpclibnet_cxx_swigPINVOKE.CPC_M16C_BASIC_PARAMS_T_acc_std_code1_get(swigCPtr);
      return ret;
    } 
  }

  public byte acc_ext_code0 {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_M16C_BASIC_PARAMS_T_acc_ext_code0_set(swigCPtr, value);
    } 
    get {
      byte ret = cpclibnet_cxx_swigPINVOKE.CPC_M16C_BASIC_PARAMS_T_acc_ext_code0_get(swigCPtr);
      return ret;
    } 
  }

  public byte acc_ext_code1 {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_M16C_BASIC_PARAMS_T_acc_ext_code1_set(swigCPtr, value);
    } 
    get {
      byte ret = cpclibnet_cxx_swigPINVOKE.CPC_M16C_BASIC_PARAMS_T_acc_ext_code1_get(swigCPtr);
      return ret;
    } 
  }

  public byte acc_ext_code2 {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_M16C_BASIC_PARAMS_T_acc_ext_code2_set(swigCPtr, value);
    } 
    get {
      byte ret = cpclibnet_cxx_swigPINVOKE.CPC_M16C_BASIC_PARAMS_T_acc_ext_code2_get(swigCPtr);
      return ret;
    } 
  }

  public byte acc_ext_code3 {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_M16C_BASIC_PARAMS_T_acc_ext_code3_set(swigCPtr, value);
    } 
    get {
      byte ret = cpclibnet_cxx_swigPINVOKE.CPC_M16C_BASIC_PARAMS_T_acc_ext_code3_get(swigCPtr);
      return ret;
    } 
  }

  public byte acc_std_mask0 {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_M16C_BASIC_PARAMS_T_acc_std_mask0_set(swigCPtr, value);
    } 
    get {
      byte ret = cpclibnet_cxx_swigPINVOKE.CPC_M16C_BASIC_PARAMS_T_acc_std_mask0_get(swigCPtr);
      return ret;
    } 
  }

  public byte acc_std_mask1 {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_M16C_BASIC_PARAMS_T_acc_std_mask1_set(swigCPtr, value);
    } 
    get {
      byte ret = cpclibnet_cxx_swigPINVOKE.CPC_M16C_BASIC_PARAMS_T_acc_std_mask1_get(swigCPtr);
      return ret;
    } 
  }

  public byte acc_ext_mask0 {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_M16C_BASIC_PARAMS_T_acc_ext_mask0_set(swigCPtr, value);
    } 
    get {
      byte ret = cpclibnet_cxx_swigPINVOKE.CPC_M16C_BASIC_PARAMS_T_acc_ext_mask0_get(swigCPtr);
      return ret;
    } 
  }

  public byte acc_ext_mask1 {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_M16C_BASIC_PARAMS_T_acc_ext_mask1_set(swigCPtr, value);
    } 
    get {
      byte ret = cpclibnet_cxx_swigPINVOKE.CPC_M16C_BASIC_PARAMS_T_acc_ext_mask1_get(swigCPtr);
      return ret;
    } 
  }

  public byte acc_ext_mask2 {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_M16C_BASIC_PARAMS_T_acc_ext_mask2_set(swigCPtr, value);
    } 
    get {
      byte ret = cpclibnet_cxx_swigPINVOKE.CPC_M16C_BASIC_PARAMS_T_acc_ext_mask2_get(swigCPtr);
      return ret;
    } 
  }

  public byte acc_ext_mask3 {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_M16C_BASIC_PARAMS_T_acc_ext_mask3_set(swigCPtr, value);
    } 
    get {
      byte ret = cpclibnet_cxx_swigPINVOKE.CPC_M16C_BASIC_PARAMS_T_acc_ext_mask3_get(swigCPtr);
      return ret;
    } 
  }

  public CPC_M16C_BASIC_PARAMS_T() : this(cpclibnet_cxx_swigPINVOKE.new_CPC_M16C_BASIC_PARAMS_T(), true) {
  }

}

/// <summary>
/// Same ownership and disposal rules as the parameter wrappers. The cc member below is a view into
/// this struct.
/// </summary>
public class CPC_CAN_ERROR_T : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CPC_CAN_ERROR_T(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CPC_CAN_ERROR_T obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CPC_CAN_ERROR_T() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        cpclibnet_cxx_swigPINVOKE.delete_CPC_CAN_ERROR_T(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public byte ecode {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_CAN_ERROR_T_ecode_set(swigCPtr, value);
    } 
    get {
      byte ret = cpclibnet_cxx_swigPINVOKE.CPC_CAN_ERROR_T_ecode_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Read-only because it exposes a nested part of this struct, not a separate value.
  /// </summary>
  public CPC_CAN_ERROR_T_cc cc {
    get {
      IntPtr cPtr = cpclibnet_cxx_swigPINVOKE.CPC_CAN_ERROR_T_cc_get(swigCPtr);
      // Each read makes a new non-owning wrapper over memory inside this struct. It must not be
      // used after this object is disposed or finalized, and disposing it never frees anything. A
      // zero pointer yields null.
      CPC_CAN_ERROR_T_cc ret = (cPtr == IntPtr.Zero) ? null : new CPC_CAN_ERROR_T_cc(cPtr, false);
      return ret;
    } 
  }

  public CPC_CAN_ERROR_T() : this(cpclibnet_cxx_swigPINVOKE.new_CPC_CAN_ERROR_T(), true) {
  }

}

/// <summary>
/// Same ownership and disposal rules as the other wrappers.
/// </summary>
public class CPC_OVERRUN_T : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CPC_OVERRUN_T(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CPC_OVERRUN_T obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CPC_OVERRUN_T() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        cpclibnet_cxx_swigPINVOKE.delete_CPC_OVERRUN_T(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public byte ovr_event {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_OVERRUN_T_ovr_event_set(swigCPtr, value);
    } 
    get {
      byte ret = cpclibnet_cxx_swigPINVOKE.CPC_OVERRUN_T_ovr_event_get(swigCPtr);
      return ret;
    } 
  }

  public byte count {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_OVERRUN_T_count_set(swigCPtr, value);
    } 
    get {
      byte ret = cpclibnet_cxx_swigPINVOKE.CPC_OVERRUN_T_count_get(swigCPtr);
      return ret;
    } 
  }

  public CPC_OVERRUN_T() : this(cpclibnet_cxx_swigPINVOKE.new_CPC_OVERRUN_T(), true) {
  }

}

/// <summary>
/// Opaque pointer holder with no Dispose or finalizer. It never frees the memory it points to, and
/// whoever supplied the pointer keeps it valid.
/// </summary>
public class SWIGTYPE_p_unsigned_char {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_unsigned_char(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives derived types a wrapper that starts with a zero pointer.
  /// </summary>
  protected SWIGTYPE_p_unsigned_char() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_unsigned_char obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}
