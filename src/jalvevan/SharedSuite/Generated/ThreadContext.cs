/*
 * Managed view of a native record holding an argument pointer, a function pointer and a
 * return-value pointer. The public constructor creates and owns that record, and the finalizer or
 * Dispose deletes it once. The properties read and write the native fields directly, so managed
 * code keeps no copy of any value.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class ThreadContext : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ThreadContext(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ThreadContext obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Finalizer path: Dispose(false) still deletes an owned native record if Dispose() was never
  /// called.
  /// </summary>
  ~ThreadContext() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // After an explicit Dispose the finalizer has nothing left to do, so it is suppressed.
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Clearing the flag first means only the first of several Dispose calls can reach the
          // native delete.
          swigCMemOwn = false;
          libooklasuitePINVOKE.delete_ThreadContext(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public ThreadContext(SWIGTYPE_p_void args, SWIGTYPE_p_f_p_void__p_void runMethod) : this(libooklasuitePINVOKE.new_ThreadContext(SWIGTYPE_p_void.getCPtr(args), SWIGTYPE_p_f_p_void__p_void.getCPtr(runMethod)), true) {
  }

  public SWIGTYPE_p_void args {
    set {
      // A null value reaches native code as a zero pointer, through getCPtr.
      libooklasuitePINVOKE.ThreadContext_args_set(swigCPtr, SWIGTYPE_p_void.getCPtr(value));
    } 
    get {
      IntPtr cPtr = libooklasuitePINVOKE.ThreadContext_args_get(swigCPtr);
      // Each get builds a new non-owning wrapper, or returns null for a zero pointer; two reads
      // give two distinct objects over the same pointer.
      SWIGTYPE_p_void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
      return ret;
    } 
  }

  public SWIGTYPE_p_f_p_void__p_void runMethod {
    set {
      libooklasuitePINVOKE.ThreadContext_runMethod_set(swigCPtr, SWIGTYPE_p_f_p_void__p_void.getCPtr(value));
    } 
    get {
      IntPtr cPtr = libooklasuitePINVOKE.ThreadContext_runMethod_get(swigCPtr);
      SWIGTYPE_p_f_p_void__p_void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_f_p_void__p_void(cPtr, false);
      return ret;
    } 
  }

  public SWIGTYPE_p_void retval {
    set {
      libooklasuitePINVOKE.ThreadContext_retval_set(swigCPtr, SWIGTYPE_p_void.getCPtr(value));
    } 
    get {
      IntPtr cPtr = libooklasuitePINVOKE.ThreadContext_retval_get(swigCPtr);
      SWIGTYPE_p_void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
      return ret;
    } 
  }

}

}
