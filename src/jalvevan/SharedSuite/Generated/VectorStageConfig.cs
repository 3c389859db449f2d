/*
 * Wraps a native vector of StageConfig as a C# enumerable whose indexer, Count, Add and
 * enumeration each forward to a native call on the vector's pointer. The public constructor makes
 * an owning vector that Dispose deletes once. Elements come back as new wrappers that do not own
 * their native StageConfig, so disposing one does not remove or free it.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// A native vector of stage configs, in run order. Out-of-range indexes throw
/// ArgumentOutOfRangeException.
/// </summary>
public class VectorStageConfig : IDisposable, System.Collections.Generic.IEnumerable<StageConfig> {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal VectorStageConfig(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(VectorStageConfig obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VectorStageConfig() {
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
          libooklasuitePINVOKE.delete_VectorStageConfig(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public VectorStageConfig() : this(libooklasuitePINVOKE.new_VectorStageConfig(), true) {
  }

  /// <summary>
  /// The getter yields a fresh borrowed StageConfig, or null for a zero native pointer; both
  /// accessors rethrow any pending native exception.
  /// </summary>
  public StageConfig this[int index]  {
    get {
      return getitem(index);
    }
    set {
      setitem(index, value);
    }
  }

  public int Count {
    get {
      // The native unsigned size is cast unchecked, so a size of 5 gives 5 but one above
      // int.MaxValue would give a negative Count.
      return (int)size();
    }
  }

  /// <summary>
  /// Each element is read through getitem, so it is a borrowed wrapper like the indexer's.
  /// </summary>
  public System.Collections.Generic.IEnumerator<StageConfig> GetEnumerator() {
    // Count is fetched from native code on every iteration, so the loop follows additions made
    // while it runs.
    for (int i = 0; i < Count; i++) {
      yield return getitem(i);
    }
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return GetEnumerator();
  }

  public void Add(StageConfig x) {
    // A null StageConfig reaches native code as a zero pointer.
    libooklasuitePINVOKE.VectorStageConfig_Add(swigCPtr, StageConfig.getCPtr(x));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint size() {
    uint ret = libooklasuitePINVOKE.VectorStageConfig_size(swigCPtr);
    return ret;
  }

  private StageConfig getitem(int index) {
    IntPtr cPtr = libooklasuitePINVOKE.VectorStageConfig_getitem(swigCPtr, index);
    StageConfig ret = (cPtr == IntPtr.Zero) ? null : new StageConfig(cPtr, false);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  private void setitem(int index, StageConfig val) {
    libooklasuitePINVOKE.VectorStageConfig_setitem(swigCPtr, index, StageConfig.getCPtr(val));
    // Only the pointer of val is handed over; its wrapper's ownership flag stays as it was.
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

}

}
