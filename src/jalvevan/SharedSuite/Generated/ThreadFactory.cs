/*
 * Factory over a native object that creates locks, threads and semaphores. Every create method
 * calls native code, wraps the returned pointer and then checks for a pending native error,
 * throwing it before the wrapper is returned. The factory keeps its own pointer and ownership flag
 * apart from the IThreadFactory base, which always receives an upcast pointer it owns. Disposal
 * frees this level's native object first and then passes to the base.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class ThreadFactory : IThreadFactory {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  /// <summary>
  /// Only swigCMemOwnDerived follows cMemoryOwn; the base is always constructed as owner of the
  /// upcast pointer.
  /// </summary>
  internal ThreadFactory(IntPtr cPtr, bool cMemoryOwn) : base(libooklasuitePINVOKE.ThreadFactory_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ThreadFactory obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          libooklasuitePINVOKE.delete_ThreadFactory(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public override SWIGTYPE_p_boost__shared_ptrT_Ralretix__ILock_t createLock() {
    // The wrapper is built before the pending-exception check. On a native error the exception is
    // thrown and the new wrapper is never returned.
    SWIGTYPE_p_boost__shared_ptrT_Ralretix__ILock_t ret = new SWIGTYPE_p_boost__shared_ptrT_Ralretix__ILock_t(libooklasuitePINVOKE.ThreadFactory_createLock(swigCPtr), true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override SWIGTYPE_p_boost__shared_ptrT_Ralretix__IThread_t createThread(SWIGTYPE_p_f_p_void__p_void runMethod, SWIGTYPE_p_void arg) {
    // A null runMethod or arg reaches native code as a zero pointer via getCPtr.
    SWIGTYPE_p_boost__shared_ptrT_Ralretix__IThread_t ret = new SWIGTYPE_p_boost__shared_ptrT_Ralretix__IThread_t(libooklasuitePINVOKE.ThreadFactory_createThread(swigCPtr, SWIGTYPE_p_f_p_void__p_void.getCPtr(runMethod), SWIGTYPE_p_void.getCPtr(arg)), true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ISemaphore createSemaphore(uint initialValue) {
    IntPtr cPtr = libooklasuitePINVOKE.ThreadFactory_createSemaphore__SWIG_0(swigCPtr, initialValue);
    // A zero pointer becomes null; otherwise the ISemaphore wrapper is marked as owning the native
    // semaphore.
    ISemaphore ret = (cPtr == IntPtr.Zero) ? null : new ISemaphore(cPtr, true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// This overload omits initialValue, which goes to a separate native entry point, so the starting
  /// count is set on the native side.
  /// </summary>
  public override ISemaphore createSemaphore() {
    IntPtr cPtr = libooklasuitePINVOKE.ThreadFactory_createSemaphore__SWIG_1(swigCPtr);
    ISemaphore ret = (cPtr == IntPtr.Zero) ? null : new ISemaphore(cPtr, true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ThreadFactory() : this(libooklasuitePINVOKE.new_ThreadFactory(), true) {
  }

}

}
