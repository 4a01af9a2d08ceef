/*
 * Holds one native SJA1000 parameter structure behind a disposable object. The public constructor
 * allocates the structure in the native library and takes ownership of it. Each property get or
 * set is a separate native call on that memory, and no value is cached. A pointer obtained
 * elsewhere is wrapped through the internal constructor, and the caller chooses whether this
 * object will free it. Dispose, or failing that the finalizer, frees owned memory at most once.
 */
using System;
using System.Runtime.InteropServices;

public class CPC_SJA1000_PARAMS_T : IDisposable {
  /// <summary>
  /// HandleRef ties the native pointer to this wrapper, so the wrapper cannot be collected and
  /// finalized while a native call that uses the pointer is still running.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CPC_SJA1000_PARAMS_T(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so native code receives a null pointer instead of managed
  /// code throwing.
  /// </summary>
  internal static HandleRef getCPtr(CPC_SJA1000_PARAMS_T obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// The finalizer takes the same Dispose path, so an owned native structure is freed even when no
  /// caller disposes it.
  /// </summary>
  ~CPC_SJA1000_PARAMS_T() {
    Dispose();
  }

  /// <summary>
  /// The lock keeps an explicit Dispose from running alongside the finalizer or another thread.
  /// Because ownership is dropped before deletion, delete_CPC_SJA1000_PARAMS_T runs at most once
  /// per object.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        cpclibnet_cxx_swigPINVOKE.delete_CPC_SJA1000_PARAMS_T(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Writes go straight to native memory, so another wrapper or native code holding the same
  /// pointer sees a value set here.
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
  /// Memory comes from new_CPC_SJA1000_PARAMS_T, and passing true makes this object responsible for
  /// freeing it later.
  /// </summary>
  public CPC_SJA1000_PARAMS_T() : this(cpclibnet_cxx_swigPINVOKE.new_CPC_SJA1000_PARAMS_T(), true) {
  }

}
