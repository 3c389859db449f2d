/*
 * Exposes a native map from Scope to ConnectionStrategyConfig as a .NET IDictionary. Lookups,
 * inserts, removals, size and key tests go straight to native calls, with Scope keys passed as
 * ints. The key list is built by walking a native iterator. Values, CopyTo and the nested
 * enumerator start from that list and fetch each value by key, so every value read makes a fresh
 * non-owning wrapper. The enumerator takes a snapshot of the keys and the count when it is
 * created, and stops moving once the count changes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Jalvevan.SharedSuite.Generated {
  public class ConnectionStrategyMap : IDisposable, IDictionary<ConnectionStrategyConfig.Scope, ConnectionStrategyConfig> {
    private HandleRef swigCPtr;
    /// <summary>
    /// True only when this wrapper must delete the native map. Maps built by the public
    /// constructors own theirs.
    /// </summary>
    protected bool swigCMemOwn;

    internal ConnectionStrategyMap(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(ConnectionStrategyMap obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~ConnectionStrategyMap() {
      Dispose(false);
    }

    public void Dispose() {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing) {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            libooklasuitePINVOKE.delete_ConnectionStrategyMap(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
      }
    }

    public ConnectionStrategyConfig this[ConnectionStrategyConfig.Scope key] {
      get {
		  // Reads go through getitem, which returns null for a zero pointer and rethrows any
		  // pending native exception.
		  return getitem(key);
	  }
      set {
		  setitem(key,value);
	  }
    }

    public bool TryGetValue(ConnectionStrategyConfig.Scope key, out ConnectionStrategyConfig value) {
      // The key is checked first, so a missing key yields false and a null value without reaching
      // the indexer.
      if (this.ContainsKey(key)) {
        value = this[key];
        return true;
      }
      value = null;
      return false;
    }

    public int Count {
      get { return (int)size(); }
    }

    public bool IsReadOnly {
      get { return false; }
    }

    public ICollection<ConnectionStrategyConfig.Scope> Keys {
      get {
        ICollection<ConnectionStrategyConfig.Scope> keys = new List<ConnectionStrategyConfig.Scope>();
        int count = Count;
        // An empty map skips creating a native iterator.
        if (count > 0) {
          IntPtr iter = this.create_iterator_begin();
          // The loop calls get_next_key Count times, then releases the iterator. With two entries,
          // two calls read both keys before destroy_iterator runs.
          for (int i = 0; i < count; i++) {
            keys.Add(this.get_next_key(iter));
          }
          this.destroy_iterator(iter);
        }
        return keys;
      }
    }

    public ICollection<ConnectionStrategyConfig> Values {
      get {
        ICollection<ConnectionStrategyConfig> vals = new List<ConnectionStrategyConfig>();
        // Enumerating the map reads each value again by key through the indexer.
        foreach (KeyValuePair<ConnectionStrategyConfig.Scope, ConnectionStrategyConfig> pair in this) {
          vals.Add(pair.Value);
        }
        return vals;
      }
    }

    public void Add(KeyValuePair<ConnectionStrategyConfig.Scope, ConnectionStrategyConfig> item) {
      Add(item.Key, item.Value);
    }

    public bool Remove(KeyValuePair<ConnectionStrategyConfig.Scope, ConnectionStrategyConfig> item) {
      // The key is removed only after Contains accepts the pair. Short-circuiting keeps
      // Remove(item.Key) from running when it does not.
      if (Contains(item) && Remove(item.Key)) {
        return true;
      }
      else {
        return false;
      }
    }

    public bool Contains(KeyValuePair<ConnectionStrategyConfig.Scope, ConnectionStrategyConfig> item) {
      // The value is read through the indexer and compared with ==. This class defines no ==
      // operator, so that is a reference comparison.
      if (this[item.Key] == item.Value) {
        return true;
      }
      else {
        return false;
      }
    }

    public void CopyTo(KeyValuePair<ConnectionStrategyConfig.Scope, ConnectionStrategyConfig>[] array) {
      CopyTo(array, 0);
    }

    /// <summary>
    /// Every check runs before any write, so a failed check leaves the array untouched. For
    /// example, a map with a Count of 3 fails for a 4-element array at index 2, because 2+3 &gt; 4.
    /// </summary>
    public void CopyTo(KeyValuePair<ConnectionStrategyConfig.Scope, ConnectionStrategyConfig>[] array, int arrayIndex) {
      if (array == null) {
        throw new ArgumentNullException("array");
      }
      if (arrayIndex < 0) {
        throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
      }
      if (array.Rank > 1) {
        throw new ArgumentException("Multi dimensional array.", "array");
      }
      if (arrayIndex+this.Count > array.Length) {
        throw new ArgumentException("Number of elements to copy is too large.");
      }

      // The keys are copied first. Each value is then fetched by key and written at arrayIndex+i.
      IList<ConnectionStrategyConfig.Scope> keyList = new List<ConnectionStrategyConfig.Scope>(this.Keys);
      for (int i = 0; i < keyList.Count; i++) {
        ConnectionStrategyConfig.Scope currentKey = keyList[i];
        array.SetValue(new KeyValuePair<ConnectionStrategyConfig.Scope, ConnectionStrategyConfig>(currentKey, this[currentKey]), arrayIndex+i);
      }
    }

    System.Collections.Generic.IEnumerator<System.Collections.Generic.KeyValuePair<ConnectionStrategyConfig.Scope, ConnectionStrategyConfig>> System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<ConnectionStrategyConfig.Scope, ConnectionStrategyConfig>>.GetEnumerator() {
      return new ConnectionStrategyMapEnumerator(this);
    }

    IEnumerator IEnumerable.GetEnumerator() {
      return new ConnectionStrategyMapEnumerator(this);
    }

    /// <summary>
    /// All three GetEnumerator forms build the same enumerator. This public one returns the
    /// concrete type, so foreach on a ConnectionStrategyMap uses it without going through the
    /// interface.
    /// </summary>
    public ConnectionStrategyMapEnumerator GetEnumerator() {
      return new ConnectionStrategyMapEnumerator(this);
    }

    // Type-safe enumerator
    /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
    /// whenever the collection is modified. This has been done for changes in the size of the
    /// collection but not when one of the elements of the collection is modified as it is a bit
    /// tricky to detect unmanaged code that modifies the collection under our feet.
    public sealed class ConnectionStrategyMapEnumerator : System.Collections.IEnumerator, System.Collections.Generic.IEnumerator<System.Collections.Generic.KeyValuePair<ConnectionStrategyConfig.Scope, ConnectionStrategyConfig>> {
      private ConnectionStrategyMap collectionRef;
      /// <summary>
      /// Key snapshot taken at construction. Positions index into this list, not into the native
      /// map.
      /// </summary>
      private IList<ConnectionStrategyConfig.Scope> keyCollection;
      /// <summary>
      /// -1 before the first MoveNext and after Reset or Dispose.
      /// </summary>
      private int currentIndex;
      /// <summary>
      /// Holds the current pair boxed, or null when there is no valid current element.
      /// </summary>
      private object currentObject;
      /// <summary>
      /// Count at construction. MoveNext and Reset compare against it to detect added or removed
      /// entries.
      /// </summary>
      private int currentSize;

      public ConnectionStrategyMapEnumerator(ConnectionStrategyMap collection) {
        collectionRef = collection;
        keyCollection = new List<ConnectionStrategyConfig.Scope>(collection.Keys);
        currentIndex = -1;
        currentObject = null;
        currentSize = collectionRef.Count;
      }

      // Type-safe iterator Current
      public KeyValuePair<ConnectionStrategyConfig.Scope, ConnectionStrategyConfig> Current {
        get {
          // Checks run in order: not started, then past the end, then no current pair.
          if (currentIndex == -1)
            throw new InvalidOperationException("Enumeration not started.");
          if (currentIndex > currentSize - 1)
            throw new InvalidOperationException("Enumeration finished.");
          if (currentObject == null)
            throw new InvalidOperationException("Collection modified.");
          return (KeyValuePair<ConnectionStrategyConfig.Scope, ConnectionStrategyConfig>)currentObject;
        }
      }

      // Type-unsafe IEnumerator.Current
      object IEnumerator.Current {
        get {
          return Current;
        }
      }

      public bool MoveNext() {
        int size = collectionRef.Count;
        // Moves only while the next index lies inside the map and the count is unchanged. With two
        // entries, currentIndex is 1 after two moves. The third call fails 2 < 2, clears
        // currentObject and returns false. If an entry was added, a size of 3 differs from 2, so
        // it also returns false.
        bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
        if (moveOkay) {
          currentIndex++;
          ConnectionStrategyConfig.Scope key = keyCollection[currentIndex];
          // The value is read now, through the indexer, not when the key list was taken.
          currentObject = new KeyValuePair<ConnectionStrategyConfig.Scope, ConnectionStrategyConfig>(key, collectionRef[key]);
        } else {
          currentObject = null;
        }
        return moveOkay;
      }

      public void Reset() {
        // Position is cleared before the count check, so even when Reset throws the enumerator is
        // back before the first element.
        currentIndex = -1;
        currentObject = null;
        if (collectionRef.Count != currentSize) {
          throw new System.InvalidOperationException("Collection modified.");
        }
      }

      public void Dispose() {
        // Only the position is cleared; the map itself is not disposed.
        currentIndex = -1;
        currentObject = null;
      }
    }

    /// <summary>
    /// Creates an empty native map and owns it.
    /// </summary>
    public ConnectionStrategyMap() : this(libooklasuitePINVOKE.new_ConnectionStrategyMap__SWIG_0(), true) {
    }

    /// <summary>
    /// Builds a new owned native map from other, with a null other passed as a zero pointer. Any
    /// pending native error is rethrown here.
    /// </summary>
    public ConnectionStrategyMap(ConnectionStrategyMap other) : this(libooklasuitePINVOKE.new_ConnectionStrategyMap__SWIG_1(ConnectionStrategyMap.getCPtr(other)), true) {
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    }

    private uint size() {
      return libooklasuitePINVOKE.ConnectionStrategyMap_size(swigCPtr);
    }

    public bool empty() {
      return libooklasuitePINVOKE.ConnectionStrategyMap_empty(swigCPtr);
    }

    public void Clear() {
      libooklasuitePINVOKE.ConnectionStrategyMap_Clear(swigCPtr);
    }

    private ConnectionStrategyConfig getitem(ConnectionStrategyConfig.Scope key) {
      IntPtr cPtr = libooklasuitePINVOKE.ConnectionStrategyMap_getitem(swigCPtr, (int)key);
      // Every read wraps the pointer in a new wrapper, so two reads of the same key give distinct
      // objects. The value stays with the map, so the wrapper does not own it.
      ConnectionStrategyConfig ret = (cPtr == IntPtr.Zero) ? null : new ConnectionStrategyConfig(cPtr, false);
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    private void setitem(ConnectionStrategyConfig.Scope key, ConnectionStrategyConfig x) {
      // The value's pointer is passed, so a null value reaches native code as a zero pointer.
      libooklasuitePINVOKE.ConnectionStrategyMap_setitem(swigCPtr, (int)key, ConnectionStrategyConfig.getCPtr(x));
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    }

    public bool ContainsKey(ConnectionStrategyConfig.Scope key) {
      return libooklasuitePINVOKE.ConnectionStrategyMap_ContainsKey(swigCPtr, (int)key);
    }

    public void Add(ConnectionStrategyConfig.Scope key, ConnectionStrategyConfig value) {
      libooklasuitePINVOKE.ConnectionStrategyMap_Add(swigCPtr, (int)key, ConnectionStrategyConfig.getCPtr(value));
      if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    }

    public bool Remove(ConnectionStrategyConfig.Scope key) {
      return libooklasuitePINVOKE.ConnectionStrategyMap_Remove(swigCPtr, (int)key);;
    }

    private IntPtr create_iterator_begin() {
      // Each iterator created here has to be released with destroy_iterator, as Keys does.
      return libooklasuitePINVOKE.ConnectionStrategyMap_create_iterator_begin(swigCPtr);
    }

    private ConnectionStrategyConfig.Scope get_next_key(IntPtr swigiterator) {
      // Reads the key at the iterator and casts the native int back to Scope. Keys relies on each
      // call moving the iterator on.
      return (ConnectionStrategyConfig.Scope)libooklasuitePINVOKE.ConnectionStrategyMap_get_next_key(swigCPtr, swigiterator);;
    }

    private void destroy_iterator(IntPtr swigiterator) {
      libooklasuitePINVOKE.ConnectionStrategyMap_destroy_iterator(swigCPtr, swigiterator);
    }

  }

}
