/*
 * Mirrors a native stage reading field by field, including a nested dynamic-stop record and a
 * nested secondary reading. Plain fields go straight through P/Invoke with no pending-exception
 * check. The two object fields return non-owning views, or null for a zero pointer. The public
 * constructor creates and owns a new native reading.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// One progress or final reading of a stage. Latency and jitter are in microseconds, bandwidth in
/// bytes per second, elapsed in microseconds.
/// </summary>
public class Reading : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal Reading(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Reading obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Reading() {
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
          libooklasuitePINVOKE.delete_Reading(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public Reading() : this(libooklasuitePINVOKE.new_Reading(), true) {
  }

  public long bytes {
    set {
      libooklasuitePINVOKE.Reading_bytes_set(swigCPtr, value);
    } 
    get {
      long ret = libooklasuitePINVOKE.Reading_bytes_get(swigCPtr);
      return ret;
    } 
  }

  public long elapsed {
    set {
      libooklasuitePINVOKE.Reading_elapsed_set(swigCPtr, value);
    } 
    get {
      long ret = libooklasuitePINVOKE.Reading_elapsed_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The value is in bytes per second, so multiply by 8 for bits: 12,500,000 bytes per second is
  /// 100,000,000 bits per second, or 100 Mbit/s.
  /// </summary>
  public long bandwidth {
    set {
      libooklasuitePINVOKE.Reading_bandwidth_set(swigCPtr, value);
    } 
    get {
      long ret = libooklasuitePINVOKE.Reading_bandwidth_get(swigCPtr);
      return ret;
    } 
  }

  public long latency {
    set {
      libooklasuitePINVOKE.Reading_latency_set(swigCPtr, value);
    } 
    get {
      long ret = libooklasuitePINVOKE.Reading_latency_get(swigCPtr);
      return ret;
    } 
  }

  public long jitter {
    set {
      libooklasuitePINVOKE.Reading_jitter_set(swigCPtr, value);
    } 
    get {
      long ret = libooklasuitePINVOKE.Reading_jitter_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// Stored as a byte, so counts run from 0 to 255.
  /// </summary>
  public byte numConnections {
    set {
      libooklasuitePINVOKE.Reading_numConnections_set(swigCPtr, value);
    } 
    get {
      byte ret = libooklasuitePINVOKE.Reading_numConnections_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// numSentPackets and numReceivedPackets are unsigned 32-bit values, ranging from 0 to
  /// 4,294,967,295.
  /// </summary>
  public uint numSentPackets {
    set {
      libooklasuitePINVOKE.Reading_numSentPackets_set(swigCPtr, value);
    } 
    get {
      uint ret = libooklasuitePINVOKE.Reading_numSentPackets_get(swigCPtr);
      return ret;
    } 
  }

  public uint numReceivedPackets {
    set {
      libooklasuitePINVOKE.Reading_numReceivedPackets_set(swigCPtr, value);
    } 
    get {
      uint ret = libooklasuitePINVOKE.Reading_numReceivedPackets_get(swigCPtr);
      return ret;
    } 
  }

  /// <summary>
  /// The value crosses as an int, and the cast accepts any int. A value other than 0 or 1 therefore
  /// comes back as an unnamed BandwidthMeasureMethod rather than as an error.
  /// </summary>
  public BandwidthMeasureMethod m_measureMethod {
    set {
      libooklasuitePINVOKE.Reading_m_measureMethod_set(swigCPtr, (int)value);
    } 
    get {
      BandwidthMeasureMethod ret = (BandwidthMeasureMethod)libooklasuitePINVOKE.Reading_m_measureMethod_get(swigCPtr);
      return ret;
    } 
  }

  public DynamicStopReading dynamicStop {
    set {
      libooklasuitePINVOKE.Reading_dynamicStop_set(swigCPtr, DynamicStopReading.getCPtr(value));
    } 
    get {
      // The result is wrapped without ownership, so disposing it never deletes the native
      // sub-record; every get builds a new wrapper.
      IntPtr cPtr = libooklasuitePINVOKE.Reading_dynamicStop_get(swigCPtr);
      DynamicStopReading ret = (cPtr == IntPtr.Zero) ? null : new DynamicStopReading(cPtr, false);
      return ret;
    } 
  }

  public Reading secondaryReading {
    set {
      // The setter passes the other reading's raw handle, or a zero pointer for null. The getter,
      // like dynamicStop, returns a fresh non-owning wrapper each time.
      libooklasuitePINVOKE.Reading_secondaryReading_set(swigCPtr, Reading.getCPtr(value));
    } 
    get {
      IntPtr cPtr = libooklasuitePINVOKE.Reading_secondaryReading_get(swigCPtr);
      Reading ret = (cPtr == IntPtr.Zero) ? null : new Reading(cPtr, false);
      return ret;
    } 
  }

}

}
