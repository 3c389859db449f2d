/*
 * Holds a native semaphore pointer so it can be passed around and released. Apart from disposal
 * and raw-handle access, it has no operations here.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Native semaphore. It has no members on this side.
/// </summary>
public class ISemaphore : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal ISemaphore(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ISemaphore obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISemaphore() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Locking the wrapper keeps a finalizer and an explicit Dispose call from both deleting the
  /// native semaphore. After the first call the handle is zero, so later calls do nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          libooklasuitePINVOKE.delete_ISemaphore(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

}

}
