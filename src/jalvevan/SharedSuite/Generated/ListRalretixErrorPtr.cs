/*
 * Exposes a native linked list of Error elements to C# as an enumerable collection shaped like
 * LinkedList<T>. The outer class holds a handle to the native list and forwards each operation
 * through private helpers that call the native layer with raw iterator pointers. A node pairs one
 * such iterator with its owning list, and the enumerator walks nodes through Next. A node built
 * from a value alone stays detached (inlist false) until an Add overload inserts its value and
 * stores the iterator it gets back.
 */
namespace Jalvevan.SharedSuite.Generated {
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

public class ListRalretixErrorPtr : IDisposable, global::System.Collections.Generic.IEnumerable<Error> {
  /// <summary>
  /// Handle to the native list. HandleRef keeps this wrapper reachable for the duration of each
  /// native call, and the handle is reset to zero once disposed.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose or the finalizer deletes the native list. It is cleared before deleting, so
  /// a second Dispose cannot delete twice.
  /// </summary>
  protected bool swigCMemOwn;

  internal ListRalretixErrorPtr(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null list is passed to native code as a zero handle.
  /// </summary>
  internal static HandleRef getCPtr(ListRalretixErrorPtr obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ListRalretixErrorPtr() {
    Dispose(false);
  }

  public void Dispose() {
    Dispose(true);
    GC.SuppressFinalize(this);
  }

  protected virtual void Dispose(bool disposing) {
    // Locking on the wrapper serializes a finalizer call with an explicit Dispose. The zero-handle
    // check makes every later call do nothing.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          libooklasuitePINVOKE.delete_ListRalretixErrorPtr(swigCPtr);
        }
        // The handle is cleared even when not owned, so this wrapper stops referring to the native
        // list after disposal.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Chains to the parameterless constructor, which creates an owned empty native list, then
  /// appends elements in enumeration order. Every element must be an Error, or the foreach cast
  /// throws InvalidCastException.
  /// </summary>
  public ListRalretixErrorPtr(System.Collections.IEnumerable c) : this() {
    if (c == null) throw new ArgumentNullException("c");
    foreach (Error val in c) {
    AddLast(val);
    }
  }

  public bool IsReadOnly {
    get { return false; }
  }

  public int Count {
    get {
      // Asks the native size on every read, so loops that test Count cross into native code each
      // time.
      return (int)size();
    }
  }


  public ListRalretixErrorPtrNode First {
    get {
      // An empty list has no iterator to wrap, so it yields null.
      if (Count == 0) return null;
      return new ListRalretixErrorPtrNode(getFirstIter(), this);
    }
  }

  public ListRalretixErrorPtrNode Last {
    get {
      if (Count == 0) return null;
      return new ListRalretixErrorPtrNode(getLastIter(), this);
    }
  }

  public ListRalretixErrorPtrNode AddFirst(Error value) {
    push_front(value);
    // After the push, the front iterator is the element just added.
    return new ListRalretixErrorPtrNode(getFirstIter(), this);
  }

  public void AddFirst(ListRalretixErrorPtrNode newNode) {
    ValidateNewNode(newNode);
    // A node already in a list is rejected, so one node object never tracks two elements. Its
    // stored value is pushed, and the node is then rebound to the new native iterator.
    if (!newNode.inlist) {
      push_front(newNode.csharpvalue);
      newNode.iter = getFirstIter();
      newNode.inlist = true;
    }
    else
      throw new InvalidOperationException("The " + newNode.GetType().Name +
          " node already belongs to a " + this.GetType().Name);
  }

  public ListRalretixErrorPtrNode AddLast(Error value) {
    push_back(value);
    return new ListRalretixErrorPtrNode(getLastIter(), this);
  }

  public void AddLast(ListRalretixErrorPtrNode newNode) {
    ValidateNewNode(newNode);
    if (!newNode.inlist) {
      push_back(newNode.csharpvalue);
      newNode.iter = getLastIter();
      newNode.inlist = true;
    }
    else
      throw new InvalidOperationException("The " + newNode.GetType().Name +
          " node already belongs to a " + this.GetType().Name);
  }

  public ListRalretixErrorPtrNode AddBefore(ListRalretixErrorPtrNode node, Error value) {
    // insertNode places the value before the element at node.iter and returns the iterator of the
    // inserted element, which becomes the new node.
    return new ListRalretixErrorPtrNode(insertNode(node.iter, value), this);
  }

  public void AddBefore(ListRalretixErrorPtrNode node, ListRalretixErrorPtrNode newNode) {
    ValidateNode(node);
    ValidateNewNode(newNode);
    if (!newNode.inlist) {
      newNode.iter = insertNode(node.iter, newNode.csharpvalue);
      newNode.inlist = true;
    }
    else
      throw new InvalidOperationException("The " + newNode.GetType().Name +
          " node already belongs to a " + this.GetType().Name);
  }

  public ListRalretixErrorPtrNode AddAfter(ListRalretixErrorPtrNode node, Error value) {
    // After the last element there is no following iterator to insert before, so the value is
    // appended. Otherwise it goes before the next node: after A in [A, B], the value is inserted
    // before B, giving [A, new, B].
    if (node == Last)
      return AddLast(value);
    node = node.Next;
    return new ListRalretixErrorPtrNode(insertNode(node.iter, value), this);
  }

  public void AddAfter(ListRalretixErrorPtrNode node, ListRalretixErrorPtrNode newNode) {
    ValidateNode(node);
    ValidateNewNode(newNode);
    if (!newNode.inlist) {
      if (node == Last) {
        AddLast(newNode);
        return;
      }
      node = node.Next;
      newNode.iter = insertNode(node.iter, newNode.csharpvalue);
      newNode.inlist = true;
    }
    else
      throw new InvalidOperationException("The " + newNode.GetType().Name +
          " node already belongs to a " + this.GetType().Name);
  }

  public void Add(Error value) {
    AddLast(value);
  }

  public void Remove(ListRalretixErrorPtrNode node) {
    // Validation makes sure the node belongs to this list before its iterator is handed to the
    // native erase.
    ValidateNode(node);
    eraseIter(node.iter);
  }

  /// <summary>
  /// Walks from First through Next and writes each value at consecutive indexes starting at index.
  /// </summary>
  public void CopyTo(Error[] array, int index) {
    if (array == null)
      throw new ArgumentNullException("array");
    if (index < 0 || index > array.Length)
      throw new ArgumentOutOfRangeException("index", "Value is less than zero");
    if (array.Rank > 1)
      throw new ArgumentException("Multi dimensional array.", "array");

    ListRalretixErrorPtrNode node = First;
    if (node != null) {
      do {
      array[index++] = node.Value;
      node = node.Next;
      } while(node != null);
    }
  }

  /// <summary>
  /// A node is valid only if it is attached and belongs to this very list object, compared by
  /// reference.
  /// </summary>
  internal void ValidateNode(ListRalretixErrorPtrNode node) {
    if (node == null)
      throw new ArgumentNullException("node");
    if (!node.inlist || (!object.ReferenceEquals(node.list, this)))
      throw new InvalidOperationException("node");
  }

  /// <summary>
  /// New nodes need only be non-null. Each caller checks their inlist flag itself.
  /// </summary>
  internal void ValidateNewNode(ListRalretixErrorPtrNode node) {
    if (node == null)
      throw new ArgumentNullException("node");
  }


  global::System.Collections.Generic.IEnumerator<Error> global::System.Collections.Generic.IEnumerable<Error>.GetEnumerator() {
    return new ListRalretixErrorPtrEnumerator(this);
  }

  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return new ListRalretixErrorPtrEnumerator(this);
  }

  /// <summary>
  /// Returns the concrete enumerator type. Both interface versions return the same kind of object.
  /// </summary>
  public ListRalretixErrorPtrEnumerator GetEnumerator() {
    return new ListRalretixErrorPtrEnumerator(this);
  }

  /// <summary>
  /// Takes the First node and the Count when created. MoveNext reads the current node's value and
  /// then advances, so Current holds the value just passed over.
  /// </summary>
  public sealed class ListRalretixErrorPtrEnumerator : global::System.Collections.IEnumerator
  , global::System.Collections.Generic.IEnumerator<Error>
  {
    private ListRalretixErrorPtr collectionRef;
    private ListRalretixErrorPtrNode currentNode;
    /// <summary>
    /// Set to -1 by Reset and Dispose, increased on each successful MoveNext, and set to Count + 1
    /// when MoveNext runs out.
    /// </summary>
    private int currentIndex;
    private object currentObject;
    private int currentSize;

    public ListRalretixErrorPtrEnumerator(ListRalretixErrorPtr collection) {
      collectionRef = collection;
      currentNode = collection.First;
      currentIndex = 0;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    public Error Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        // At the end the index is Count + 1, which is above currentSize if the count is unchanged.
        // For example, two elements end at index 3, and 3 > 2.
        if (currentIndex > currentSize)
          throw new InvalidOperationException("Enumeration finished.");
        if (currentObject == null)
          throw new InvalidOperationException("Collection modified.");
        return (Error)currentObject;
      }
    }

    object global::System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      // No node is left, so the index moves past the recorded size and Current then reports that
      // enumeration has finished.
      if (currentNode == null) {
        currentIndex = collectionRef.Count + 1;
        return false;
      }

      ++currentIndex;
      // The value is read before advancing, so the node for the next call is fetched now.
      currentObject = currentNode.Value;
      currentNode = currentNode.Next;
      return true;
    }

