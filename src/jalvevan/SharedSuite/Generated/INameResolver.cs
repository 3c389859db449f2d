/*
 * Wraps a native name-resolver pointer so that .NET code can hold it and release it. Its only
 * operations are taking the raw handle and disposing, which deletes the native object only when
 * this wrapper owns it.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Native name resolver. It has no members on this side.
/// </summary>
public class INameResolver : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal INameResolver(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so native code receives a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(INameResolver obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~INameResolver() {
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
          libooklasuitePINVOKE.delete_INameResolver(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

}

}
