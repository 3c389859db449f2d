/*
 * Wraps a native address-resolution report and its entries behind managed handles, reaching the
 * native side only through the interop class. Each wrapper holds a HandleRef to the native pointer
 * and a flag saying whether it owns that memory. Dispose or the finalizer deletes the native
 * object only when it is owned, then zeroes the handle. After most accessors, a pending native
 * exception is fetched and rethrown as a managed one. ReportEntry follows the same ownership
 * pattern for a single entry that carries an ip string, an error and an isOk status.
 */
using System;
using System.Runtime.InteropServices;

namespace Jalvevan.SharedSuite.Generated {

public class AddressResolutionReport : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native report. It is cleared before the delete
  /// call, so the delete runs at most once.
  /// </summary>
  private bool swigCMemOwnBase;

  /// <summary>
  /// With cMemoryOwn false the wrapper is only a view, and disposing it never frees the native
  /// object.
  /// </summary>
  internal AddressResolutionReport(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AddressResolutionReport obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of
    // failing in managed code.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~AddressResolutionReport() {
    // The finalizer path passes false, but it runs the same native cleanup as an explicit Dispose.
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    // Suppressing finalization after an explicit dispose stops the finalizer from repeating the
    // cleanup.
    global::System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // The lock keeps two concurrent Dispose calls from both reaching the native delete.
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          libooklasuitePINVOKE.delete_AddressResolutionReport(swigCPtr);
        }
        // The handle is zeroed even when the wrapper does not own it, so a later Dispose does
        // nothing.
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
    }
  }

  public SWIGTYPE_p_boost__shared_ptrT_Ralretix__AddressResolutionReport__ReportEntry_t getSelectedAddress() {
    // The returned wrapper is constructed as owning the pointer it receives, so disposing it
    // releases that native value.
    SWIGTYPE_p_boost__shared_ptrT_Ralretix__AddressResolutionReport__ReportEntry_t ret = new SWIGTYPE_p_boost__shared_ptrT_Ralretix__AddressResolutionReport__ReportEntry_t(libooklasuitePINVOKE.AddressResolutionReport_getSelectedAddress(swigCPtr), true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SWIGTYPE_p_boost__shared_ptrT_Ralretix__AddressResolutionReport__ReportEntry_t getLastEntry() {
    SWIGTYPE_p_boost__shared_ptrT_Ralretix__AddressResolutionReport__ReportEntry_t ret = new SWIGTYPE_p_boost__shared_ptrT_Ralretix__AddressResolutionReport__ReportEntry_t(libooklasuitePINVOKE.AddressResolutionReport_getLastEntry(swigCPtr), true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public VectorReportEntry report {
    set {
      libooklasuitePINVOKE.AddressResolutionReport_report_set(swigCPtr, VectorReportEntry.getCPtr(value));
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      global::System.IntPtr cPtr = libooklasuitePINVOKE.AddressResolutionReport_report_get(swigCPtr);
      // A zero pointer becomes null. Otherwise the wrapper is non-owning, so disposing it does not
      // free the report's vector.
      VectorReportEntry ret = (cPtr == global::System.IntPtr.Zero) ? null : new VectorReportEntry(cPtr, false);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Allocates a new native report, and this wrapper owns and later deletes it.
  /// </summary>
  public AddressResolutionReport() : this(libooklasuitePINVOKE.new_AddressResolutionReport(), true) {
  }

  public class ReportEntry : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal ReportEntry(global::System.IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(ReportEntry obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~ReportEntry() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      global::System.GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if (swigCPtr.Handle != global::System.IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            libooklasuitePINVOKE.delete_AddressResolutionReport_ReportEntry(swigCPtr);
          }
          swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
        }
      }
    }

    /// <summary>
    /// Unlike the other accessors, isOk does not check for a pending native exception.
    /// </summary>
    public bool isOk() {
      bool ret = libooklasuitePINVOKE.AddressResolutionReport_ReportEntry_isOk(swigCPtr);
      return ret;
    }

    public string ip {
      set {
        libooklasuitePINVOKE.AddressResolutionReport_ReportEntry_ip_set(swigCPtr, value);
        if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        string ret = libooklasuitePINVOKE.AddressResolutionReport_ReportEntry_ip_get(swigCPtr);
        if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    public Error error {
      set {
        libooklasuitePINVOKE.AddressResolutionReport_ReportEntry_error_set(swigCPtr, Error.getCPtr(value));
        if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        // Each read creates a new Error wrapper that does not own the entry's error.
        Error ret = new Error(libooklasuitePINVOKE.AddressResolutionReport_ReportEntry_error_get(swigCPtr), false);
        if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
        return ret;
      } 
    }

    /// <summary>
    /// Allocates a new native entry owned by this wrapper.
    /// </summary>
    public ReportEntry() : this(libooklasuitePINVOKE.new_AddressResolutionReport_ReportEntry(), true) {
    }

  }
}

}
