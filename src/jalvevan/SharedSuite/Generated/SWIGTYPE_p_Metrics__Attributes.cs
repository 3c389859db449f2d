/*
 * Holds a native address for passing back to interop calls; the class has no Dispose or finalizer,
 * so the pointed-to memory is never released here.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_Metrics__Attributes {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Metrics__Attributes(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Metrics__Attributes() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Metrics__Attributes obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
