/*
 * Wraps a native server object: the public constructor creates it through new_SuiteServer and
 * takes ownership, each getter forwards to one native call and then throws any exception
 * libooklasuitePINVOKE.SWIGPendingException reports as pending, and Dispose or the finalizer
 * deletes the native object only when this wrapper owns it. Dispose also suppresses finalization,
 * so the finalizer does not run after it.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class SuiteServer : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True while this wrapper must delete the native object; the public constructor passes true, the
  /// internal one takes the caller's value.
  /// </summary>
  private bool swigCMemOwnBase;

  internal SuiteServer(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SuiteServer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SuiteServer() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock and the zero-handle check make repeated or concurrent calls delete the native
    // object at most once.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          libooklasuitePINVOKE.delete_SuiteServer(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Hands the four arguments' native pointers to new_SuiteServer and owns the result; a null
  /// argument reaches native code as a null pointer through getCPtr.
  /// </summary>
  public SuiteServer(SWIGTYPE_p_boost__shared_ptrT_Ralretix__ILock_t ralretix_lock, ISocketFactory socketFactory, INameResolver nameResolver, Server server) : this(libooklasuitePINVOKE.new_SuiteServer(SWIGTYPE_p_boost__shared_ptrT_Ralretix__ILock_t.getCPtr(ralretix_lock), ISocketFactory.getCPtr(socketFactory), INameResolver.getCPtr(nameResolver), Server.getCPtr(server)), true) {
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public ServerState getState() {
    int ret = libooklasuitePINVOKE.SuiteServer_getState(swigCPtr);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return (ServerState)ret;
  }

  public ResolvedAddresses getResolvedAddress() {
    IntPtr cPtr = libooklasuitePINVOKE.SuiteServer_getResolvedAddress(swigCPtr);
    // A zero pointer from native code gives null; otherwise it is wrapped with a true second
    // argument, as getConfig and getReport also do.
    ResolvedAddresses ret = (cPtr == IntPtr.Zero) ? null : new ResolvedAddresses(cPtr, true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ServerState resolveToAddress() {
    int ret = libooklasuitePINVOKE.SuiteServer_resolveToAddress(swigCPtr);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return (ServerState)ret;
  }

  public Server getConfig() {
    Server ret = new Server(libooklasuitePINVOKE.SuiteServer_getConfig(swigCPtr), true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public AddressResolutionReport getReport() {
    AddressResolutionReport ret = new AddressResolutionReport(libooklasuitePINVOKE.SuiteServer_getReport(swigCPtr), true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
