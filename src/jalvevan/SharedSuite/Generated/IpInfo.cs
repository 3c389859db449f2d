/*
 * Reads and writes a native record holding an external address string and an internal interface
 * entry. The string property rethrows pending native exceptions, but the interface property does
 * not check for them.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Addresses found by the IP lookup: the external address and the local interface.
/// </summary>
public class IpInfo : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IpInfo(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IpInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IpInfo() {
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
          libooklasuitePINVOKE.delete_IpInfo(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Each access crosses into native code, and nothing is cached here.
  /// </summary>
  public string external {
    set {
      libooklasuitePINVOKE.IpInfo_external_set(swigCPtr, value);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = libooklasuitePINVOKE.IpInfo_external_get(swigCPtr);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// It is named with a trailing underscore because internal is a C# keyword. The getter returns a
  /// non-owning view, so disposing it never deletes the native entry, and a zero pointer gives
  /// null. The setter sends the given object's raw handle, or a zero pointer for null.
  /// </summary>
  public ISocket.InterfaceInfo internal_ {
    set {
      libooklasuitePINVOKE.IpInfo_internal__set(swigCPtr, ISocket.InterfaceInfo.getCPtr(value));
    } 
    get {
      IntPtr cPtr = libooklasuitePINVOKE.IpInfo_internal__get(swigCPtr);
      ISocket.InterfaceInfo ret = (cPtr == IntPtr.Zero) ? null : new ISocket.InterfaceInfo(cPtr, false);
      return ret;
    } 
  }

}

}
