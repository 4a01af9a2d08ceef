/*
 * Wraps the regs member of cc, which offers the sja1000 and m16c members, each reached through its
 * own wrapper class; ownership follows the same rule as the other wrappers.
 */
using System;
using System.Runtime.InteropServices;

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
      // The setter passes getCPtr(value), a zero pointer when value is null, to the native setter.
      cpclibnet_cxx_swigPINVOKE.CPC_CAN_ERROR_T_cc_regs_sja1000_set(swigCPtr, CPC_SJA1000_CAN_ERROR_T.getCPtr(value));
    } 
    get {
      IntPtr cPtr = cpclibnet_cxx_swigPINVOKE.CPC_CAN_ERROR_T_cc_regs_sja1000_get(swigCPtr);
      // The getter gives a non-owning wrapper, so disposing it never deletes the register memory.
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
      CPC_M16C_CAN_ERROR_T ret = (cPtr == IntPtr.Zero) ? null : new CPC_M16C_CAN_ERROR_T(cPtr, false);
      return ret;
    } 
  }

  /// <summary>
  /// Allocates a fresh native struct that this object owns and deletes on Dispose or finalization.
  /// </summary>
  public CPC_CAN_ERROR_T_cc_regs() : this(cpclibnet_cxx_swigPINVOKE.new_CPC_CAN_ERROR_T_cc_regs(), true) {
  }

}
