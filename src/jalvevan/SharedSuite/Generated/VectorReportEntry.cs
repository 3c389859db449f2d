/*
 * Holds a native vector pointer with no element access on this side, so it can only be passed
 * between native calls and disposed. An owning wrapper deletes the vector once under a lock; a
 * borrowed one just zeroes its handle, and repeated Dispose calls do nothing.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// A native vector of address resolution report entries. It has no members on this side.
/// </summary>
public class VectorReportEntry : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal VectorReportEntry(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(VectorReportEntry obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VectorReportEntry() {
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
          libooklasuitePINVOKE.delete_VectorReportEntry(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

}

}
