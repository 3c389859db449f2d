/*
 * Wraps native per-stage statistics that track whether the server set changed and return the
 * server list. The members are virtual, so a derived wrapper can override them. Each member
 * rethrows any native error after its call.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class StageStats : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Ownership flag checked in Dispose; false for wrappers that only borrow their native object.
  /// </summary>
  private bool swigCMemOwnBase;

  internal StageStats(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(StageStats obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~StageStats() {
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
          libooklasuitePINVOKE.delete_StageStats(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public virtual bool areServersChanged() {
    bool ret = libooklasuitePINVOKE.StageStats_areServersChanged(swigCPtr);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setServersChanged(bool newValue) {
    libooklasuitePINVOKE.StageStats_setServersChanged(swigCPtr, newValue);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The list wrapper is built with ownership, so it lives on independently of this object and
  /// frees its native list when disposed.
  /// </summary>
  public virtual VectorServerConfig getServers() {
    VectorServerConfig ret = new VectorServerConfig(libooklasuitePINVOKE.StageStats_getServers(swigCPtr), true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
