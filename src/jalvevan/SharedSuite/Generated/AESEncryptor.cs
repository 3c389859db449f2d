/*
 * Wraps a native AES encryptor behind the IEncryptor base so managed code can encrypt and decrypt
 * through native calls. Each instance keeps two native handles: the base holds the upcast pointer,
 * always marked as owned, and this class holds the derived pointer with the ownership flag it was
 * given. encrypt and decrypt pass each argument as a raw pointer or value, then rethrow any
 * exception the native call left pending.
 */
namespace Jalvevan.SharedSuite.Generated {

using System;
using System.Runtime.InteropServices;

public class AESEncryptor : IEncryptor {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;

  /// <summary>
  /// The upcast runs before the body, so the base wrapper exists first, and its ownership is true
  /// whatever cMemoryOwn is.
  /// </summary>
  internal AESEncryptor(IntPtr cPtr, bool cMemoryOwn) : base(libooklasuitePINVOKE.AESEncryptor_SWIGSmartPtrUpcast(cPtr), true) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(AESEncryptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  /// <summary>
  /// Deletes the derived object only when owned, clearing the flag first so a repeat call skips the
  /// delete, then lets the base release its handle inside the same lock.
  /// </summary>
  protected override void Dispose(bool disposing) {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          libooklasuitePINVOKE.delete_AESEncryptor(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      base.Dispose(disposing);
    }
  }

  public override SWIGTYPE_p_boost__shared_ptrT_unsigned_char_aA_t encrypt(SWIGTYPE_p_void data, SWIGTYPE_p_size_t length, VectorUint8 iv, VectorUint8 key) {
    // The result wrapper is created as owning, so disposing it frees the native buffer.
    SWIGTYPE_p_boost__shared_ptrT_unsigned_char_aA_t ret = new SWIGTYPE_p_boost__shared_ptrT_unsigned_char_aA_t(libooklasuitePINVOKE.AESEncryptor_encrypt(swigCPtr, SWIGTYPE_p_void.getCPtr(data), SWIGTYPE_p_size_t.getCPtr(length), VectorUint8.getCPtr(iv), VectorUint8.getCPtr(key)), true);
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public override string decrypt(SWIGTYPE_p_void data, uint length, VectorUint8 iv, VectorUint8 key) {
    string ret = libooklasuitePINVOKE.AESEncryptor_decrypt(swigCPtr, SWIGTYPE_p_void.getCPtr(data), length, VectorUint8.getCPtr(iv), VectorUint8.getCPtr(key));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public AESEncryptor() : this(libooklasuitePINVOKE.new_AESEncryptor(), true) {
  }

}

}
