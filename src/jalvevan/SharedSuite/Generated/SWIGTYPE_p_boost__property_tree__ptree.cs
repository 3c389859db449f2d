/*
 * Stores a native address for interop use; getCPtr returns it as a HandleRef, or a zero handle for
 * null, and the memory is never freed here.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_boost__property_tree__ptree {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_boost__property_tree__ptree(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_boost__property_tree__ptree() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_boost__property_tree__ptree obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
