/*
 * Gives managed code a handle to a native deque of Sample objects and forwards every operation
 * through native calls keyed by that handle. Whether the native deque is freed is decided once at
 * construction by the ownership flag. Dispose and the finalizer share one path that deletes the
 * deque only if it is owned and then zeroes the handle. Operations that can record a native error
 * check for it right after the call and rethrow it, so a failure surfaces before the method
 * returns.
 */
using System;
using System.Runtime.InteropServices;

namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class DequeThroughputSample : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// The public constructors and getslice pass true here. A caller passing false gets a view that
  /// never frees the pointer.
  /// </summary>
  internal DequeThroughputSample(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DequeThroughputSample obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DequeThroughputSample() {
    // This runs only when Dispose was never called. It frees the native deque if the wrapper still
    // owns it.
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Suppressing finalization after an explicit Dispose avoids a second, redundant pass through
    // Dispose(false).
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libooklasuitePINVOKE.delete_DequeThroughputSample(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public bool empty() {
    bool ret = libooklasuitePINVOKE.DequeThroughputSample_empty(swigCPtr);
    return ret;
  }

  public DequeThroughputSample() : this(libooklasuitePINVOKE.new_DequeThroughputSample__SWIG_0(), true) {
  }

  /// <summary>
  /// The Sample goes by handle, so a null Sample reaches native code as a zero pointer. Any error
  /// the native constructor records is rethrown by the check below.
  /// </summary>
  public DequeThroughputSample(uint size, Sample value) : this(libooklasuitePINVOKE.new_DequeThroughputSample__SWIG_1(size, Sample.getCPtr(value)), true) {
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public DequeThroughputSample(uint size) : this(libooklasuitePINVOKE.new_DequeThroughputSample__SWIG_2(size), true) {
  }

  public DequeThroughputSample(DequeThroughputSample arg0) : this(libooklasuitePINVOKE.new_DequeThroughputSample__SWIG_3(DequeThroughputSample.getCPtr(arg0)), true) {
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public void assign(uint n, Sample value) {
    libooklasuitePINVOKE.DequeThroughputSample_assign(swigCPtr, n, Sample.getCPtr(value));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Both native pointers are handed to the native swap. The two managed wrappers keep their own
  /// handles and ownership flags unchanged.
  /// </summary>
  public void swap(DequeThroughputSample x) {
    libooklasuitePINVOKE.DequeThroughputSample_swap(swigCPtr, DequeThroughputSample.getCPtr(x));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public uint size() {
    uint ret = libooklasuitePINVOKE.DequeThroughputSample_size(swigCPtr);
    return ret;
  }

  public uint max_size() {
    uint ret = libooklasuitePINVOKE.DequeThroughputSample_max_size(swigCPtr);
    return ret;
  }

  public void resize(uint n, Sample c) {
    libooklasuitePINVOKE.DequeThroughputSample_resize__SWIG_0(swigCPtr, n, Sample.getCPtr(c));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Unlike the two-argument overload, this call is not followed by a pending-exception check.
  /// </summary>
  public void resize(uint n) {
    libooklasuitePINVOKE.DequeThroughputSample_resize__SWIG_1(swigCPtr, n);
  }

  public Sample front() {
    Sample ret = new Sample(libooklasuitePINVOKE.DequeThroughputSample_front(swigCPtr), false);
    return ret;
  }

  public Sample back() {
    Sample ret = new Sample(libooklasuitePINVOKE.DequeThroughputSample_back(swigCPtr), false);
    return ret;
  }

  public void push_front(Sample x) {
    libooklasuitePINVOKE.DequeThroughputSample_push_front(swigCPtr, Sample.getCPtr(x));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public void push_back(Sample x) {
    libooklasuitePINVOKE.DequeThroughputSample_push_back(swigCPtr, Sample.getCPtr(x));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// pop_front, pop_back, clear and delslice pass only the handle and any indices, and none of them
  /// checks for a pending exception afterwards.
  /// </summary>
  public void pop_front() {
    libooklasuitePINVOKE.DequeThroughputSample_pop_front(swigCPtr);
  }

  public void pop_back() {
    libooklasuitePINVOKE.DequeThroughputSample_pop_back(swigCPtr);
  }

  public void clear() {
    libooklasuitePINVOKE.DequeThroughputSample_clear(swigCPtr);
  }

  public Sample getitem(int i) {
    Sample ret = new Sample(libooklasuitePINVOKE.DequeThroughputSample_getitem(swigCPtr, i), false);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void setitem(int i, Sample x) {
    libooklasuitePINVOKE.DequeThroughputSample_setitem(swigCPtr, i, Sample.getCPtr(x));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public void delitem(int i) {
    libooklasuitePINVOKE.DequeThroughputSample_delitem(swigCPtr, i);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public DequeThroughputSample getslice(int i, int j) {
    IntPtr cPtr = libooklasuitePINVOKE.DequeThroughputSample_getslice(swigCPtr, i, j);
    DequeThroughputSample ret = new DequeThroughputSample(cPtr, true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// v is passed only by handle and its wrapper keeps its own ownership flag, so v must still be
  /// disposed by whoever owns it.
  /// </summary>
  public void setslice(int i, int j, DequeThroughputSample v) {
    libooklasuitePINVOKE.DequeThroughputSample_setslice(swigCPtr, i, j, DequeThroughputSample.getCPtr(v));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public void delslice(int i, int j) {
    libooklasuitePINVOKE.DequeThroughputSample_delslice(swigCPtr, i, j);
  }

}
}
