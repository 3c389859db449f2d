/*
 * Holds a native object built from a shared pointer to an ILock, and isLocked reports through
 * native code whether that object currently reports the lock held. The wrapper owns the native
 * object it creates and deletes it on Dispose or finalization.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class LockRef : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal LockRef(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(LockRef obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~LockRef() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libooklasuitePINVOKE.delete_LockRef(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The native constructor call can leave a pending exception, which is rethrown once the handle
  /// has been stored.
  /// </summary>
  public LockRef(SWIGTYPE_p_boost__shared_ptrT_Ralretix__ILock_t ralretix_lock) : this(libooklasuitePINVOKE.new_LockRef(SWIGTYPE_p_boost__shared_ptrT_Ralretix__ILock_t.getCPtr(ralretix_lock)), true) {
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool isLocked() {
    bool ret = libooklasuitePINVOKE.LockRef_isLocked(swigCPtr);
    return ret;
  }

}

}
