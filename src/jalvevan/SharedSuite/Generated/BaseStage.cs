/*
 * Manages a native stage object that can be cancelled or completed and that carries a results
 * slot. Ownership is protected, so subclasses can read or change it, and Dispose deletes the
 * native stage once, only when owned.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class BaseStage : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal BaseStage(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(BaseStage obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BaseStage() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libooklasuitePINVOKE.delete_BaseStage(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Neither cancel nor complete checks for a pending native exception after the call.
  /// </summary>
  public virtual void cancel() {
    libooklasuitePINVOKE.BaseStage_cancel(swigCPtr);
  }

  public virtual void complete() {
    libooklasuitePINVOKE.BaseStage_complete(swigCPtr);
  }

  public SWIGTYPE_p_boost__shared_ptrT_Ralretix__ThroughputCalculator_t results {
    set { libooklasuitePINVOKE.BaseStage_results_set(swigCPtr, SWIGTYPE_p_boost__shared_ptrT_Ralretix__ThroughputCalculator_t.getCPtr(value)); } 
    get {
      // A zero pointer yields null. Otherwise the wrapper is non-owning, so disposing it leaves
      // the native results in place. Assigning null through the setter passes a zero pointer.
      IntPtr cPtr = libooklasuitePINVOKE.BaseStage_results_get(swigCPtr);
      return (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_boost__shared_ptrT_Ralretix__ThroughputCalculator_t(cPtr, false);
    } 
  }

}

}
