/*
 * Exposes a native deque of ThroughputStatistics records to managed code. A handle and an
 * ownership flag are set once at construction and shared by every method. Reads, writes, resizing
 * and slicing are each a single native call on that handle, and calls that can fail check
 * afterwards for a pending native exception and rethrow it. Disposal, whether explicit or through
 * the finalizer, deletes the native deque only when this wrapper owns it, and then leaves a zero
 * handle behind. Returned elements are borrowed, non-owning wrappers, and returned slices are new
 * owning deques.
 */
using System;
using System.Runtime.InteropServices;

namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class DequeThroughputStatistics : IDisposable {
  /// <summary>
  /// Set in the constructor and replaced by a zero handle on disposal. Every later call passes
  /// whatever value is stored here.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Protected so derived wrappers can read or change whether disposal deletes the native deque.
  /// </summary>
  protected bool swigCMemOwn;

  internal DequeThroughputStatistics(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DequeThroughputStatistics obj) {
    // A null argument maps to a zero handle. This is how a missing deque or element reaches native
    // code as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DequeThroughputStatistics() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Taking lock(this) means that if two threads dispose at once, only one of them can see a
    // nonzero handle and delete the native deque.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libooklasuitePINVOKE.delete_DequeThroughputStatistics(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public bool empty() {
    bool ret = libooklasuitePINVOKE.DequeThroughputStatistics_empty(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Passing true makes this wrapper responsible for freeing the new native deque.
  /// </summary>
  public DequeThroughputStatistics() : this(libooklasuitePINVOKE.new_DequeThroughputStatistics__SWIG_0(), true) {
  }

  public DequeThroughputStatistics(uint size, ThroughputStatistics value) : this(libooklasuitePINVOKE.new_DequeThroughputStatistics__SWIG_1(size, ThroughputStatistics.getCPtr(value)), true) {
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public DequeThroughputStatistics(uint size) : this(libooklasuitePINVOKE.new_DequeThroughputStatistics__SWIG_2(size), true) {
  }

  /// <summary>
  /// Passes arg0's handle to the native constructor and owns the deque it returns. A null arg0
  /// arrives as a zero handle, and any recorded native error is rethrown.
  /// </summary>
  public DequeThroughputStatistics(DequeThroughputStatistics arg0) : this(libooklasuitePINVOKE.new_DequeThroughputStatistics__SWIG_3(DequeThroughputStatistics.getCPtr(arg0)), true) {
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public void assign(uint n, ThroughputStatistics value) {
    libooklasuitePINVOKE.DequeThroughputStatistics_assign(swigCPtr, n, ThroughputStatistics.getCPtr(value));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public void swap(DequeThroughputStatistics x) {
    libooklasuitePINVOKE.DequeThroughputStatistics_swap(swigCPtr, DequeThroughputStatistics.getCPtr(x));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint size() {
    // Counts are uint but item indices are int. For example, a deque of 3,000,000,000 elements has
    // items beyond int.MaxValue (2,147,483,647) that getitem and setitem cannot address.
    uint ret = libooklasuitePINVOKE.DequeThroughputStatistics_size(swigCPtr);
    return ret;
  }

  public uint max_size() {
    uint ret = libooklasuitePINVOKE.DequeThroughputStatistics_max_size(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The fill value goes by handle. The pending check rethrows any error the native resize records.
  /// </summary>
  public void resize(uint n, ThroughputStatistics c) {
    libooklasuitePINVOKE.DequeThroughputStatistics_resize__SWIG_0(swigCPtr, n, ThroughputStatistics.getCPtr(c));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public void resize(uint n) {
    libooklasuitePINVOKE.DequeThroughputStatistics_resize__SWIG_1(swigCPtr, n);
  }

  public ThroughputStatistics front() {
    // Ownership is false, so this wrapper holds the pointer the native call returned and never
    // deletes it.
    ThroughputStatistics ret = new ThroughputStatistics(libooklasuitePINVOKE.DequeThroughputStatistics_front(swigCPtr), false);
    return ret;
  }

  public ThroughputStatistics back() {
    ThroughputStatistics ret = new ThroughputStatistics(libooklasuitePINVOKE.DequeThroughputStatistics_back(swigCPtr), false);
    return ret;
  }

  public void push_front(ThroughputStatistics x) {
    libooklasuitePINVOKE.DequeThroughputStatistics_push_front(swigCPtr, ThroughputStatistics.getCPtr(x));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public void push_back(ThroughputStatistics x) {
    libooklasuitePINVOKE.DequeThroughputStatistics_push_back(swigCPtr, ThroughputStatistics.getCPtr(x));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public void pop_front() {
    libooklasuitePINVOKE.DequeThroughputStatistics_pop_front(swigCPtr);
  }

  public void pop_back() {
    libooklasuitePINVOKE.DequeThroughputStatistics_pop_back(swigCPtr);
  }

  public void clear() {
    libooklasuitePINVOKE.DequeThroughputStatistics_clear(swigCPtr);
  }

  public ThroughputStatistics getitem(int i) {
    ThroughputStatistics ret = new ThroughputStatistics(libooklasuitePINVOKE.DequeThroughputStatistics_getitem(swigCPtr, i), false);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setitem(int i, ThroughputStatistics x) {
    libooklasuitePINVOKE.DequeThroughputStatistics_setitem(swigCPtr, i, ThroughputStatistics.getCPtr(x));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public void delitem(int i) {
    libooklasuitePINVOKE.DequeThroughputStatistics_delitem(swigCPtr, i);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public DequeThroughputStatistics getslice(int i, int j) {
    IntPtr cPtr = libooklasuitePINVOKE.DequeThroughputStatistics_getslice(swigCPtr, i, j);
    // Built as an owning deque before the error check. If an error is rethrown, the caller never
    // receives it and only the finalizer frees it.
    DequeThroughputStatistics ret = new DequeThroughputStatistics(cPtr, true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setslice(int i, int j, DequeThroughputStatistics v) {
    // v is passed by handle only. Its own wrapper still decides whether it is freed.
    libooklasuitePINVOKE.DequeThroughputStatistics_setslice(swigCPtr, i, j, DequeThroughputStatistics.getCPtr(v));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public void delslice(int i, int j) {
    libooklasuitePINVOKE.DequeThroughputStatistics_delslice(swigCPtr, i, j);
  }

}
}
