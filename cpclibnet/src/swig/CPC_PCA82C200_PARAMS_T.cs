/*
 * Proxy for a native controller-parameter record with five byte fields: acc_code, acc_mask, btr0,
 * btr1 and outp_contr. Each access is one native call, and nothing is validated on the managed
 * side, so any byte value reaches the native record. The record is reached either through the
 * public constructor, which owns it, or as a borrowed view from
 * CPC_CAN_PARAMS_T_cc_params.pca82c200.
 */
using System;
using System.Runtime.InteropServices;

public class CPC_PCA82C200_PARAMS_T : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal CPC_PCA82C200_PARAMS_T(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(CPC_PCA82C200_PARAMS_T obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CPC_PCA82C200_PARAMS_T() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        cpclibnet_cxx_swigPINVOKE.delete_CPC_PCA82C200_PARAMS_T(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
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

  /// <summary>
  /// btr0 and btr1 are separate fields, so updating both takes two native calls; between the two
  /// calls the record holds one new value and one old one.
  /// </summary>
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
  /// Allocates and owns the native record. Passing it to cc_params.pca82c200 hands over only its
  /// address, so this proxy keeps ownership and still calls the native delete on Dispose.
  /// </summary>
  public CPC_PCA82C200_PARAMS_T() : this(cpclibnet_cxx_swigPINVOKE.new_CPC_PCA82C200_PARAMS_T(), true) {
  }

}
