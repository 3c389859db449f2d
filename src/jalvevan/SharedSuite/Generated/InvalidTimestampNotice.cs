/*
 * Wraps a native notice object so it can be carried through .NET code and released. Disposal
 * deletes the native notice only when this wrapper owns it, and once the handle is zero, further
 * disposal does nothing.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Notice of a clock reading that went backwards. It has no members on this side.
/// </summary>
public class InvalidTimestampNotice : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal InvalidTimestampNotice(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Passing null gives a zero handle, which native code sees as a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(InvalidTimestampNotice obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~InvalidTimestampNotice() {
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
          libooklasuitePINVOKE.delete_InvalidTimestampNotice(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

}

}
