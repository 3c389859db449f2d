/*
 * Exposes a native vector of Server records as an IEnumerable<Server>: indexing, Count, Add and
 * enumeration each make a native call through the vector's pointer. A vector from the public
 * constructor owns its storage and deletes it on Dispose. Every Server read back is a borrowed
 * wrapper, so disposing it leaves the element in the vector.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// A native vector of servers. Out-of-range indexes throw ArgumentOutOfRangeException.
/// </summary>
public class VectorServerConfig : IDisposable, System.Collections.Generic.IEnumerable<Server> {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal VectorServerConfig(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(VectorServerConfig obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VectorServerConfig() {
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
          libooklasuitePINVOKE.delete_VectorServerConfig(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public VectorServerConfig() : this(libooklasuitePINVOKE.new_VectorServerConfig(), true) {
  }

  /// <summary>
  /// The getter builds a new non-owning Server on each read, and yields null for a zero native
  /// pointer; both accessors rethrow pending native exceptions.
  /// </summary>
  public Server this[int index]  {
    get {
      return getitem(index);
    }
    set {
      setitem(index, value);
    }
  }

  public int Count {
    get {
      // The unsigned native size is cast to int: a size of 3 gives 3, but a size above
      // int.MaxValue would come out negative.
      return (int)size();
    }
  }

  /// <summary>
  /// Each element is read through getitem, so it is a borrowed wrapper like the indexer's.
  /// </summary>
  public System.Collections.Generic.IEnumerator<Server> GetEnumerator() {
    // The bound is re-read each pass, so a Server added while enumerating is also yielded.
    for (int i = 0; i < Count; i++) {
      yield return getitem(i);
    }
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }

  public void Add(Server x) {
    // A null Server is sent as a zero pointer through Server.getCPtr.
    libooklasuitePINVOKE.VectorServerConfig_Add(swigCPtr, Server.getCPtr(x));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint size() {
    uint ret = libooklasuitePINVOKE.VectorServerConfig_size(swigCPtr);
    return ret;
  }

  private Server getitem(int index) {
    IntPtr cPtr = libooklasuitePINVOKE.VectorServerConfig_getitem(swigCPtr, index);
    Server ret = (cPtr == IntPtr.Zero) ? null : new Server(cPtr, false);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, Server val) {
    // Passes val's pointer only; the ownership flag of val's wrapper is not changed.
    libooklasuitePINVOKE.VectorServerConfig_setitem(swigCPtr, index, Server.getCPtr(val));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
