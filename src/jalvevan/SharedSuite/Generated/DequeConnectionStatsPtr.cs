/*
 * Wraps a second native deque of ConnectionStats. It has the same operations as
 * DequeConnectionStats but uses its own native entry points. It works together with
 * DequeConnectionStats: one constructor builds from such a deque, swap takes one, and getslice and
 * setslice return and accept DequeConnectionStats rather than this class. Elements read through
 * front, back and getitem come back as non-owning wrappers. Newly created containers are owned and
 * deleted on disposal.
 */
using System;
using System.Runtime.InteropServices;

namespace Jalvevan.SharedSuite.Generated {
  public class DequeConnectionStatsPtr : IDisposable {
    private HandleRef swigCPtr;
    /// <summary>
    /// True only when this wrapper must delete its native deque; Dispose clears it first.
    /// </summary>
    protected bool swigCMemOwn;

    internal DequeConnectionStatsPtr(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(DequeConnectionStatsPtr obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~DequeConnectionStatsPtr() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing) {
      lock(this) {
        // A zero handle means the wrapper is already disposed, so repeated Dispose calls and the
        // finalizer do nothing.
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            libooklasuitePINVOKE.delete_DequeConnectionStatsPtr(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    public bool empty() {
      return libooklasuitePINVOKE.DequeConnectionStatsPtr_empty(swigCPtr);
    }

    /// <summary>
    /// Creates an empty native deque and owns it.
    /// </summary>
    public DequeConnectionStatsPtr() : this(libooklasuitePINVOKE.new_DequeConnectionStatsPtr__SWIG_0(), true) {
    }

    public DequeConnectionStatsPtr(uint size, ConnectionStats value) : this(libooklasuitePINVOKE.new_DequeConnectionStatsPtr__SWIG_1(size, ConnectionStats.getCPtr(value)), true) {
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    }

    public DequeConnectionStatsPtr(uint size) : this(libooklasuitePINVOKE.new_DequeConnectionStatsPtr__SWIG_2(size), true) {
    }

    /// <summary>
    /// The source here is a DequeConnectionStats, not this class. Its pointer is passed, and null
    /// becomes a zero pointer.
    /// </summary>
    public DequeConnectionStatsPtr(DequeConnectionStats arg0) : this(libooklasuitePINVOKE.new_DequeConnectionStatsPtr__SWIG_3(DequeConnectionStats.getCPtr(arg0)), true) {
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// n is unsigned. value is passed by pointer, and any pending native error is rethrown.
    /// </summary>
    public void assign(uint n, ConnectionStats value) {
      libooklasuitePINVOKE.DequeConnectionStatsPtr_assign(swigCPtr, n, ConnectionStats.getCPtr(value));
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    }

    public void swap(DequeConnectionStats x) {
      // Takes a DequeConnectionStats. Neither wrapper's pointer nor its ownership flag changes
      // here.
      libooklasuitePINVOKE.DequeConnectionStatsPtr_swap(swigCPtr, DequeConnectionStats.getCPtr(x));
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    }

    public uint size() {
      return libooklasuitePINVOKE.DequeConnectionStatsPtr_size(swigCPtr);
    }

    public uint max_size() {
      return libooklasuitePINVOKE.DequeConnectionStatsPtr_max_size(swigCPtr);
    }

    public void resize(uint n, ConnectionStats c) {
      // The filler c is passed by pointer; a null c becomes a zero pointer.
      libooklasuitePINVOKE.DequeConnectionStatsPtr_resize__SWIG_0(swigCPtr, n, ConnectionStats.getCPtr(c));
    }

    public void resize(uint n) {
      libooklasuitePINVOKE.DequeConnectionStatsPtr_resize__SWIG_1(swigCPtr, n);
    }

    public ConnectionStats front() {
      // The element stays with the deque, so the wrapper does not own it, and a zero pointer
      // gives null. Nothing here checks for an empty deque first.
      IntPtr cPtr = libooklasuitePINVOKE.DequeConnectionStatsPtr_front(swigCPtr);
      ConnectionStats ret = (cPtr == IntPtr.Zero) ? null : new ConnectionStats(cPtr, false);
      return ret;
    }

    public ConnectionStats back() {
      // Follows the same rules as front: a non-owning wrapper, or null for a zero pointer.
      IntPtr cPtr = libooklasuitePINVOKE.DequeConnectionStatsPtr_back(swigCPtr);
      ConnectionStats ret = (cPtr == IntPtr.Zero) ? null : new ConnectionStats(cPtr, false);
      return ret;
    }

    public void push_front(ConnectionStats x) {
      libooklasuitePINVOKE.DequeConnectionStatsPtr_push_front(swigCPtr, ConnectionStats.getCPtr(x));
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    }

    public void push_back(ConnectionStats x) {
      libooklasuitePINVOKE.DequeConnectionStatsPtr_push_back(swigCPtr, ConnectionStats.getCPtr(x));
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    }

    public void pop_front() {
      libooklasuitePINVOKE.DequeConnectionStatsPtr_pop_front(swigCPtr);
    }

    public void pop_back() {
      libooklasuitePINVOKE.DequeConnectionStatsPtr_pop_back(swigCPtr);
    }

    public void clear() {
      libooklasuitePINVOKE.DequeConnectionStatsPtr_clear(swigCPtr);
    }

    public ConnectionStats getitem(int i) {
      // The index is a signed int. A native error for it is rethrown after the wrapper is built.
      IntPtr cPtr = libooklasuitePINVOKE.DequeConnectionStatsPtr_getitem(swigCPtr, i);
      // The wrapper does not own the element, so disposing it leaves this deque intact.
      ConnectionStats ret = (cPtr == IntPtr.Zero) ? null : new ConnectionStats(cPtr, false);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void setitem(int i, ConnectionStats x) {
      libooklasuitePINVOKE.DequeConnectionStatsPtr_setitem(swigCPtr, i, ConnectionStats.getCPtr(x));
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    }

    public void delitem(int i) {
      libooklasuitePINVOKE.DequeConnectionStatsPtr_delitem(swigCPtr, i);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    }

    public DequeConnectionStats getslice(int i, int j) {
      // The slice is returned as an owned DequeConnectionStats, not as this class.
      DequeConnectionStats ret = new DequeConnectionStats(libooklasuitePINVOKE.DequeConnectionStatsPtr_getslice(swigCPtr, i, j), true);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void setslice(int i, int j, DequeConnectionStats v) {
      // v must be a DequeConnectionStats. Its pointer is passed, with null becoming a zero
      // pointer.
      libooklasuitePINVOKE.DequeConnectionStatsPtr_setslice(swigCPtr, i, j, DequeConnectionStats.getCPtr(v));
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    }

    public void delslice(int i, int j) {
      // Takes the same i and j index pair as getslice and setslice.
      libooklasuitePINVOKE.DequeConnectionStatsPtr_delslice(swigCPtr, i, j);
    }
  }

}
