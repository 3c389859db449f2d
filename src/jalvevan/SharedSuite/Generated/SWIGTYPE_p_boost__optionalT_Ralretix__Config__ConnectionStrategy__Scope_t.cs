/*
 * Keeps one native address in a HandleRef so interop calls can pass it back unchanged.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_boost__optionalT_Ralretix__Config__ConnectionStrategy__Scope_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_boost__optionalT_Ralretix__Config__ConnectionStrategy__Scope_t(IntPtr cPtr, bool futureUse) {
    // Using this as the HandleRef wrapper keeps this object reachable until a platform invoke call
    // that takes the handle has finished.
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_boost__optionalT_Ralretix__Config__ConnectionStrategy__Scope_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_boost__optionalT_Ralretix__Config__ConnectionStrategy__Scope_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
