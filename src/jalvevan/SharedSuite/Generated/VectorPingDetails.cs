/*
 * Presents a native vector of PingDetails as a C# enumerable: the indexer, Count, Add and
 * enumeration all forward to native calls through the vector's pointer. A vector made with the
 * public constructor owns its storage and deletes it on Dispose. Elements read from it are
 * wrappers that do not own their native records.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// A native vector of ping results. Out-of-range indexes throw ArgumentOutOfRangeException.
/// </summary>
public class VectorPingDetails : IDisposable, System.Collections.Generic.IEnumerable<PingDetails> {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal VectorPingDetails(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(VectorPingDetails obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VectorPingDetails() {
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
          libooklasuitePINVOKE.delete_VectorPingDetails(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public VectorPingDetails() : this(libooklasuitePINVOKE.new_VectorPingDetails(), true) {
  }

  /// <summary>
  /// Both accessors go through the private helpers, which rethrow a pending native exception; the
  /// getter returns a borrowed wrapper, or null if the native side gives a zero pointer.
  /// </summary>
  public PingDetails this[int index]  {
    get {
      return getitem(index);
    }
    set {
      setitem(index, value);
    }
  }

  public int Count {
    get {
      // The native size is unsigned; a size above int.MaxValue would wrap to a negative Count in
      // this unchecked cast.
      return (int)size();
    }
  }

  /// <summary>
  /// Each element is read through getitem, so it is a borrowed wrapper like the indexer's.
  /// </summary>
  public System.Collections.Generic.IEnumerator<PingDetails> GetEnumerator() {
    // Count is read again on every pass, so elements added during enumeration are also visited.
    for (int i = 0; i < Count; i++) {
      yield return getitem(i);
    }
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }

  public void Add(PingDetails x) {
    // A null element is sent as a zero pointer.
    libooklasuitePINVOKE.VectorPingDetails_Add(swigCPtr, PingDetails.getCPtr(x));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint size() {
    uint ret = libooklasuitePINVOKE.VectorPingDetails_size(swigCPtr);
    return ret;
  }

  private PingDetails getitem(int index) {
    IntPtr cPtr = libooklasuitePINVOKE.VectorPingDetails_getitem(swigCPtr, index);
    PingDetails ret = (cPtr == IntPtr.Zero) ? null : new PingDetails(cPtr, false);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, PingDetails val) {
    // Only the pointer is passed; the ownership flag of val's wrapper stays as it was.
    libooklasuitePINVOKE.VectorPingDetails_setitem(swigCPtr, index, PingDetails.getCPtr(val));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
