/*
 * Wraps a native resolver built from a resolver cache, suite and stage configuration, a socket
 * factory and a connection strategy. Servers are supplied through either setServers overload. The
 * query calls report the current IP address or open a TCP or UDP connection, and each returns an
 * owning result wrapper. Construction and both setServers overloads rethrow any pending native
 * exception; the three query calls do not check.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class ConnectionResolver : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal ConnectionResolver(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ConnectionResolver obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ConnectionResolver() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libooklasuitePINVOKE.delete_ConnectionResolver(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Each argument reaches the native constructor through its getCPtr, so a null argument arrives
  /// as a zero pointer.
  /// </summary>
  public ConnectionResolver(SWIGTYPE_p_boost__shared_ptrT_Ralretix__ResolverCache_t resolverCache, SuiteConfig suiteConfig, StageConfig stageConfig, ISocketFactory socketFactory, SWIGTYPE_p_boost__shared_ptrT_Ralretix__ConnectionStrategy_t connectionStrategy) : this(libooklasuitePINVOKE.new_ConnectionResolver(SWIGTYPE_p_boost__shared_ptrT_Ralretix__ResolverCache_t.getCPtr(resolverCache), SuiteConfig.getCPtr(suiteConfig), StageConfig.getCPtr(stageConfig), ISocketFactory.getCPtr(socketFactory), SWIGTYPE_p_boost__shared_ptrT_Ralretix__ConnectionStrategy_t.getCPtr(connectionStrategy)), true) {
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// One overload takes a single Server and the other a whole VectorServerConfig. Both forward only
  /// the handle, so the caller's managed wrapper stays with the caller.
  /// </summary>
  public void setServers(Server server) {
    libooklasuitePINVOKE.ConnectionResolver_setServers__SWIG_0(swigCPtr, Server.getCPtr(server));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public void setServers(VectorServerConfig servers) {
    libooklasuitePINVOKE.ConnectionResolver_setServers__SWIG_1(swigCPtr, VectorServerConfig.getCPtr(servers));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public SWIGTYPE_p_Ralretix__OpResultT_std__string_t currentIpAddress() {
    // The result is created with ownership, so the caller must dispose it. No pending-exception
    // check follows, so a pending native exception is not rethrown here; the TCP and UDP calls
    // behave the same way.
    SWIGTYPE_p_Ralretix__OpResultT_std__string_t ret = new SWIGTYPE_p_Ralretix__OpResultT_std__string_t(libooklasuitePINVOKE.ConnectionResolver_currentIpAddress(swigCPtr), true);
    return ret;
  }

  public SWIGTYPE_p_Ralretix__OpResultT_Ralretix__ServerConnection_t openTcpConnection() {
    SWIGTYPE_p_Ralretix__OpResultT_Ralretix__ServerConnection_t ret = new SWIGTYPE_p_Ralretix__OpResultT_Ralretix__ServerConnection_t(libooklasuitePINVOKE.ConnectionResolver_openTcpConnection(swigCPtr), true);
    return ret;
  }

  public SWIGTYPE_p_Ralretix__OpResultT_Ralretix__ServerConnection_t openUdpConnection() {
    SWIGTYPE_p_Ralretix__OpResultT_Ralretix__ServerConnection_t ret = new SWIGTYPE_p_Ralretix__OpResultT_Ralretix__ServerConnection_t(libooklasuitePINVOKE.ConnectionResolver_openUdpConnection(swigCPtr), true);
    return ret;
  }

}

}
