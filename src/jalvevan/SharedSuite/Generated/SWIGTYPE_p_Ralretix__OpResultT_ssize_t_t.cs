/*
 * Holds a native address opaquely for interop calls.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_Ralretix__OpResultT_ssize_t_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Ralretix__OpResultT_ssize_t_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Ralretix__OpResultT_ssize_t_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Ralretix__OpResultT_ssize_t_t obj) {
    // A null wrapper maps to a HandleRef with a zero handle and no target, which native code sees
    // as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
