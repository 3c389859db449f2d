/*
 * Carries a native list of errors so it can be passed between calls and freed. Its only members
 * are raw-handle access and disposal, and disposal deletes the list only when this wrapper owns
 * it.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// A native list of errors. It has no members on this side.
/// </summary>
public class ListRalretixError : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal ListRalretixError(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ListRalretixError obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ListRalretixError() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The handle is zeroed after the first pass, so later Dispose calls and the finalizer skip
  /// deletion.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          libooklasuitePINVOKE.delete_ListRalretixError(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

}

}
