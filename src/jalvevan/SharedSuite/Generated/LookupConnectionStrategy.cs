/*
 * Wraps a native connection strategy set up by a single scope value. The scope property reads and
 * writes that value, converting between the C# enum and the int the native layer takes.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class LookupConnectionStrategy : ConnectionStrategyConfig {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  /// <summary>
  /// Always passes true to the base, so the base owns its upcast pointer. Ownership of this derived
  /// pointer follows cMemoryOwn through swigCMemOwnDerived.
  /// </summary>
  internal LookupConnectionStrategy(IntPtr cPtr, bool cMemoryOwn) : base(libooklasuitePINVOKE.LookupConnectionStrategy_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(LookupConnectionStrategy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Deletes the derived object only when it is owned, then lets the base release its own handle.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          libooklasuitePINVOKE.delete_LookupConnectionStrategy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public ConnectionStrategyConfig.Scope scope {
    set {
      // The enum is sent as its int value. On read the int is cast back, so a native value with no
      // named member still comes back as a numeric enum value.
      libooklasuitePINVOKE.LookupConnectionStrategy_scope_set(swigCPtr, (int)value);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      int ret = libooklasuitePINVOKE.LookupConnectionStrategy_scope_get(swigCPtr);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
      return (ConnectionStrategyConfig.Scope)ret;
    } 
  }

  public LookupConnectionStrategy(ConnectionStrategyConfig.Scope scope) : this(libooklasuitePINVOKE.new_LookupConnectionStrategy((int)scope), true) {
  }

}

}
