/*
 * Proxy for the nested controller-parameter block inside CPC_CAN_PARAMS_T, exposing three
 * sub-records, one per controller parameter type. Getters return non-owning views into this block.
 * Setters give the native side the address of the supplied proxy's record through getCPtr, and a
 * null argument is passed as a zero address. Nothing here checks which sub-record matches the
 * outer cc_type.
 */
using System;
using System.Runtime.InteropServices;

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

  public CPC_M16C_BASIC_PARAMS_T m16c_basic {
    set {
      // Only the address of value's native record is passed on; this proxy keeps no reference to
      // value itself.
      cpclibnet_cxx_swigPINVOKE.CPC_CAN_PARAMS_T_cc_params_m16c_basic_set(swigCPtr, CPC_M16C_BASIC_PARAMS_T.getCPtr(value));
    } 
    get {
      IntPtr cPtr = cpclibnet_cxx_swigPINVOKE.CPC_CAN_PARAMS_T_cc_params_m16c_basic_get(swigCPtr);
      // The ownership flag is false, so the view is valid only while the block it points into
      // exists.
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
