/*
 * Exposes native encrypt and decrypt calls over raw data, using a byte-vector IV and key. The
 * class has only an internal constructor, so its wrappers are built from native pointers obtained
 * inside this assembly.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class IEncryptor : IDisposable {
  private HandleRef swigCPtr;
  private bool swigCMemOwnBase;

  internal IEncryptor(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwnBase = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IEncryptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IEncryptor() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    System.GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnBase) {
          swigCMemOwnBase = false;
          libooklasuitePINVOKE.delete_IEncryptor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// data and length are opaque pointer wrappers. The result is an owned wrapper of an opaque
  /// shared-pointer type, and any exception recorded by native code is rethrown before it is
  /// returned.
  /// </summary>
  public virtual SWIGTYPE_p_boost__shared_ptrT_unsigned_char_aA_t encrypt(SWIGTYPE_p_void data, SWIGTYPE_p_size_t length, VectorUint8 iv, VectorUint8 key) {
    SWIGTYPE_p_boost__shared_ptrT_unsigned_char_aA_t ret = new SWIGTYPE_p_boost__shared_ptrT_unsigned_char_aA_t(libooklasuitePINVOKE.IEncryptor_encrypt(swigCPtr, SWIGTYPE_p_void.getCPtr(data), SWIGTYPE_p_size_t.getCPtr(length), VectorUint8.getCPtr(iv), VectorUint8.getCPtr(key)), true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Unlike encrypt, length here is a plain uint, and the plaintext comes back as a marshalled
  /// string.
  /// </summary>
  public virtual string decrypt(SWIGTYPE_p_void data, uint length, VectorUint8 iv, VectorUint8 key) {
    string ret = libooklasuitePINVOKE.IEncryptor_decrypt(swigCPtr, SWIGTYPE_p_void.getCPtr(data), length, VectorUint8.getCPtr(iv), VectorUint8.getCPtr(key));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
