/*
 * Wraps a native socket factory so managed code can create sockets, UDP sockets, name resolvers
 * and interface info through P/Invoke calls. Every call passes the native pointer held in
 * swigCPtr. Results come back as new wrappers that own their native objects, except that a missing
 * resolver comes back as null. After each factory call the pending-exception slot is checked, so a
 * native error surfaces as a managed exception. Disposal releases this type's pointer first and
 * then hands off to the base type's cleanup.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class SocketFactory : ISocketFactory {
  /// <summary>
  /// Pointer to the native object as this derived type; HandleRef keeps this wrapper reachable
  /// until a native call that uses it returns.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Whether this wrapper must delete the native object; kept apart from the base type's flag,
  /// which the constructor always sets to true.
  /// </summary>
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The base receives the pointer converted to its own native type, so base and derived each hold
  /// their own pointer.
  /// </summary>
  internal SocketFactory(IntPtr cPtr, bool cMemoryOwn) : base(libooklasuitePINVOKE.SocketFactory_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SocketFactory obj) {
    // A null wrapper maps to a zero handle, so native code receives a null pointer instead of the
    // field access throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  protected override void Dispose(bool disposing) {
    lock(this) {
      // A zero handle means this wrapper is already disposed, so repeat calls skip the delete.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          // The flag is cleared before the delete so a later call cannot free the object twice.
          swigCMemOwnDerived = false;
          libooklasuitePINVOKE.delete_SocketFactory(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Base cleanup runs last, still inside the same lock.
      base.Dispose(disposing);
    }
  }

  public override SWIGTYPE_p_boost__shared_ptrT_Ralretix__ISocket_t createSocket(ResolvedAddresses ips, ushort port, byte networkTimeout, int sendBufferSize, int recvBufferSize) {
    global::System.IntPtr cPtr = libooklasuitePINVOKE.SocketFactory_createSocket__SWIG_0(swigCPtr, ResolvedAddresses.getCPtr(ips), port, networkTimeout, sendBufferSize, recvBufferSize);
    // The socket wrapper always takes ownership; a zero pointer is still wrapped here, unlike in
    // createNameResolver.
    SWIGTYPE_p_boost__shared_ptrT_Ralretix__ISocket_t ret = new SWIGTYPE_p_boost__shared_ptrT_Ralretix__ISocket_t(cPtr, true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override SWIGTYPE_p_boost__shared_ptrT_Ralretix__ISocket_t createSocket(int fd) {
    // Same flow as the address-based overload, with fd passed straight to native code.
    global::System.IntPtr cPtr = libooklasuitePINVOKE.SocketFactory_createSocket__SWIG_1(swigCPtr, fd);
    SWIGTYPE_p_boost__shared_ptrT_Ralretix__ISocket_t ret = new SWIGTYPE_p_boost__shared_ptrT_Ralretix__ISocket_t(cPtr, true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override SWIGTYPE_p_boost__shared_ptrT_Ralretix__ISocket_t createUdpSocket(ResolvedAddresses ips, ushort port) {
    global::System.IntPtr cPtr = libooklasuitePINVOKE.SocketFactory_createUdpSocket(swigCPtr, ResolvedAddresses.getCPtr(ips), port);
    SWIGTYPE_p_boost__shared_ptrT_Ralretix__ISocket_t ret = new SWIGTYPE_p_boost__shared_ptrT_Ralretix__ISocket_t(cPtr, true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override INameResolver createNameResolver() {
    global::System.IntPtr cPtr = libooklasuitePINVOKE.SocketFactory_createNameResolver(swigCPtr);
    // A zero pointer yields null, so callers must check the result before use.
    INameResolver ret = (cPtr == global::System.IntPtr.Zero) ? null : new INameResolver(cPtr, true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ISocket.InterfaceInfo createInterfaceInfoForHost(string host, ushort port) {
    // The interface info wrapper owns its native object, so disposing it frees that object.
    ISocket.InterfaceInfo ret = new ISocket.InterfaceInfo(libooklasuitePINVOKE.SocketFactory_createInterfaceInfoForHost__SWIG_0(swigCPtr, host, port), true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override ISocket.InterfaceInfo createInterfaceInfoForHost(string host) {
    ISocket.InterfaceInfo ret = new ISocket.InterfaceInfo(libooklasuitePINVOKE.SocketFactory_createInterfaceInfoForHost__SWIG_1(swigCPtr, host), true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a fresh native factory and owns it, so Dispose or the finalizer deletes it.
  /// </summary>
  public SocketFactory() : this(libooklasuitePINVOKE.new_SocketFactory(), true) {
  }

}

}
