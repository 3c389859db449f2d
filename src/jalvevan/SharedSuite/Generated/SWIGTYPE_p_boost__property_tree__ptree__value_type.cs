/*
 * Opaque wrapper around a native address, used only through getCPtr.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_boost__property_tree__ptree__value_type {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_boost__property_tree__ptree__value_type(IntPtr cPtr, bool futureUse) {
    // The HandleRef names this object as its wrapper, which keeps it alive until a platform invoke
    // call using the handle completes.
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_boost__property_tree__ptree__value_type() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_boost__property_tree__ptree__value_type obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
