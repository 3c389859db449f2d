/*
 * Carries a native address opaquely; getCPtr hands it to interop calls, mapping null to a zero
 * handle, and the wrapper never frees the memory.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_boost__shared_ptrT_Ralretix__ConnectionStrategy_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_boost__shared_ptrT_Ralretix__ConnectionStrategy_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_boost__shared_ptrT_Ralretix__ConnectionStrategy_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_boost__shared_ptrT_Ralretix__ConnectionStrategy_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
