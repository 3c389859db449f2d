/*
 * Wraps a native socket pointer and nests InterfaceInfo, a native record of an interface's ip and
 * name strings. Both classes release native memory through the same dispose pattern: a lock, a
 * zero-handle check, deletion only when owned, then a zeroed handle. InterfaceInfo's properties
 * read and write the native fields directly and rethrow any exception the native call leaves
 * pending.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Native socket interface. Only its nested InterfaceInfo is used on this side.
/// </summary>
public class ISocket : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal ISocket(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ISocket obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISocket() {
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
          libooklasuitePINVOKE.delete_ISocket(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// InterfaceInfo objects come from ISocketFactory.createInterfaceInfoForHost as owned wrappers,
  /// or from IpInfo.internal_ as non-owning views. Only the owned kind deletes its native record on
  /// disposal.
  /// </summary>
  public class InterfaceInfo : IDisposable {
    private HandleRef swigCPtr;
    private bool swigCMemOwnBase;

    internal InterfaceInfo(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwnBase = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(InterfaceInfo obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~InterfaceInfo() {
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
            libooklasuitePINVOKE.delete_ISocket_InterfaceInfo(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    public string ip {
      set {
        // Each set and get crosses into native code, so this wrapper caches no copy of the
        // address.
        libooklasuitePINVOKE.ISocket_InterfaceInfo_ip_set(swigCPtr, value);
        if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        string ret = libooklasuitePINVOKE.ISocket_InterfaceInfo_ip_get(swigCPtr);
        if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Works the same way as ip: the value lives only in the native record, and a pending native
    /// exception surfaces from the accessor itself.
    /// </summary>
    public string name {
      set {
        libooklasuitePINVOKE.ISocket_InterfaceInfo_name_set(swigCPtr, value);
        if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        string ret = libooklasuitePINVOKE.ISocket_InterfaceInfo_name_get(swigCPtr);
        if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }
  }

}

}
