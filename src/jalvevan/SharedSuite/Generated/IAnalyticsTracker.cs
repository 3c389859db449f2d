/*
 * Holds a native analytics tracker and exposes no methods on it. The public constructor creates an
 * owned native object. Dispose or the finalizer deletes that object once, under a lock, and then
 * zeroes the handle.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class IAnalyticsTracker : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set only for owning wrappers, and cleared before deletion so no second delete occurs.
  /// </summary>
  private bool swigCMemOwnBase;

  internal IAnalyticsTracker(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IAnalyticsTracker obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IAnalyticsTracker() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          libooklasuitePINVOKE.delete_IAnalyticsTracker(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public IAnalyticsTracker() : this(libooklasuitePINVOKE.new_IAnalyticsTracker(), true) {
  }

}

}
