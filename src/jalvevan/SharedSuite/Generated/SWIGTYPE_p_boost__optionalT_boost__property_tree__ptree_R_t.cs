/*
 * Opaque carrier of a native address for interop calls; it exposes nothing but getCPtr, and having
 * no Dispose or finalizer it never frees the memory.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_boost__optionalT_boost__property_tree__ptree_R_t {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_boost__optionalT_boost__property_tree__ptree_R_t(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_boost__optionalT_boost__property_tree__ptree_R_t() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_boost__optionalT_boost__property_tree__ptree_R_t obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
