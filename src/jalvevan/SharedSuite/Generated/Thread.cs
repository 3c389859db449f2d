/*
 * Managed thread handle over a native object that is built from a function pointer and an argument
 * pointer. Ownership is passed straight to IThread, and disposal here reads IThread's swigCMemOwn
 * flag instead of keeping a flag of its own.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class Thread : IThread {
  private HandleRef swigCPtr;

  /// <summary>
  /// Unlike the clock wrappers, this forwards the caller's cMemoryOwn to the base unchanged.
  /// </summary>
  internal Thread(IntPtr cPtr, bool cMemoryOwn) : base(libooklasuitePINVOKE.Thread_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Thread obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libooklasuitePINVOKE.delete_Thread(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public Thread(SWIGTYPE_p_f_p_void__p_void runMethod, SWIGTYPE_p_void arg) : this(libooklasuitePINVOKE.new_Thread(SWIGTYPE_p_f_p_void__p_void.getCPtr(runMethod), SWIGTYPE_p_void.getCPtr(arg)), true) {
  }

  public override SWIGTYPE_p_void join() {
    IntPtr cPtr = libooklasuitePINVOKE.Thread_join(swigCPtr);
    // The result is a non-owning wrapper, or null when native code returns a zero pointer, so
    // disposing nothing here frees it.
    SWIGTYPE_p_void ret = (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_void(cPtr, false);
    return ret;
  }

}

}
