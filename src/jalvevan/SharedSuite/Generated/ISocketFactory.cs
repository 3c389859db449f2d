/*
 * Lets .NET code ask a native socket factory for TCP and UDP sockets, a name resolver and
 * interface information. Sockets come back as opaque owned shared-pointer wrappers, while the name
 * resolver is null when the native side returns a zero pointer. Arguments that are wrapper objects
 * travel as their raw handles, and a null one travels as a zero pointer. Each call rethrows any
 * exception the native side left pending.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Native socket factory interface; SocketFactory implements it.
/// </summary>
public class ISocketFactory : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal ISocketFactory(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ISocketFactory obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISocketFactory() {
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
          libooklasuitePINVOKE.delete_ISocketFactory(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// networkTimeout is a byte, so it spans 0 to 255. ips is sent as its raw handle, so a null
  /// ResolvedAddresses reaches native code as a null pointer. The result is always wrapped as
  /// owned.
  /// </summary>
  public virtual SWIGTYPE_p_boost__shared_ptrT_Ralretix__ISocket_t createSocket(ResolvedAddresses ips, ushort port, byte networkTimeout, int sendBufferSize, int recvBufferSize) {
    SWIGTYPE_p_boost__shared_ptrT_Ralretix__ISocket_t ret = new SWIGTYPE_p_boost__shared_ptrT_Ralretix__ISocket_t(libooklasuitePINVOKE.ISocketFactory_createSocket__SWIG_0(swigCPtr, ResolvedAddresses.getCPtr(ips), port, networkTimeout, sendBufferSize, recvBufferSize), true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Wraps an existing descriptor, given as an int, in a native socket.
  /// </summary>
  public virtual SWIGTYPE_p_boost__shared_ptrT_Ralretix__ISocket_t createSocket(int fd) {
    SWIGTYPE_p_boost__shared_ptrT_Ralretix__ISocket_t ret = new SWIGTYPE_p_boost__shared_ptrT_Ralretix__ISocket_t(libooklasuitePINVOKE.ISocketFactory_createSocket__SWIG_1(swigCPtr, fd), true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SWIGTYPE_p_boost__shared_ptrT_Ralretix__ISocket_t createUdpSocket(ResolvedAddresses ips, ushort port) {
    SWIGTYPE_p_boost__shared_ptrT_Ralretix__ISocket_t ret = new SWIGTYPE_p_boost__shared_ptrT_Ralretix__ISocket_t(libooklasuitePINVOKE.ISocketFactory_createUdpSocket(swigCPtr, ResolvedAddresses.getCPtr(ips), port), true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike the socket methods, this one checks for a zero pointer and returns null rather than an
  /// empty wrapper.
  /// </summary>
  public virtual INameResolver createNameResolver() {
    IntPtr cPtr = libooklasuitePINVOKE.ISocketFactory_createNameResolver(swigCPtr);
    INameResolver ret = (cPtr == IntPtr.Zero) ? null : new INameResolver(cPtr, true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The two overloads differ only in whether a port is passed. Both wrap the result as owned with
  /// no zero check, so the caller disposes it.
  /// </summary>
  public virtual ISocket.InterfaceInfo createInterfaceInfoForHost(string host, ushort port) {
    ISocket.InterfaceInfo ret = new ISocket.InterfaceInfo(libooklasuitePINVOKE.ISocketFactory_createInterfaceInfoForHost__SWIG_0(swigCPtr, host, port), true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ISocket.InterfaceInfo createInterfaceInfoForHost(string host) {
    ISocket.InterfaceInfo ret = new ISocket.InterfaceInfo(libooklasuitePINVOKE.ISocketFactory_createInterfaceInfoForHost__SWIG_1(swigCPtr, host), true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
