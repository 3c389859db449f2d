/*
 * Wraps a native engine object in a C# class whose properties read and write the native fields
 * through interop calls, so no value is cached on the managed side. A wrapper either owns its
 * native object or only refers to one held elsewhere. An owning wrapper deletes the native object
 * on the first Dispose or on finalization. Both public constructors create and own a new native
 * engine.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class Engine : IDisposable {
  /// <summary>
  /// Reference to the native object. After disposal it is zero, and every later property call then
  /// passes a zero handle.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper must delete the native object. It is cleared before the delete
  /// and the handle is zeroed after, so repeat calls do nothing.
  /// </summary>
  protected bool swigCMemOwn;

  internal Engine(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Yields a zero handle for null, so callers can pass a missing Engine to native code without a
  /// null check.
  /// </summary>
  internal static HandleRef getCPtr(Engine obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Engine() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  /// <summary>
  /// Runs the same way from Dispose and from the finalizer, because the disposing flag is never
  /// read. The lock keeps two threads from deleting the native object at once.
  /// </summary>
  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libooklasuitePINVOKE.delete_Engine(swigCPtr);
        }
        // Non-owning wrappers also reach this line: they drop the pointer without deleting the
        // native object.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Builds the native engine from an opaque handle to an optional tree. Any exception the native
  /// constructor recorded is rethrown once the pointer has been stored.
  /// </summary>
  public Engine(SWIGTYPE_p_boost__optionalT_boost__property_tree__ptree_R_t tree) : this(libooklasuitePINVOKE.new_Engine__SWIG_0(SWIGTYPE_p_boost__optionalT_boost__property_tree__ptree_R_t.getCPtr(tree)), true) {
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates an owned, default-constructed native engine.
  /// </summary>
  public Engine() : this(libooklasuitePINVOKE.new_Engine__SWIG_1(), true) {
  }

  /// <summary>
  /// Each get and each set is a separate interop call on the live native object.
  /// </summary>
  public bool isUploadFirst { set { libooklasuitePINVOKE.Engine_isUploadFirst_set(swigCPtr, value); } get { return libooklasuitePINVOKE.Engine_isUploadFirst_get(swigCPtr); } }

  public bool isSuperSpeedEnabled { set { libooklasuitePINVOKE.Engine_isSuperSpeedEnabled_set(swigCPtr, value); } get { return libooklasuitePINVOKE.Engine_isSuperSpeedEnabled_get(swigCPtr); } }

  public bool isIPv6Enabled { set { libooklasuitePINVOKE.Engine_isIPv6Enabled_set(swigCPtr, value); } get { return libooklasuitePINVOKE.Engine_isIPv6Enabled_get(swigCPtr); } }

  public bool isSimpleProgressEnabled { set { libooklasuitePINVOKE.Engine_isSimpleProgressEnabled_set(swigCPtr, value); } get { return libooklasuitePINVOKE.Engine_isSimpleProgressEnabled_get(swigCPtr); } }

  /// <summary>
  /// The ushort type caps both durations at 0–65535 before the value reaches native code.
  /// </summary>
  public ushort testDurationSeconds { set { libooklasuitePINVOKE.Engine_testDurationSeconds_set(swigCPtr, value); } get { return libooklasuitePINVOKE.Engine_testDurationSeconds_get(swigCPtr); } }

  public ushort minTestDurationSeconds { set { libooklasuitePINVOKE.Engine_minTestDurationSeconds_set(swigCPtr, value); } get { return libooklasuitePINVOKE.Engine_minTestDurationSeconds_get(swigCPtr); } }

  /// <summary>
  /// The byte type limits the thread count to 0–255 on the managed side.
  /// </summary>
  public byte threadCount { set { libooklasuitePINVOKE.Engine_threadCount_set(swigCPtr, value); } get { return libooklasuitePINVOKE.Engine_threadCount_get(swigCPtr); } }

  public int tcpDownloadBufferSizeBytes { set { libooklasuitePINVOKE.Engine_tcpDownloadBufferSizeBytes_set(swigCPtr, value); } get { return libooklasuitePINVOKE.Engine_tcpDownloadBufferSizeBytes_get(swigCPtr); } }

  public int tcpUploadBufferSizeBytes { set { libooklasuitePINVOKE.Engine_tcpUploadBufferSizeBytes_set(swigCPtr, value); } get { return libooklasuitePINVOKE.Engine_tcpUploadBufferSizeBytes_get(swigCPtr); } }

  public int latencyTestCount { set { libooklasuitePINVOKE.Engine_latencyTestCount_set(swigCPtr, value); } get { return libooklasuitePINVOKE.Engine_latencyTestCount_get(swigCPtr); } }

  public long packetSizeBytes { set { libooklasuitePINVOKE.Engine_packetSizeBytes_set(swigCPtr, value); } get { return libooklasuitePINVOKE.Engine_packetSizeBytes_get(swigCPtr); } }

  public long downloadMaxBytesPerConnection { set { libooklasuitePINVOKE.Engine_downloadMaxBytesPerConnection_set(swigCPtr, value); } get { return libooklasuitePINVOKE.Engine_downloadMaxBytesPerConnection_get(swigCPtr); } }

  public long uploadMaxBytesPerConnection { set { libooklasuitePINVOKE.Engine_uploadMaxBytesPerConnection_set(swigCPtr, value); } get { return libooklasuitePINVOKE.Engine_uploadMaxBytesPerConnection_get(swigCPtr); } }
}

}