    public void Reset() {
      currentIndex = -1;
      currentObject = null;
      currentNode = collectionRef.First;
      // Rewinds to First, but throws if the native count differs from the count recorded at
      // creation.
      if (collectionRef.Count != currentSize) {
        throw new InvalidOperationException("Collection modified.");
      }
    }

    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }
  }


  /// <summary>
  /// Either detached, holding only csharpvalue, or attached, holding the list and a native
  /// iterator. Attached nodes read and write their value through the list, not through csharpvalue.
  /// </summary>
  public sealed class ListRalretixErrorPtrNode {
    internal ListRalretixErrorPtr list;
    internal IntPtr iter;
    internal Error csharpvalue;
    internal bool inlist;

    public ListRalretixErrorPtrNode(Error value) {
      this.csharpvalue = value;
      this.inlist = false;
    }

    internal ListRalretixErrorPtrNode(IntPtr iter, ListRalretixErrorPtr list) {
      this.list = list;
      this.iter = iter;
      this.inlist = true;
    }

    public ListRalretixErrorPtr List { get { return list; } }

    public ListRalretixErrorPtrNode Next {
      get {
        // A zero iterator past the end maps to null. The native call is made twice: once to test
        // and once to wrap.
        if (list.getNextIter(iter) == IntPtr.Zero)
          return null;
        return new ListRalretixErrorPtrNode(list.getNextIter(iter), list);
      }
    }

    public ListRalretixErrorPtrNode Previous {
      get {
        if (list.getPrevIter(iter) == IntPtr.Zero)
          return null;
        return new ListRalretixErrorPtrNode(list.getPrevIter(iter), list);
      }
    }

    /// <summary>
    /// Reads and writes go straight to the native element at iter. Each read builds a new Error
    /// wrapper that does not own the element, which stays with the list.
    /// </summary>
    public Error Value {
      get {
        return list.getItem(iter);
      }

      set {
        list.setItem(iter, value);
      }
    }

    /// <summary>
    /// Two nulls are equal and a single null is unequal. Otherwise Equals decides, so separately
    /// created nodes for the same position compare equal.
    /// </summary>
    public static bool operator ==(ListRalretixErrorPtrNode node1, ListRalretixErrorPtrNode node2) {
      if (object.ReferenceEquals(node1, null) && object.ReferenceEquals(node2, null))
        return true;
      if (object.ReferenceEquals(node1, null) || object.ReferenceEquals(node2, null))
        return false;
      return node1.Equals(node2);
    }

    public static bool operator !=(ListRalretixErrorPtrNode node1, ListRalretixErrorPtrNode node2) {
      if (object.ReferenceEquals(node1, null) && object.ReferenceEquals(node2, null))
        return false;
      if (object.ReferenceEquals(node1, null) || object.ReferenceEquals(node2, null))
        return true;
      return !node1.Equals(node2);
    }

    public bool Equals(ListRalretixErrorPtrNode node) {
      if (object.ReferenceEquals(node, null))
        return false;
      // Detached nodes have no iterator, so they equal only themselves. Attached nodes compare
      // iterators through the native list.
      if (!node.inlist || !this.inlist)
        return object.ReferenceEquals(this, node);

      return list.equals(iter, node.iter);
    }

    public override bool Equals(object node) {
      return Equals((ListRalretixErrorPtrNode)node);
    }

    public override int GetHashCode() {
      int hash = 13;

      // Mixes list identity, value and neighbour iterators, multiplying by 7 from a seed of 13.
      // For example, a detached node whose value hash is h gives 13*7 + h = 91 + h.
      if (inlist) {
        hash = (hash * 7) + list.GetHashCode();
        hash = (hash * 7) + Value.GetHashCode();
        hash = (hash * 7) + list.getNextIter(iter).GetHashCode();
        hash = (hash * 7) + list.getPrevIter(iter).GetHashCode();
      }
      else
        hash = (hash * 7) + csharpvalue.GetHashCode();
      return hash;
    }

    public void Dispose() {
      // Asks the owning list to release the native iterator this node holds.
      list.deleteIter(iter);
    }
  }


  /// <summary>
  /// Creates an empty native list that this wrapper owns and deletes on dispose.
  /// </summary>
  public ListRalretixErrorPtr() : this(libooklasuitePINVOKE.new_ListRalretixErrorPtr(), true) {
  }

  private void push_front(Error x) {
    // Any pending native exception is rethrown right after the call, so failures surface here.
    libooklasuitePINVOKE.ListRalretixErrorPtr_push_front(swigCPtr, Error.getCPtr(x));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  private void push_back(Error x) {
    libooklasuitePINVOKE.ListRalretixErrorPtr_push_back(swigCPtr, Error.getCPtr(x));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  public void RemoveFirst() {
    libooklasuitePINVOKE.ListRalretixErrorPtr_RemoveFirst(swigCPtr);
  }

  public void RemoveLast() {
    libooklasuitePINVOKE.ListRalretixErrorPtr_RemoveLast(swigCPtr);
  }

  private uint size() {
    return libooklasuitePINVOKE.ListRalretixErrorPtr_size(swigCPtr);
  }

  public void Clear() {
    libooklasuitePINVOKE.ListRalretixErrorPtr_Clear(swigCPtr);
  }

  private Error getItem(IntPtr iter) {
    IntPtr cPtr = libooklasuitePINVOKE.ListRalretixErrorPtr_getItem(swigCPtr, iter);
    // A zero element pointer maps to null. Otherwise the wrapper is non-owning, so disposing it
    // leaves the list element in place.
    return (cPtr == IntPtr.Zero) ? null : new Error(cPtr, false);
  }

  private void setItem(IntPtr iter, Error val) {
    libooklasuitePINVOKE.ListRalretixErrorPtr_setItem(swigCPtr, iter, Error.getCPtr(val));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
  }

  private IntPtr getFirstIter() {
    IntPtr ret = libooklasuitePINVOKE.ListRalretixErrorPtr_getFirstIter(swigCPtr);
    return ret;
  }

  private IntPtr getLastIter() {
    IntPtr ret = libooklasuitePINVOKE.ListRalretixErrorPtr_getLastIter(swigCPtr);
    return ret;
  }

  private IntPtr getNextIter(IntPtr iter) {
    IntPtr ret = libooklasuitePINVOKE.ListRalretixErrorPtr_getNextIter(swigCPtr, iter);
    return ret;
  }

  private IntPtr getPrevIter(IntPtr iter) {
    IntPtr ret = libooklasuitePINVOKE.ListRalretixErrorPtr_getPrevIter(swigCPtr, iter);
    return ret;
  }

  /// <summary>
  /// Returns the iterator of the inserted element, which AddBefore and AddAfter use to bind nodes.
  /// </summary>
  public IntPtr insertNode(IntPtr iter, Error value) {
    IntPtr ret = libooklasuitePINVOKE.ListRalretixErrorPtr_insertNode(swigCPtr, iter, Error.getCPtr(value));
    if (libooklasuitePINVOKE.SWIGPendingException.Pending) throw libooklasuitePINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public void eraseIter(IntPtr iter) {
    libooklasuitePINVOKE.ListRalretixErrorPtr_eraseIter(swigCPtr, iter);
  }

  private void deleteIter(IntPtr iter) {
    libooklasuitePINVOKE.ListRalretixErrorPtr_deleteIter(swigCPtr, iter);
  }

  /// <summary>
  /// Node equality for attached nodes rests on this native iterator comparison.
  /// </summary>
  public bool equals(IntPtr iter1, IntPtr iter2) {
    bool ret = libooklasuitePINVOKE.ListRalretixErrorPtr_equals(swigCPtr, iter1, iter2);
    return ret;
  }

}

}
