/*
 * Carries a native address as an opaque HandleRef so interop calls can pass it; nothing here
 * reads, copies or frees the memory it points to.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_Metrics__Attribute {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_Metrics__Attribute(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_Metrics__Attribute() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_Metrics__Attribute obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
