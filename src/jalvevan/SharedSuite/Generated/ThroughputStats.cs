/*
 * Holds only a native pointer and an ownership flag, so it can be passed to and from native calls
 * but offers no reads. Dispose deletes the native object only if this wrapper owns it, clears the
 * handle, and makes later Dispose calls do nothing.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Native throughput statistics of one stage. It has no members on this side.
/// </summary>
public class ThroughputStats : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal ThroughputStats(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ThroughputStats obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ThroughputStats() {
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
          libooklasuitePINVOKE.delete_ThroughputStats(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

}

}
