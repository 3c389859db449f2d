/*
 * Stores a native address in a HandleRef and hands it back to interop calls; it owns nothing, so
 * no memory is freed here.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_Ralretix__OpResultT_int_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Ralretix__OpResultT_int_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Ralretix__OpResultT_int_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Ralretix__OpResultT_int_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
