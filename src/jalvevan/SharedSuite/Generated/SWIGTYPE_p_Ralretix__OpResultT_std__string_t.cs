/*
 * Passes a native address through interop calls as an opaque HandleRef; the class never reads or
 * frees the memory behind it, having no Dispose or finalizer.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_Ralretix__OpResultT_std__string_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Ralretix__OpResultT_std__string_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Ralretix__OpResultT_std__string_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Ralretix__OpResultT_std__string_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
