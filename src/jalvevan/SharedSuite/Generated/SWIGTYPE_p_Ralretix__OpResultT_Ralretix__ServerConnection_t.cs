/*
 * Opaque holder for a native address that interop calls take back through getCPtr.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_Ralretix__OpResultT_Ralretix__ServerConnection_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Ralretix__OpResultT_Ralretix__ServerConnection_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Ralretix__OpResultT_Ralretix__ServerConnection_t() {
    // Only subclasses can use this constructor; it leaves the handle at zero, the same value
    // getCPtr gives for null.
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Ralretix__OpResultT_Ralretix__ServerConnection_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
