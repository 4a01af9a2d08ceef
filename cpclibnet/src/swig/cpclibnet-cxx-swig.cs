using System;
using System.Runtime.InteropServices;

/// <summary>
/// Error counters and error code of one controller, read and written straight through native
/// memory.
/// </summary>
public class CPC_SJA1000_CAN_ERROR_T : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CPC_SJA1000_CAN_ERROR_T(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // Passing this as the wrapper keeps the object reachable for the duration of each native call.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CPC_SJA1000_CAN_ERROR_T obj) {
    // A null wrapper maps to a zero pointer so setters can accept null.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CPC_SJA1000_CAN_ERROR_T() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Only owned memory is deleted; clearing the flag first keeps a second Dispose, or the
      // finalizer, from deleting it again.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        cpclibnet_cxx_swigPINVOKE.delete_CPC_SJA1000_CAN_ERROR_T(swigCPtr);
      }
      // The handle is zeroed even for borrowed memory, so later property calls pass a null
      // pointer.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public byte ecc {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_SJA1000_CAN_ERROR_T_ecc_set(swigCPtr, value);
    } 
    get {
      byte ret = cpclibnet_cxx_swigPINVOKE.CPC_SJA1000_CAN_ERROR_T_ecc_get(swigCPtr);
      return ret;
    } 
  }

  public byte rxerr {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_SJA1000_CAN_ERROR_T_rxerr_set(swigCPtr, value);
    } 
    get {
      byte ret = cpclibnet_cxx_swigPINVOKE.CPC_SJA1000_CAN_ERROR_T_rxerr_get(swigCPtr);
      return ret;
    } 
  }

  public byte txerr {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_SJA1000_CAN_ERROR_T_txerr_set(swigCPtr, value);
    } 
    get {
      byte ret = cpclibnet_cxx_swigPINVOKE.CPC_SJA1000_CAN_ERROR_T_txerr_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Memory allocated here is owned and freed on disposal.
  /// </summary>
  public CPC_SJA1000_CAN_ERROR_T() : this(cpclibnet_cxx_swigPINVOKE.new_CPC_SJA1000_CAN_ERROR_T(), true) {
  }

}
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
      IntPtr cPtr = cpclibnet_cxx_swigPINVOKE.CPC_INFO_T_msg_get(swigCPtr);
      // The native getter hands back the struct's own text, which the struct frees, so only a copy
      // is taken here; a null pointer gives a null string.
      return Marshal.PtrToStringAnsi(cPtr);
    } 
  }

  public CPC_INFO_T() : this(cpclibnet_cxx_swigPINVOKE.new_CPC_INFO_T(), true) {
  }

}
public class CPC_CAN_ERROR_T_cc_regs : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CPC_CAN_ERROR_T_cc_regs(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CPC_CAN_ERROR_T_cc_regs obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CPC_CAN_ERROR_T_cc_regs() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        cpclibnet_cxx_swigPINVOKE.delete_CPC_CAN_ERROR_T_cc_regs(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public CPC_SJA1000_CAN_ERROR_T sja1000 {
    set {
      // A null value passes a zero pointer to the native setter.
      cpclibnet_cxx_swigPINVOKE.CPC_CAN_ERROR_T_cc_regs_sja1000_set(swigCPtr, CPC_SJA1000_CAN_ERROR_T.getCPtr(value));
    } 
    get {
      IntPtr cPtr = cpclibnet_cxx_swigPINVOKE.CPC_CAN_ERROR_T_cc_regs_sja1000_get(swigCPtr);
      // The wrapper borrows memory inside this register block, so it never frees it and is only
      // valid while the owning block is alive and undisposed.
      CPC_SJA1000_CAN_ERROR_T ret = (cPtr == IntPtr.Zero) ? null : new CPC_SJA1000_CAN_ERROR_T(cPtr, false);
      return ret;
    } 
  }

  public CPC_M16C_CAN_ERROR_T m16c {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_CAN_ERROR_T_cc_regs_m16c_set(swigCPtr, CPC_M16C_CAN_ERROR_T.getCPtr(value));
    } 
    get {
      IntPtr cPtr = cpclibnet_cxx_swigPINVOKE.CPC_CAN_ERROR_T_cc_regs_m16c_get(swigCPtr);
      // Same borrowing rule as sja1000: the returned wrapper does not own its pointer.
      CPC_M16C_CAN_ERROR_T ret = (cPtr == IntPtr.Zero) ? null : new CPC_M16C_CAN_ERROR_T(cPtr, false);
      return ret;
    } 
  }

  public CPC_CAN_ERROR_T_cc_regs() : this(cpclibnet_cxx_swigPINVOKE.new_CPC_CAN_ERROR_T_cc_regs(), true) {
  }

}
