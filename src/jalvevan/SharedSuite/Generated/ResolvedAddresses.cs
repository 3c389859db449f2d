/*
 * Holds a native set of resolved addresses so it can be handed to ISocketFactory's socket methods
 * by raw handle and freed afterwards. Disposal deletes the native set only when this wrapper owns
 * it.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Addresses a host name resolved to. It has no members on this side.
/// </summary>
public class ResolvedAddresses : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal ResolvedAddresses(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null argument yields a zero handle, which the socket factory methods then pass to native
  /// code as a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(ResolvedAddresses obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ResolvedAddresses() {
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
          libooklasuitePINVOKE.delete_ResolvedAddresses(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

}

}
