/*
 * Wraps a native record made of a stopped flag and several long values: elapsed, bytes and four
 * bandwidth figures. Each property reads or writes the native field on every access, and nothing
 * is cached on the managed side. Only the parameterless constructor is public, and it creates a
 * record this wrapper owns and frees on disposal, while the internal constructor can wrap a
 * borrowed pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class DynamicStopReading : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal DynamicStopReading(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(DynamicStopReading obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DynamicStopReading() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// The delete runs only for an owned record, and zeroing the handle afterwards makes a repeated
  /// Dispose a no-op.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libooklasuitePINVOKE.delete_DynamicStopReading(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public bool stopped {
    set {
      // The write goes straight to the native field, and no pending-exception check follows it.
      libooklasuitePINVOKE.DynamicStopReading_stopped_set(swigCPtr, value);
    } 
    get {
      bool ret = libooklasuitePINVOKE.DynamicStopReading_stopped_get(swigCPtr);
      return ret;
    } 
  }

  public long elapsed {
    set {
      libooklasuitePINVOKE.DynamicStopReading_elapsed_set(swigCPtr, value);
    } 
    get {
      // Each get is a fresh native read, so two reads may differ if native code changes the record
      // in between.
      long ret = libooklasuitePINVOKE.DynamicStopReading_elapsed_get(swigCPtr);
      return ret;
    } 
  }

  public long bytes {
    set {
      libooklasuitePINVOKE.DynamicStopReading_bytes_set(swigCPtr, value);
    } 
    get {
      long ret = libooklasuitePINVOKE.DynamicStopReading_bytes_get(swigCPtr);
      return ret;
    } 
  }

  public long bandwidth {
    set {
      libooklasuitePINVOKE.DynamicStopReading_bandwidth_set(swigCPtr, value);
    } 
    get {
      long ret = libooklasuitePINVOKE.DynamicStopReading_bandwidth_get(swigCPtr);
      return ret;
    } 
  }

  public long bandwidthSuperSpeed {
    set {
      libooklasuitePINVOKE.DynamicStopReading_bandwidthSuperSpeed_set(swigCPtr, value);
    } 
    get {
      long ret = libooklasuitePINVOKE.DynamicStopReading_bandwidthSuperSpeed_get(swigCPtr);
      return ret;
    } 
  }

  public long bandwidthMST {
    set {
      libooklasuitePINVOKE.DynamicStopReading_bandwidthMST_set(swigCPtr, value);
    } 
    get {
      long ret = libooklasuitePINVOKE.DynamicStopReading_bandwidthMST_get(swigCPtr);
      return ret;
    } 
  }

  public long bandwidthAverage {
    set {
      libooklasuitePINVOKE.DynamicStopReading_bandwidthAverage_set(swigCPtr, value);
    } 
    get {
      long ret = libooklasuitePINVOKE.DynamicStopReading_bandwidthAverage_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The new native record is owned by this wrapper and is deleted when it is disposed or
  /// finalized.
  /// </summary>
  public DynamicStopReading() : this(libooklasuitePINVOKE.new_DynamicStopReading(), true) {
  }

}
}
