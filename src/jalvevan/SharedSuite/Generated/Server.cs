/*
 * Wraps one native server record: each instance holds a native pointer and an ownership flag, and
 * every property call passes that pointer to the native binding class. Instances made by the
 * public constructors own their record and free it on Dispose or finalization. Instances built
 * through the internal constructor with cMemoryOwn false, as the vector classes build them, only
 * borrow it. The string accessors check for a pending native exception afterwards and rethrow it
 * here.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// One server of a suite or a server selection. Each property reads or writes the native field.
/// </summary>
public class Server : IDisposable {
  /// <summary>
  /// HandleRef keeps this wrapper reachable until a native call that receives it returns, so the
  /// finalizer cannot free the record in the middle of that call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native record; Dispose clears it before deleting,
  /// so the record is freed at most once.
  /// </summary>
  private bool swigCMemOwnBase;

  internal Server(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Server obj) {
    // A null Server becomes a zero pointer, so native calls receive a null pointer instead of this
    // method throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Server() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // A second call finds a zero handle and does nothing; a borrowed wrapper only zeroes its
    // handle and leaves the native record alive.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          libooklasuitePINVOKE.delete_Server(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// The new wrapper owns the record; an exception raised natively while building it is rethrown
  /// here.
  /// </summary>
  public Server(int id, string url, string host, ushort port) : this(libooklasuitePINVOKE.new_Server__SWIG_0(id, url, host, port), true) {
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Omits the id argument; a pending native exception is rethrown just as with the four-argument
  /// form.
  /// </summary>
  public Server(string url, string host, ushort port) : this(libooklasuitePINVOKE.new_Server__SWIG_1(url, host, port), true) {
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The integer, port, boolean and enum accessors make no pending-exception check; only the string
  /// accessors do.
  /// </summary>
  public int id {
    set {
      libooklasuitePINVOKE.Server_id_set(swigCPtr, value);
    } 
    get {
      int ret = libooklasuitePINVOKE.Server_id_get(swigCPtr);
      return ret;
    } 
  }

  public string url {
    set {
      libooklasuitePINVOKE.Server_url_set(swigCPtr, value);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = libooklasuitePINVOKE.Server_url_get(swigCPtr);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string host {
    set {
      libooklasuitePINVOKE.Server_host_set(swigCPtr, value);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = libooklasuitePINVOKE.Server_host_get(swigCPtr);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public ushort port {
    set {
      libooklasuitePINVOKE.Server_port_set(swigCPtr, value);
    } 
    get {
      ushort ret = libooklasuitePINVOKE.Server_port_get(swigCPtr);
      return ret;
    } 
  }

  public string name {
    set {
      libooklasuitePINVOKE.Server_name_set(swigCPtr, value);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = libooklasuitePINVOKE.Server_name_get(swigCPtr);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string sponsor {
    set {
      libooklasuitePINVOKE.Server_sponsor_set(swigCPtr, value);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = libooklasuitePINVOKE.Server_sponsor_get(swigCPtr);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public bool resolveEndpointDisableAAAA {
    set {
      libooklasuitePINVOKE.Server_resolveEndpointDisableAAAA_set(swigCPtr, value);
    } 
    get {
      bool ret = libooklasuitePINVOKE.Server_resolveEndpointDisableAAAA_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Sent as an int and cast back without validation, so a native value of 2 comes back as an
  /// unnamed EndpointSelectMode rather than Both or Single.
  /// </summary>
  public Server.EndpointSelectMode resolveEndpointMode {
    set {
      libooklasuitePINVOKE.Server_resolveEndpointMode_set(swigCPtr, (int)value);
    } 
    get {
      Server.EndpointSelectMode ret = (Server.EndpointSelectMode)libooklasuitePINVOKE.Server_resolveEndpointMode_get(swigCPtr);
      return ret;
    } 
  }

  public enum EndpointSelectMode {
    Both = 0,
    Single = 1
  }

}

}
