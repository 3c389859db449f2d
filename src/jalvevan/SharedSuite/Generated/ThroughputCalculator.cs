/*
 * Managed front end for a native throughput calculator. A constructor creates and owns the native
 * object, progress is reported through the record and update calls, and results are read back as
 * new wrappers. Every call passes the handle straight through and returns what native code gives,
 * with no pending-exception check. Ownership is tracked by swigCMemOwn alone, so Dispose or the
 * finalizer deletes the native object at most once. Enum arguments cross as their int values.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class ThroughputCalculator : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native object; every public constructor sets it.
  /// </summary>
  protected bool swigCMemOwn;

  internal ThroughputCalculator(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ThroughputCalculator obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ThroughputCalculator() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Under lock(this), the first call deletes an owned object and zeroes the handle. Any later call
  /// finds IntPtr.Zero and does nothing.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libooklasuitePINVOKE.delete_ThroughputCalculator(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Each shorter overload drops trailing parameters and calls a different native entry point, so
  /// values left out are filled in on the native side. The argument types bound the ranges:
  /// testDuration and minTestDuration are ushort (0 to 65535) and numThreads is a byte (0 to 255).
  /// Null references for threadFactory, clock or StableStopPtr reach native code as zero pointers.
  /// </summary>
  public ThroughputCalculator(IThreadFactory threadFactory, SuiteClock clock, StableStop StableStopPtr, long bytesPerThread, ushort testDuration, ushort minTestDuration, byte numThreads, StageType stageType, bool enableStatistics, long throughputMinUpdateFrequency, BandwidthMeasureMethod measureMethod) : this(libooklasuitePINVOKE.new_ThroughputCalculator__SWIG_0(IThreadFactory.getCPtr(threadFactory), SuiteClock.getCPtr(clock), StableStop.getCPtr(StableStopPtr), bytesPerThread, testDuration, minTestDuration, numThreads, (int)stageType, enableStatistics, throughputMinUpdateFrequency, (int)measureMethod), true) {
  }

  public ThroughputCalculator(IThreadFactory threadFactory, SuiteClock clock, StableStop StableStopPtr, long bytesPerThread, ushort testDuration, ushort minTestDuration, byte numThreads, StageType stageType, bool enableStatistics, long throughputMinUpdateFrequency) : this(libooklasuitePINVOKE.new_ThroughputCalculator__SWIG_1(IThreadFactory.getCPtr(threadFactory), SuiteClock.getCPtr(clock), StableStop.getCPtr(StableStopPtr), bytesPerThread, testDuration, minTestDuration, numThreads, (int)stageType, enableStatistics, throughputMinUpdateFrequency), true) {
  }

  public ThroughputCalculator(IThreadFactory threadFactory, SuiteClock clock, StableStop StableStopPtr, long bytesPerThread, ushort testDuration, ushort minTestDuration, byte numThreads, StageType stageType, bool enableStatistics) : this(libooklasuitePINVOKE.new_ThroughputCalculator__SWIG_2(IThreadFactory.getCPtr(threadFactory), SuiteClock.getCPtr(clock), StableStop.getCPtr(StableStopPtr), bytesPerThread, testDuration, minTestDuration, numThreads, (int)stageType, enableStatistics), true) {
  }

  /// <summary>
  /// Omits enableStatistics, throughputMinUpdateFrequency and measureMethod; stageType is passed as
  /// (int)stageType.
  /// </summary>
  public ThroughputCalculator(IThreadFactory threadFactory, SuiteClock clock, StableStop StableStopPtr, long bytesPerThread, ushort testDuration, ushort minTestDuration, byte numThreads, StageType stageType) : this(libooklasuitePINVOKE.new_ThroughputCalculator__SWIG_3(IThreadFactory.getCPtr(threadFactory), SuiteClock.getCPtr(clock), StableStop.getCPtr(StableStopPtr), bytesPerThread, testDuration, minTestDuration, numThreads, (int)stageType), true) {
  }

  /// <summary>
  /// The shortest overload that takes arguments; stageType and everything after it come from native
  /// defaults.
  /// </summary>
  public ThroughputCalculator(IThreadFactory threadFactory, SuiteClock clock, StableStop StableStopPtr, long bytesPerThread, ushort testDuration, ushort minTestDuration, byte numThreads) : this(libooklasuitePINVOKE.new_ThroughputCalculator__SWIG_4(IThreadFactory.getCPtr(threadFactory), SuiteClock.getCPtr(clock), StableStop.getCPtr(StableStopPtr), bytesPerThread, testDuration, minTestDuration, numThreads), true) {
  }

  /// <summary>
  /// Creates the native object with no arguments at all, yet the wrapper still owns it.
  /// </summary>
  public ThroughputCalculator() : this(libooklasuitePINVOKE.new_ThroughputCalculator__SWIG_5(), true) {
  }

  /// <summary>
  /// Each call returns a new ProgressStatus that is marked as owning the native result, so repeated
  /// calls yield separate objects.
  /// </summary>
  public virtual ProgressStatus recordProgress(long bytesReceived) {
    ProgressStatus ret = new ProgressStatus(libooklasuitePINVOKE.ThroughputCalculator_recordProgress(swigCPtr, bytesReceived), true);
    return ret;
  }

  /// <summary>
  /// Both values are passed as long exactly as given; no range check happens on the managed side.
  /// </summary>
  public virtual void recordAbsoluteProgress(long bytesReceived, long elapsed) {
    libooklasuitePINVOKE.ThroughputCalculator_recordAbsoluteProgress(swigCPtr, bytesReceived, elapsed);
  }

  public virtual double getProgress() {
    double ret = libooklasuitePINVOKE.ThroughputCalculator_getProgress(swigCPtr);
    return ret;
  }

  public virtual Reading getReading() {
    // The native reading comes back inside a new owning Reading wrapper on every call.
    Reading ret = new Reading(libooklasuitePINVOKE.ThroughputCalculator_getReading(swigCPtr), true);
    return ret;
  }

  public virtual bool isComplete() {
    bool ret = libooklasuitePINVOKE.ThroughputCalculator_isComplete(swigCPtr);
    return ret;
  }

  public virtual void finalizeResult() {
    libooklasuitePINVOKE.ThroughputCalculator_finalizeResult(swigCPtr);
  }

  public virtual void setUseSuperSpeed(bool useSuperspeed) {
    libooklasuitePINVOKE.ThroughputCalculator_setUseSuperSpeed(swigCPtr, useSuperspeed);
  }

  /// <summary>
  /// numSamples is a byte, so any request is limited to 0 to 255 on this side of the call.
  /// </summary>
  public virtual void setDesiredNumberOfSamples(byte numSamples) {
    libooklasuitePINVOKE.ThroughputCalculator_setDesiredNumberOfSamples(swigCPtr, numSamples);
  }

  public virtual long getTotalTargetBytes() {
    long ret = libooklasuitePINVOKE.ThroughputCalculator_getTotalTargetBytes(swigCPtr);
    return ret;
  }

  public virtual long getTotalTargetDuration() {
    long ret = libooklasuitePINVOKE.ThroughputCalculator_getTotalTargetDuration(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The shorter overloads drop maxIdSeen, then numDupes, then numReceived, and each uses its own
  /// native entry point. Counts are short, so values above 32767 cannot be passed.
  /// </summary>
  public virtual void updatePacketLoss(short numSent, short numReceived, short numDupes, short maxIdSeen) {
    libooklasuitePINVOKE.ThroughputCalculator_updatePacketLoss__SWIG_0(swigCPtr, numSent, numReceived, numDupes, maxIdSeen);
  }

  public virtual void updatePacketLoss(short numSent, short numReceived, short numDupes) {
    libooklasuitePINVOKE.ThroughputCalculator_updatePacketLoss__SWIG_1(swigCPtr, numSent, numReceived, numDupes);
  }

  public virtual void updatePacketLoss(short numSent, short numReceived) {
    libooklasuitePINVOKE.ThroughputCalculator_updatePacketLoss__SWIG_2(swigCPtr, numSent, numReceived);
  }

  public virtual void updatePacketLoss(short numSent) {
    libooklasuitePINVOKE.ThroughputCalculator_updatePacketLoss__SWIG_3(swigCPtr, numSent);
  }

  /// <summary>
  /// numConnections is a byte (0 to 255).
  /// </summary>
  public virtual void updateConnectionCount(byte numConnections) {
    libooklasuitePINVOKE.ThroughputCalculator_updateConnectionCount(swigCPtr, numConnections);
  }

  /// <summary>
  /// Not virtual, unlike the members above, so a subclass cannot override it.
  /// </summary>
  public ushort getNumFailedConnections() {
    ushort ret = libooklasuitePINVOKE.ThroughputCalculator_getNumFailedConnections(swigCPtr);
    return ret;
  }

  public void setEarlyStopTriggered() {
    libooklasuitePINVOKE.ThroughputCalculator_setEarlyStopTriggered(swigCPtr);
  }

  public void setIsPacketLoss(bool isPacketLoss) {
    libooklasuitePINVOKE.ThroughputCalculator_setIsPacketLoss(swigCPtr, isPacketLoss);
  }

  /// <summary>
  /// Returns null for a zero pointer; otherwise it builds a new SuiteClock marked as owning, on
  /// every call.
  /// </summary>
  public SuiteClock getClock() {
    IntPtr cPtr = libooklasuitePINVOKE.ThroughputCalculator_getClock(swigCPtr);
    SuiteClock ret = (cPtr == IntPtr.Zero) ? null : new SuiteClock(cPtr, true);
    return ret;
  }

}

}
