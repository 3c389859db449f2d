/*
 * Holds a native object that records bandwidth samples and reports whether bandwidth has become
 * stable. It is configured from a StableStopConfig when built. Callers feed samples with
 * recordBandwidth and then query isBandwidthStable, and both calls go straight to the native
 * object through swigCPtr.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class StableStop : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal StableStop(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(StableStop obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Finalizer path: frees the native object only if this wrapper owns it and Dispose was not
  /// called first.
  /// </summary>
  ~StableStop() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          libooklasuitePINVOKE.delete_StableStop(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// A null config is sent as a null native pointer; a native error raised during construction is
  /// rethrown after this wrapper already owns the result.
  /// </summary>
  public StableStop(StableStopConfig config) : this(libooklasuitePINVOKE.new_StableStop(StableStopConfig.getCPtr(config)), true) {
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public void recordBandwidth(long bandwidth, long elapsedDuration) {
    libooklasuitePINVOKE.StableStop_recordBandwidth(swigCPtr, bandwidth, elapsedDuration);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool isBandwidthStable() {
    bool ret = libooklasuitePINVOKE.StableStop_isBandwidthStable(swigCPtr);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
