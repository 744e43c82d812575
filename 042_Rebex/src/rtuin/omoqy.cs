/*
 * Wraps a List<T> as an ICollection<T> that refuses null items. It also carries an
 * EwsPageViewResult created with it and exposed through vopes. rfiee returns the inner list
 * itself, typed as object, not a copy.
 */
namespace rtuin {
  using System;
  using System.Collections;
  using System.Collections.Generic;
  using System.Xml.Serialization;
  using Rebex.Net;

  internal class omoqy<T> : ICollection<T>, IEnumerable {
    private readonly List<T> items;
    private readonly EwsPageViewResult pageViewResult;

    public EwsPageViewResult vopes { get { return this.pageViewResult; } }

    public object rfiee { get { return this.items; } }

    /// <summary>
    /// The indexer is read-only and checks the bounds itself before reading the list.
    /// </summary>
    public T this[int index] {
      get {
        if (index >= this.Count || index < 0) {
          throw new ArgumentOutOfRangeException("index");
        }

        return this.items[index];
      }
    }

    public omoqy() {
      this.items = new List<T>();
      this.pageViewResult = new EwsPageViewResult();
    }

    public void Add(T item) {
      if (item == null) {
        throw new ArgumentNullException("item");
      }

      this.items.Add(item);
    }

    /// <summary>
    /// Adds items one at a time through Add, so a null element throws midway and leaves the earlier
    /// elements added.
    /// </summary>
    public void ptdew(IEnumerable<T> collection) {
      if (collection == null) {
        throw new ArgumentNullException("collection");
      }

      foreach (T item in collection) {
        this.Add(item);
      }
    }

    public void Clear() {
      this.items.Clear();
    }

    /// <summary>
    /// Contains and Remove throw on null instead of returning false, following the same rule as
    /// Add.
    /// </summary>
    public bool Contains(T item) {
      if (item == null) {
        throw new ArgumentNullException("item");
      }

      return this.items.Contains(item);
    }

    /// <summary>
    /// Passes straight through to List&lt;T&gt;.CopyTo, so that method's checks on the array and
    /// index apply.
    /// </summary>
    public void CopyTo(T[] array, int arrayIndex) {
      this.items.CopyTo(array, arrayIndex);
    }

    public int Count {
      get { return this.items.Count; }
    }

    /// <summary>
    /// Reports the collection as writable, since Add, Remove and Clear all change the list.
    /// </summary>
    public bool IsReadOnly {
      get { return false; }
    }

    public bool Remove(T item) {
      if (item == null) {
        throw new ArgumentNullException("item");
      }

      return this.items.Remove(item);
    }

    public IEnumerator<T> GetEnumerator() {
      return this.items.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator() {
      return this.items.GetEnumerator();
    }
  }
}
