/*
 * Wraps a native connection strategy object behind a managed handle. Each method passes the stored
 * pointer to the native interop class, which does the work, and then rethrows any exception the
 * native side left pending. setServers takes either one Server or a VectorServerConfig, and
 * nextServer returns the native result in a new wrapper. The native object is freed at most once,
 * by Dispose or by the finalizer, and only if this wrapper was created as its owner.
 */
using System;
using System.Runtime.InteropServices;

namespace Jalvevan.SharedSuite.Generated {
  public class ConnectionStrategy : IDisposable {
    /// <summary>
    /// HandleRef ties the pointer to this wrapper, so the wrapper cannot be collected while a
    /// native call is still using it.
    /// </summary>
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal ConnectionStrategy(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(ConnectionStrategy obj) {
      // A null wrapper becomes a zero handle, so native code receives a null pointer rather than
      // the call failing on the managed side.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~ConnectionStrategy() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing) {
      lock(this) {
        // A zero handle marks a wrapper that is already disposed. A second Dispose, or the
        // finalizer after Dispose, therefore does nothing.
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            // The flag is cleared before the delete, so the native object is deleted at most once.
            swigCMemOwn = false;
            libooklasuitePINVOKE.delete_ConnectionStrategy(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    public void setServers(Server server) {
      libooklasuitePINVOKE.ConnectionStrategy_setServers__SWIG_0(swigCPtr, Server.getCPtr(server));
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    }

    public void setServers(VectorServerConfig servers) {
      libooklasuitePINVOKE.ConnectionStrategy_setServers__SWIG_1(swigCPtr, VectorServerConfig.getCPtr(servers));
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    }

    public virtual SWIGTYPE_p_Ralretix__OpResultT_Ralretix__Config__Server_const_t nextServer() {
      // The result wrapper is created as owner, so disposing or finalizing it deletes the native
      // result.
      SWIGTYPE_p_Ralretix__OpResultT_Ralretix__Config__Server_const_t ret = new SWIGTYPE_p_Ralretix__OpResultT_Ralretix__Config__Server_const_t(libooklasuitePINVOKE.ConnectionStrategy_nextServer__SWIG_0(swigCPtr), true);
      return ret;
    }

    public virtual SWIGTYPE_p_Ralretix__OpResultT_Ralretix__Config__Server_const_t nextServer(Server server) {
      SWIGTYPE_p_Ralretix__OpResultT_Ralretix__Config__Server_const_t ret = new SWIGTYPE_p_Ralretix__OpResultT_Ralretix__Config__Server_const_t(libooklasuitePINVOKE.ConnectionStrategy_nextServer__SWIG_1(swigCPtr, Server.getCPtr(server)), true);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

  }

}
