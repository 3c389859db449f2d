/*
 * Holds a native pointer without owning it, so nothing here releases the memory. The protected
 * constructor makes a wrapper whose handle is zero, the same handle getCPtr returns for null.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class SWIGTYPE_p_sockaddr_storage {
  private HandleRef swigCPtr;

  internal SWIGTYPE_p_sockaddr_storage(IntPtr cPtr, bool futureUse) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  protected SWIGTYPE_p_sockaddr_storage() {
    swigCPtr = new HandleRef(null, IntPtr.Zero);
  }

  internal static HandleRef getCPtr(SWIGTYPE_p_sockaddr_storage obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
}

}
