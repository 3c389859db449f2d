/*
 * Wraps a native double-ended queue of ConnectionStats, forwarding every operation through the
 * stored pointer to the native interop class. Constructors and getslice return deques that the
 * wrapper owns. front, back and getitem return non-owning ConnectionStats wrappers onto elements
 * that stay inside the deque. Disposal deletes the native deque at most once, and only when this
 * wrapper owns it.
 */
using System;
using System.Runtime.InteropServices;

namespace Jalvevan.SharedSuite.Generated {
  public class DequeConnectionStats : IDisposable {
    private HandleRef swigCPtr;
    /// <summary>
    /// True only when this wrapper must delete the native deque; Dispose clears it before deleting.
    /// </summary>
    protected bool swigCMemOwn;

    internal DequeConnectionStats(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(DequeConnectionStats obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~DequeConnectionStats() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            // Elements handed out earlier as non-owning wrappers point into this deque.
            libooklasuitePINVOKE.delete_DequeConnectionStats(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    public bool empty() {
      return libooklasuitePINVOKE.DequeConnectionStats_empty(swigCPtr);
    }

    /// <summary>
    /// Creates an empty native deque and owns it.
    /// </summary>
    public DequeConnectionStats() : this(libooklasuitePINVOKE.new_DequeConnectionStats__SWIG_0(), true) {
    }

    /// <summary>
    /// Creates and owns a native deque from a count and a ConnectionStats. A null value is passed
    /// as a zero pointer, and any pending native error is rethrown.
    /// </summary>
    public DequeConnectionStats(uint size, ConnectionStats value) : this(libooklasuitePINVOKE.new_DequeConnectionStats__SWIG_1(size, ConnectionStats.getCPtr(value)), true) {
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    }

    public DequeConnectionStats(uint size) : this(libooklasuitePINVOKE.new_DequeConnectionStats__SWIG_2(size), true) {
    }

    /// <summary>
    /// Creates an owned native deque from arg0, passing a null arg0 as a zero pointer.
    /// </summary>
    public DequeConnectionStats(DequeConnectionStats arg0) : this(libooklasuitePINVOKE.new_DequeConnectionStats__SWIG_3(DequeConnectionStats.getCPtr(arg0)), true) {
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// n is unsigned, so a negative count cannot be passed from C#.
    /// </summary>
    public void assign(uint n, ConnectionStats value) {
      libooklasuitePINVOKE.DequeConnectionStats_assign(swigCPtr, n, ConnectionStats.getCPtr(value));
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    }

    public void swap(DequeConnectionStats x) {
      // Only the native call sees x. Neither wrapper's pointer nor its ownership flag changes
      // here.
      libooklasuitePINVOKE.DequeConnectionStats_swap(swigCPtr, DequeConnectionStats.getCPtr(x));
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    }

    public uint size() {
      return libooklasuitePINVOKE.DequeConnectionStats_size(swigCPtr);
    }

    public uint max_size() {
      return libooklasuitePINVOKE.DequeConnectionStats_max_size(swigCPtr);
    }

    public void resize(uint n, ConnectionStats c) {
      // The filler c is passed by pointer; a null c becomes a zero pointer.
      libooklasuitePINVOKE.DequeConnectionStats_resize__SWIG_0(swigCPtr, n, ConnectionStats.getCPtr(c));
    }

    public void resize(uint n) {
      libooklasuitePINVOKE.DequeConnectionStats_resize__SWIG_1(swigCPtr, n);
    }

    public ConnectionStats front() {
      // The element stays with the deque, so the wrapper does not own it, and a zero pointer
      // gives null. Nothing here checks for an empty deque first.
      IntPtr cPtr = libooklasuitePINVOKE.DequeConnectionStats_front(swigCPtr);
      ConnectionStats ret = (cPtr == IntPtr.Zero) ? null : new ConnectionStats(cPtr, false);
      return ret;
    }

    public ConnectionStats back() {
      // Follows the same rules as front: a non-owning wrapper, or null for a zero pointer.
      IntPtr cPtr = libooklasuitePINVOKE.DequeConnectionStats_back(swigCPtr);
      ConnectionStats ret = (cPtr == IntPtr.Zero) ? null : new ConnectionStats(cPtr, false);
      return ret;
    }

    public void push_front(ConnectionStats x) {
      libooklasuitePINVOKE.DequeConnectionStats_push_front(swigCPtr, ConnectionStats.getCPtr(x));
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    }

    public void push_back(ConnectionStats x) {
      libooklasuitePINVOKE.DequeConnectionStats_push_back(swigCPtr, ConnectionStats.getCPtr(x));
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    }

    public void pop_front() {
      libooklasuitePINVOKE.DequeConnectionStats_pop_front(swigCPtr);
    }

    public void pop_back() {
      libooklasuitePINVOKE.DequeConnectionStats_pop_back(swigCPtr);
    }

    public void clear() {
      libooklasuitePINVOKE.DequeConnectionStats_clear(swigCPtr);
    }

    public ConnectionStats getitem(int i) {
      // The index is a signed int, unlike the uint counts used by size and resize. A native error
      // for it comes back through the pending-exception check below.
      IntPtr cPtr = libooklasuitePINVOKE.DequeConnectionStats_getitem(swigCPtr, i);
      // The wrapper does not own the element, so disposing it leaves the deque intact.
      ConnectionStats ret = (cPtr == IntPtr.Zero) ? null : new ConnectionStats(cPtr, false);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void setitem(int i, ConnectionStats x) {
      libooklasuitePINVOKE.DequeConnectionStats_setitem(swigCPtr, i, ConnectionStats.getCPtr(x));
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    }

    public void delitem(int i) {
      libooklasuitePINVOKE.DequeConnectionStats_delitem(swigCPtr, i);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    }

    public DequeConnectionStats getslice(int i, int j) {
      // The slice comes back as a separate native deque, so the returned wrapper owns and deletes
      // it.
      DequeConnectionStats ret = new DequeConnectionStats(libooklasuitePINVOKE.DequeConnectionStats_getslice(swigCPtr, i, j), true);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public void setslice(int i, int j, DequeConnectionStats v) {
      // v's pointer is passed, with a null v becoming a zero pointer, and any pending native error
      // is rethrown.
      libooklasuitePINVOKE.DequeConnectionStats_setslice(swigCPtr, i, j, DequeConnectionStats.getCPtr(v));
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    }

    public void delslice(int i, int j) {
      libooklasuitePINVOKE.DequeConnectionStats_delslice(swigCPtr, i, j);
    }
  }

}
