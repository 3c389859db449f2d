/*
 * Wraps a native connection strategy config that holds a strategy Type. Static native calls
 * convert Scope values to and from strings. Both enums cross the boundary as plain ints, so their
 * numbering must match the native side. The public constructor creates a new native config and
 * owns it. Wrappers built from a bare pointer, such as those ConnectionStrategyMap returns, do not
 * own theirs. Disposal deletes the native config at most once.
 */
using System;
using System.Runtime.InteropServices;

namespace Jalvevan.SharedSuite.Generated {
  public class ConnectionStrategyConfig : IDisposable {
    private HandleRef swigCPtr;
    /// <summary>
    /// True only while this wrapper must delete the native config; Dispose clears it first.
    /// </summary>
    private bool swigCMemOwnBase;

    internal ConnectionStrategyConfig(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwnBase = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(ConnectionStrategyConfig obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~ConnectionStrategyConfig() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwnBase) {
            swigCMemOwnBase = false;
            libooklasuitePINVOKE.delete_ConnectionStrategyConfig(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    public ConnectionStrategyConfig.Type type {
      set {
        libooklasuitePINVOKE.ConnectionStrategyConfig_type_set(swigCPtr, (int)value);
        if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
      } 
      get {
        // The native int is cast straight back. A value outside 0 to 3 therefore becomes an
        // unnamed Type value rather than an error.
        int ret = libooklasuitePINVOKE.ConnectionStrategyConfig_type_get(swigCPtr);
        if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
        return (ConnectionStrategyConfig.Type)ret;
      } 
    }

    /// <summary>
    /// The chosen type is passed as its int, and the new native config is owned by this wrapper.
    /// </summary>
    public ConnectionStrategyConfig(ConnectionStrategyConfig.Type type) : this(libooklasuitePINVOKE.new_ConnectionStrategyConfig((int)type), true) {
    }

    public static string scopeToStr(ConnectionStrategyConfig.Scope scope) {
      return libooklasuitePINVOKE.ConnectionStrategyConfig_scopeToStr((int)scope);
    }

    public static SWIGTYPE_p_boost__optionalT_Ralretix__Config__ConnectionStrategy__Scope_t scopeFromStr(string str) {
      // The native optional comes back in an owned wrapper rather than as a Scope, and it is
      // deleted when that wrapper is disposed.
      SWIGTYPE_p_boost__optionalT_Ralretix__Config__ConnectionStrategy__Scope_t ret = new SWIGTYPE_p_boost__optionalT_Ralretix__Config__ConnectionStrategy__Scope_t(libooklasuitePINVOKE.ConnectionStrategyConfig_scopeFromStr(str), true);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public enum Scope {
      ScopeInitial = 0,
      ScopeScaled = 1,
      ScopeReconnect = 2
    }

    public enum Type {
      TypeLookup = 0,
      TypeSingleServer = 1,
      TypeRoundRobin = 2,
      TypeSameServer = 3
    }
  }
}
