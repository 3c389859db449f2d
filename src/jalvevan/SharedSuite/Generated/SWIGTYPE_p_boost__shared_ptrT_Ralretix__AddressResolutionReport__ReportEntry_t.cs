/*
 * Wraps a native address in a HandleRef so interop calls can take it back; no Dispose or finalizer
 * exists, so the wrapper never releases that memory.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_boost__shared_ptrT_Ralretix__AddressResolutionReport__ReportEntry_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_boost__shared_ptrT_Ralretix__AddressResolutionReport__ReportEntry_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_boost__shared_ptrT_Ralretix__AddressResolutionReport__ReportEntry_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_boost__shared_ptrT_Ralretix__AddressResolutionReport__ReportEntry_t obj) {
    // A null argument yields a zero handle instead of an exception.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
