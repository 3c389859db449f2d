/*
 * Asks a native thread factory for locks, threads and semaphores. Locks and threads come back as
 * opaque owned shared-pointer wrappers, while semaphores come back as ISemaphore, or as null when
 * the native side returns a zero pointer. Each call rethrows any exception left pending by native
 * code, after any result wrapper has been built.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Native thread factory interface; ThreadFactory implements it.
/// </summary>
public class IThreadFactory : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IThreadFactory(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IThreadFactory obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IThreadFactory() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          libooklasuitePINVOKE.delete_IThreadFactory(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public virtual SWIGTYPE_p_boost__shared_ptrT_Ralretix__ILock_t createLock() {
    SWIGTYPE_p_boost__shared_ptrT_Ralretix__ILock_t ret = new SWIGTYPE_p_boost__shared_ptrT_Ralretix__ILock_t(libooklasuitePINVOKE.IThreadFactory_createLock(swigCPtr), true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// runMethod and arg are opaque native pointers sent as raw handles, so a null wrapper for either
  /// one reaches native code as a null pointer.
  /// </summary>
  public virtual SWIGTYPE_p_boost__shared_ptrT_Ralretix__IThread_t createThread(SWIGTYPE_p_f_p_void__p_void runMethod, SWIGTYPE_p_void arg) {
    SWIGTYPE_p_boost__shared_ptrT_Ralretix__IThread_t ret = new SWIGTYPE_p_boost__shared_ptrT_Ralretix__IThread_t(libooklasuitePINVOKE.IThreadFactory_createThread(swigCPtr, SWIGTYPE_p_f_p_void__p_void.getCPtr(runMethod), SWIGTYPE_p_void.getCPtr(arg)), true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// initialValue is unsigned, so a negative starting count cannot be expressed; the parameterless
  /// overload leaves the starting count to native code.
  /// </summary>
  public virtual ISemaphore createSemaphore(uint initialValue) {
    IntPtr cPtr = libooklasuitePINVOKE.IThreadFactory_createSemaphore__SWIG_0(swigCPtr, initialValue);
    ISemaphore ret = (cPtr == IntPtr.Zero) ? null : new ISemaphore(cPtr, true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero pointer yields null here too, so callers of either overload must check the result
  /// before use and dispose it when it is not null.
  /// </summary>
  public virtual ISemaphore createSemaphore() {
    IntPtr cPtr = libooklasuitePINVOKE.IThreadFactory_createSemaphore__SWIG_1(swigCPtr);
    ISemaphore ret = (cPtr == IntPtr.Zero) ? null : new ISemaphore(cPtr, true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
