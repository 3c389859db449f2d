/*
 * Wraps a native latency statistics object. The public constructor creates it from a thread
 * factory and owns it, while the internal constructor adopts an existing pointer with ownership
 * chosen by the caller. Each method forwards swigCPtr to a native function and rethrows any
 * pending native exception. Dispose or the finalizer deletes the native object at most once, and
 * only when this wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace Jalvevan.SharedSuite.Generated {

public class LatencyStats : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal LatencyStats(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(LatencyStats obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only when Dispose was never called, because Dispose suppresses finalization.
  /// </summary>
  ~LatencyStats() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      // A zeroed handle marks a wrapper that is already released, so repeated calls do nothing.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          libooklasuitePINVOKE.delete_LatencyStats(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The thread factory is passed as its native handle; a null factory becomes a zero pointer
  /// through getCPtr.
  /// </summary>
  public LatencyStats(IThreadFactory threadFactory) : this(libooklasuitePINVOKE.new_LatencyStats(IThreadFactory.getCPtr(threadFactory)), true) {
  }

  public void recordPing(long latency) {
    libooklasuitePINVOKE.LatencyStats_recordPing(swigCPtr, latency);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public bool areServersChanged() {
    bool ret = libooklasuitePINVOKE.LatencyStats_areServersChanged(swigCPtr);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setServersChanged(bool newValue) {
    libooklasuitePINVOKE.LatencyStats_setServersChanged(swigCPtr, newValue);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public VectorServerConfig getServers() {
    // The returned vector is wrapped with ownership, so disposing it frees the native object this
    // call returned.
    VectorServerConfig ret = new VectorServerConfig(libooklasuitePINVOKE.LatencyStats_getServers(swigCPtr), true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_boost__property_tree__ptree toJsonTree() {
    // The tree is wrapped with ownership like getServers, so the caller's wrapper is responsible
    // for freeing it.
    SWIGTYPE_p_boost__property_tree__ptree ret = new SWIGTYPE_p_boost__property_tree__ptree(libooklasuitePINVOKE.LatencyStats_toJsonTree(swigCPtr), true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
