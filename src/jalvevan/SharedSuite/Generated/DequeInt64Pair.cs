/*
 * Wraps a native double-ended queue of Int64Pair values behind a managed handle and forwards each
 * operation to a native call that receives the stored pointer. Public constructors create a native
 * deque that this wrapper owns and later frees in Dispose or the finalizer, while the internal
 * constructor can adopt a pointer with or without ownership. Calls that can fail natively are
 * followed by a pending-exception check that rethrows the recorded error as a managed exception.
 * Element accessors return non-owning Int64Pair wrappers, and getslice returns a new owning deque.
 */
using System;
using System.Runtime.InteropServices;

namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class DequeInt64Pair : IDisposable {
  /// <summary>
  /// Native pointer. Wrapping it in a HandleRef that references this object keeps the wrapper from
  /// being collected while a native call is still using the pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native deque; when false, the wrapper only borrows the pointer
  /// and never frees it.
  /// </summary>
  protected bool swigCMemOwn;

  internal DequeInt64Pair(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DequeInt64Pair obj) {
    // A null wrapper becomes a zero handle, so the native side receives a null pointer instead of
    // a NullReferenceException being raised here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DequeInt64Pair() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Ownership is cleared before the delete and the handle is zeroed afterwards, so a second
    // Dispose or a later finalizer run finds a zero handle and does nothing.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libooklasuitePINVOKE.delete_DequeInt64Pair(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public bool empty() {
    bool ret = libooklasuitePINVOKE.DequeInt64Pair_empty(swigCPtr);
    return ret;
  }

  public DequeInt64Pair() : this(libooklasuitePINVOKE.new_DequeInt64Pair__SWIG_0(), true) {
  }

  public DequeInt64Pair(uint size, Int64Pair value) : this(libooklasuitePINVOKE.new_DequeInt64Pair__SWIG_1(size, Int64Pair.getCPtr(value)), true) {
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public DequeInt64Pair(uint size) : this(libooklasuitePINVOKE.new_DequeInt64Pair__SWIG_2(size), true) {
  }

  public DequeInt64Pair(DequeInt64Pair arg0) : this(libooklasuitePINVOKE.new_DequeInt64Pair__SWIG_3(DequeInt64Pair.getCPtr(arg0)), true) {
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public void assign(uint n, Int64Pair value) {
    libooklasuitePINVOKE.DequeInt64Pair_assign(swigCPtr, n, Int64Pair.getCPtr(value));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public void swap(DequeInt64Pair x) {
    libooklasuitePINVOKE.DequeInt64Pair_swap(swigCPtr, DequeInt64Pair.getCPtr(x));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint size() {
    uint ret = libooklasuitePINVOKE.DequeInt64Pair_size(swigCPtr);
    return ret;
  }

  public uint max_size() {
    uint ret = libooklasuitePINVOKE.DequeInt64Pair_max_size(swigCPtr);
    return ret;
  }

  public void resize(uint n, Int64Pair c) {
    libooklasuitePINVOKE.DequeInt64Pair_resize__SWIG_0(swigCPtr, n, Int64Pair.getCPtr(c));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public void resize(uint n) {
    libooklasuitePINVOKE.DequeInt64Pair_resize__SWIG_1(swigCPtr, n);
  }

  public Int64Pair front() {
    // The element wrapper is created with ownership false, so disposing it never deletes anything;
    // it simply holds whatever pointer the native call returned.
    Int64Pair ret = new Int64Pair(libooklasuitePINVOKE.DequeInt64Pair_front(swigCPtr), false);
    return ret;
  }

  public Int64Pair back() {
    Int64Pair ret = new Int64Pair(libooklasuitePINVOKE.DequeInt64Pair_back(swigCPtr), false);
    return ret;
  }

  public void push_front(Int64Pair x) {
    libooklasuitePINVOKE.DequeInt64Pair_push_front(swigCPtr, Int64Pair.getCPtr(x));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public void push_back(Int64Pair x) {
    libooklasuitePINVOKE.DequeInt64Pair_push_back(swigCPtr, Int64Pair.getCPtr(x));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public void pop_front() {
    libooklasuitePINVOKE.DequeInt64Pair_pop_front(swigCPtr);
  }

  public void pop_back() {
    libooklasuitePINVOKE.DequeInt64Pair_pop_back(swigCPtr);
  }

  public void clear() {
    libooklasuitePINVOKE.DequeInt64Pair_clear(swigCPtr);
  }

  /// <summary>
  /// The index is a signed int while size() returns uint. After the native call, the pending check
  /// rethrows any error that call recorded.
  /// </summary>
  public Int64Pair getitem(int i) {
    Int64Pair ret = new Int64Pair(libooklasuitePINVOKE.DequeInt64Pair_getitem(swigCPtr, i), false);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setitem(int i, Int64Pair x) {
    libooklasuitePINVOKE.DequeInt64Pair_setitem(swigCPtr, i, Int64Pair.getCPtr(x));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public void delitem(int i) {
    libooklasuitePINVOKE.DequeInt64Pair_delitem(swigCPtr, i);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public DequeInt64Pair getslice(int i, int j) {
    IntPtr cPtr = libooklasuitePINVOKE.DequeInt64Pair_getslice(swigCPtr, i, j);
    // The slice wrapper owns its native deque, so the caller must dispose it. It is built before
    // the pending check, so when an error is rethrown the wrapper is dropped and only its
    // finalizer frees the pointer.
    DequeInt64Pair ret = new DequeInt64Pair(cPtr, true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setslice(int i, int j, DequeInt64Pair v) {
    libooklasuitePINVOKE.DequeInt64Pair_setslice(swigCPtr, i, j, DequeInt64Pair.getCPtr(v));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public void delslice(int i, int j) {
    libooklasuitePINVOKE.DequeInt64Pair_delslice(swigCPtr, i, j);
  }

}
}
