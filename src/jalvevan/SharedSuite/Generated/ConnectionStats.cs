/*
 * Wraps a native record of one connection's statistics: open and close times, the server, and a
 * deque of samples, with an export to a JSON tree. Instances come from
 * AggregateConnectionStats.createConnectionStats or from the public constructor, and both yield an
 * owning wrapper. Every call forwards the stored handle and rethrows any pending native exception
 * before returning. Returned servers and trees are owning wrappers that the caller must dispose,
 * while the sample deque is a non-owning wrapper.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class ConnectionStats : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal ConnectionStats(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ConnectionStats obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ConnectionStats() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Ownership is cleared before the native delete, so a second Dispose or the finalizer finds
  /// nothing to free. The handle is zeroed even for a non-owning wrapper.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          libooklasuitePINVOKE.delete_ConnectionStats(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// parent, samplingFrequency and ralretix_lock reach the native side unchanged. A null parent or
  /// lock arrives there as a zero pointer.
  /// </summary>
  public ConnectionStats(AggregateConnectionStats parent, long samplingFrequency, SWIGTYPE_p_boost__shared_ptrT_Ralretix__ILock_t ralretix_lock) : this(libooklasuitePINVOKE.new_ConnectionStats(AggregateConnectionStats.getCPtr(parent), samplingFrequency, SWIGTYPE_p_boost__shared_ptrT_Ralretix__ILock_t.getCPtr(ralretix_lock)), true) {
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The value is passed to the native object as given, with no range check on this side;
  /// setClosedAt works the same way.
  /// </summary>
  public void setOpenedAt(long openedAt) {
    libooklasuitePINVOKE.ConnectionStats_setOpenedAt(swigCPtr, openedAt);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public long getOpenedAt() {
    long ret = libooklasuitePINVOKE.ConnectionStats_getOpenedAt(swigCPtr);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setClosedAt(long closedAt) {
    libooklasuitePINVOKE.ConnectionStats_setClosedAt(swigCPtr, closedAt);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public long getClosedAt() {
    long ret = libooklasuitePINVOKE.ConnectionStats_getClosedAt(swigCPtr);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setServer(Server server) {
    libooklasuitePINVOKE.ConnectionStats_setServer(swigCPtr, Server.getCPtr(server));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public Server getServer() {
    // The wrapper is created with ownership, so each call returns a fresh wrapper that the caller
    // must dispose.
    Server ret = new Server(libooklasuitePINVOKE.ConnectionStats_getServer(swigCPtr), true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// forceSample is passed alongside the sample. Only the sample's handle crosses the boundary, so
  /// the caller keeps its ConnectionSample wrapper and must dispose it.
  /// </summary>
  public void addSample(ConnectionSample sample, bool forceSample) {
    libooklasuitePINVOKE.ConnectionStats_addSample(swigCPtr, ConnectionSample.getCPtr(sample), forceSample);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_std__dequeT_Ralretix__EngineStats__ConnectionSample_t getSamples() {
    // Ownership is false, so disposing this wrapper frees nothing native, in contrast with
    // getServer and toJsonTree.
    SWIGTYPE_p_std__dequeT_Ralretix__EngineStats__ConnectionSample_t ret = new SWIGTYPE_p_std__dequeT_Ralretix__EngineStats__ConnectionSample_t(libooklasuitePINVOKE.ConnectionStats_getSamples(swigCPtr), false);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_boost__property_tree__ptree toJsonTree() {
    SWIGTYPE_p_boost__property_tree__ptree ret = new SWIGTYPE_p_boost__property_tree__ptree(libooklasuitePINVOKE.ConnectionStats_toJsonTree(swigCPtr), true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
