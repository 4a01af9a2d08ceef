/*
 * Proxy for a native register-parameter record made only of byte fields: con0 and con1, ctlr0 and
 * ctlr1, clk, and acceptance code and mask bytes split into a standard group (two bytes each) and
 * an extended group (four bytes each). Each property forwards to its own native getter or setter,
 * so a multi-byte code or mask is only ever read or written one byte at a time. Instances come
 * from the public constructor, which owns the record, or from
 * CPC_CAN_PARAMS_T_cc_params.m16c_basic, whose view does not.
 */
using System;
using System.Runtime.InteropServices;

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
      // A borrowed view from m16c_basic fails the ownership test here, so disposing it only clears
      // its pointer and leaves the parent block in place.
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        cpclibnet_cxx_swigPINVOKE.delete_CPC_M16C_BASIC_PARAMS_T(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// con0 and con1 are independent bytes; setting one does not touch the other.
  /// </summary>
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

  /// <summary>
  /// clk is a single byte, so it holds 0 to 255. A wider value cast to byte keeps only its low 8
  /// bits, so 300 becomes 44.
  /// </summary>
  public byte clk {
    set {
      cpclibnet_cxx_swigPINVOKE.CPC_M16C_BASIC_PARAMS_T_clk_set(swigCPtr, value);
    } 
    get {
      byte ret = cpclibnet_cxx_swigPINVOKE.CPC_M16C_BASIC_PARAMS_T_clk_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The standard acceptance code is stored as two separate bytes. To set a wider value the caller
  /// must split it and call both setters, and reading it back takes two native calls. The class
  /// does not define which byte holds which part.
  /// </summary>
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

  /// <summary>
  /// The extended code spans four byte fields, acc_ext_code0 through acc_ext_code3, each with its
  /// own native accessor.
  /// </summary>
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

  /// <summary>
  /// Standard mask bytes correspond to acc_std_code0 and acc_std_code1 by name only; nothing here
  /// links a mask byte to its code byte.
  /// </summary>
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

  /// <summary>
  /// The extended mask mirrors the extended code layout: four separate bytes, written one call at a
  /// time.
  /// </summary>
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

  /// <summary>
  /// Allocates a fresh native record and owns it, so Dispose or the finalizer deletes it.
  /// </summary>
  public CPC_M16C_BASIC_PARAMS_T() : this(cpclibnet_cxx_swigPINVOKE.new_CPC_M16C_BASIC_PARAMS_T(), true) {
  }

}
