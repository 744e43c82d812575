/*
 * Wraps a List<T0> so that every member that touches it takes the same private lock. Single adds,
 * removes, lookups and head removals therefore never interleave. Enumeration runs over a copy, so
 * a foreach never sees later changes and never holds the lock. Sequences of calls, such as reading
 * yjvqg and then indexing, are not atomic as a whole.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace idwzl {
internal class adjwe<T0> : IEnumerable<T0>, IEnumerable {
    private readonly List<T0> items;
    /// <summary>
    /// This is a private lock object that is never handed out, so only members of this class can
    /// lock on it.
    /// </summary>
    private readonly object syncRoot;

    public adjwe() {
        this.items = new List<T0>();
        this.syncRoot = new object();
    }

    public void pjqel(T0 item) {
        lock (this.syncRoot) {
            this.items.Add(item);
        }
    }

    public void haaai(IEnumerable<T0> collection) {
        lock (this.syncRoot) {
            this.items.AddRange(collection);
        }
    }

    public bool augwb(T0 item) {
        lock (this.syncRoot) {
            return this.items.Remove(item);
        }
    }

    public bool xfbxr(T0 item) {
        lock (this.syncRoot) {
            return this.items.Contains(item);
        }
    }

    /// <summary>
    /// Copies under the lock, so the caller gets an independent list it may change freely.
    /// </summary>
    public List<T0> aqhzj() {
        lock (this.syncRoot) {
            List<T0> list = new List<T0>(items);
            return list;
        }
    }

    public int yjvqg {
        get {
            lock (this.syncRoot) {
                return this.items.Count;
            }
        }
    }

    /// <summary>
    /// Reads and removes the first item in a single locked step, so two concurrent callers never
    /// get the same item. On an empty list it returns gfueo.mfrbu&lt;T0&gt;() instead of indexing
    /// items[0].
    /// </summary>
    public kfstl<T0> erebp() {
        lock (this.syncRoot) {
            if (this.items.Count == 0) {
                return gfueo.mfrbu<T0>();
            }
            kfstl<T0> head = gfueo.rlyzl<T0>(this.items[0]);
            // RemoveAt(0) shifts every remaining item down one slot, so the cost grows with the
            // list length.
            this.items.RemoveAt(0);
            return head;
        }
    }

    public T0[] ozahn() {
        lock (this.syncRoot) {
            return this.items.ToArray();
        }
    }

    /// <summary>
    /// Iterates the snapshot from aqhzj, so items added during a foreach are not seen.
    /// </summary>
    public IEnumerator<T0> GetEnumerator() {
        return this.aqhzj().GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator() {
        return this.GetEnumerator();
    }

    /// <summary>
    /// An out-of-range index throws the same exception List&lt;T&gt; throws. The returned item may
    /// already have been removed by the time the caller uses it.
    /// </summary>
    public T0 this[int index] {
        get {
            lock (this.syncRoot) {
                return this.items[index];
            }
        }
    }

    public void ioair() {
        lock (this.syncRoot) {
            this.items.Clear();
        }
    }
}
}
