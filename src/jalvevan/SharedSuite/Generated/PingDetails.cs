/*
 * Gives C# read and write access to the fields of one native ping record: server, latency, jitter,
 * IP info, remote IP, ping samples, a success flag, a major/minor/patch triple with a build
 * string, two errors and a protocol. Every property goes straight to the native record on each
 * access, with nothing cached in C#. Getters for object fields return non-owning wrappers tied to
 * the record. Setters and getters that can fail natively rethrow a pending exception right after
 * the call.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class PingDetails : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose or the finalizer deletes the native record. It is cleared before deleting,
  /// so this happens only once.
  /// </summary>
  protected bool swigCMemOwn;

  internal PingDetails(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(PingDetails obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~PingDetails() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libooklasuitePINVOKE.delete_PingDetails(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Creates a new native record owned by this wrapper.
  /// </summary>
  public PingDetails() : this(libooklasuitePINVOKE.new_PingDetails(), true) {
  }

  public SWIGTYPE_p_boost__property_tree__ptree toJsonTree() {
    // The tree is wrapped with ownership true, so disposing the returned wrapper is what frees it.
    SWIGTYPE_p_boost__property_tree__ptree ret = new SWIGTYPE_p_boost__property_tree__ptree(libooklasuitePINVOKE.PingDetails_toJsonTree(swigCPtr), true);
    return ret;
  }

  public Server server {
    set {
      // Server.getCPtr passes a null value as a zero handle.
      libooklasuitePINVOKE.PingDetails_server_set(swigCPtr, Server.getCPtr(value));
    } 
    get {
      IntPtr cPtr = libooklasuitePINVOKE.PingDetails_server_get(swigCPtr);
      // A zero pointer maps to null. Otherwise the Server wrapper is non-owning, so disposing it
      // leaves the record's server in place.
      return (cPtr == IntPtr.Zero) ? null : new Server(cPtr, false);
    } 
  }

  public double latency {
    set {
      libooklasuitePINVOKE.PingDetails_latency_set(swigCPtr, value);
    } 
    get {
      double ret = libooklasuitePINVOKE.PingDetails_latency_get(swigCPtr);
      return ret;
    } 
  }

  public double jitter {
    set {
      libooklasuitePINVOKE.PingDetails_jitter_set(swigCPtr, value);
    } 
    get {
      double ret = libooklasuitePINVOKE.PingDetails_jitter_get(swigCPtr);
      return ret;
    } 
  }

  public IpInfo ipInfo {
    set {
      libooklasuitePINVOKE.PingDetails_ipInfo_set(swigCPtr, IpInfo.getCPtr(value));
    } 
    get {
      IntPtr cPtr = libooklasuitePINVOKE.PingDetails_ipInfo_get(swigCPtr);
      // Handled like server: null for a zero pointer, otherwise a non-owning wrapper.
      return (cPtr == IntPtr.Zero) ? null : new IpInfo(cPtr, false);
    } 
  }

  public string remoteIp {
    set {
      libooklasuitePINVOKE.PingDetails_remoteIp_set(swigCPtr, value);
      // String conversion happens in the native layer, which reports failures as a pending
      // exception that is rethrown here.
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = libooklasuitePINVOKE.PingDetails_remoteIp_get(swigCPtr);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public SWIGTYPE_p_std__vectorT_double_t pings {
    set {
      libooklasuitePINVOKE.PingDetails_pings_set(swigCPtr, SWIGTYPE_p_std__vectorT_double_t.getCPtr(value));
    } 
    get {
      IntPtr cPtr = libooklasuitePINVOKE.PingDetails_pings_get(swigCPtr);
      // The samples come back as an opaque vector handle that does not own its data.
      return (cPtr == IntPtr.Zero) ? null : new SWIGTYPE_p_std__vectorT_double_t(cPtr, false);
    } 
  }

  public bool success {
    set {
      libooklasuitePINVOKE.PingDetails_success_set(swigCPtr, value);
    } 
    get {
      bool ret = libooklasuitePINVOKE.PingDetails_success_get(swigCPtr);
      return ret;
    } 
  }

  public uint major {
    set {
      // major, minor and patch are unsigned ints passed through unchanged.
      libooklasuitePINVOKE.PingDetails_major_set(swigCPtr, value);
    } 
    get {
      uint ret = libooklasuitePINVOKE.PingDetails_major_get(swigCPtr);
      return ret;
    } 
  }

  public uint minor {
    set {
      libooklasuitePINVOKE.PingDetails_minor_set(swigCPtr, value);
    } 
    get {
      uint ret = libooklasuitePINVOKE.PingDetails_minor_get(swigCPtr);
      return ret;
    } 
  }

  public uint patch {
    set {
      libooklasuitePINVOKE.PingDetails_patch_set(swigCPtr, value);
    } 
    get {
      uint ret = libooklasuitePINVOKE.PingDetails_patch_get(swigCPtr);
      return ret;
    } 
  }

  public string build {
    set {
      libooklasuitePINVOKE.PingDetails_build_set(swigCPtr, value);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = libooklasuitePINVOKE.PingDetails_build_get(swigCPtr);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public Error error {
    set {
      libooklasuitePINVOKE.PingDetails_error_set(swigCPtr, Error.getCPtr(value));
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    } 
    // Each read builds a separate Error wrapper that does not own the error, which stays with
    // these details.
    get {
      Error ret = new Error(libooklasuitePINVOKE.PingDetails_error_get(swigCPtr), false);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public TestProtocol protocol {
    set {
      // The protocol is stored natively as an int and cast back to TestProtocol on read.
      libooklasuitePINVOKE.PingDetails_protocol_set(swigCPtr, (int)value);
    } 
    get {
      TestProtocol ret = (TestProtocol)libooklasuitePINVOKE.PingDetails_protocol_get(swigCPtr);
      return ret;
    } 
  }

  public Error tcpError {
    set {
      libooklasuitePINVOKE.PingDetails_tcpError_set(swigCPtr, Error.getCPtr(value));
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      // Read like error: each access builds a fresh non-owning wrapper.
      Error ret = new Error(libooklasuitePINVOKE.PingDetails_tcpError_get(swigCPtr), false);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

}

}
