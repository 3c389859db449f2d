/*
 * Holds a native aggregate of per-connection statistics and exposes factory and query calls on it.
 * The wrapper owns the native object when built through the public constructor, and releases it
 * once through Dispose or, failing that, the finalizer. Each query forwards the stored handle,
 * checks for a pending native exception and throws it before returning. Every returned wrapper
 * (ConnectionStats, server list, stats list, JSON tree) is created as owning, so each must be
 * disposed on its own.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class AggregateConnectionStats : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal AggregateConnectionStats(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AggregateConnectionStats obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AggregateConnectionStats() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The lock keeps the finalizer and an explicit Dispose from both deleting. Clearing the
  /// ownership flag before the delete and zeroing the handle afterward turn later calls into
  /// no-ops.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          libooklasuitePINVOKE.delete_AggregateConnectionStats(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// A null threadFactory reaches the native constructor as a zero pointer, because getCPtr maps
  /// null to IntPtr.Zero.
  /// </summary>
  public AggregateConnectionStats(IThreadFactory threadFactory) : this(libooklasuitePINVOKE.new_AggregateConnectionStats(IThreadFactory.getCPtr(threadFactory)), true) {
  }

  public ConnectionStats createConnectionStats() {
    ConnectionStats ret = new ConnectionStats(libooklasuitePINVOKE.AggregateConnectionStats_createConnectionStats(swigCPtr), true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public bool empty() {
    bool ret = libooklasuitePINVOKE.AggregateConnectionStats_empty(swigCPtr);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public VectorServerConfig getServers() {
    VectorServerConfig ret = new VectorServerConfig(libooklasuitePINVOKE.AggregateConnectionStats_getServers(swigCPtr), true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DequeConnectionStatsPtr getStatsList() {
    DequeConnectionStatsPtr ret = new DequeConnectionStatsPtr(libooklasuitePINVOKE.AggregateConnectionStats_getStatsList(swigCPtr), true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_boost__property_tree__ptree toJsonTree() {
    SWIGTYPE_p_boost__property_tree__ptree ret = new SWIGTYPE_p_boost__property_tree__ptree(libooklasuitePINVOKE.AggregateConnectionStats_toJsonTree(swigCPtr), true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
