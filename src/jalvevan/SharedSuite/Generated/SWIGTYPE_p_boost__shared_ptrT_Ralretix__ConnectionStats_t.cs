/*
 * Holds an opaque native pointer that other wrappers, such as ConnectionStatsList.push_back,
 * receive through getCPtr. It has no Dispose and never frees the pointer.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_boost__shared_ptrT_Ralretix__ConnectionStats_t {
  private HandleRef swigCPtr;

  /// <summary>
  /// The second argument is ignored.
  /// </summary>
  internal SWIGTYPE_p_boost__shared_ptrT_Ralretix__ConnectionStats_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_boost__shared_ptrT_Ralretix__ConnectionStats_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_boost__shared_ptrT_Ralretix__ConnectionStats_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
