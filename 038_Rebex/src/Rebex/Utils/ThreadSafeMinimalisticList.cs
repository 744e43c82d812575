/*
 * Wraps a List<T> so that every member takes the same private lock, which makes each single call
 * atomic. A sequence of calls, such as Contains followed by Add, is not atomic as a whole.
 * Enumeration runs over a snapshot copy, so changes made during iteration neither appear nor break
 * it. TryDequeue removes from the front, so items come out in insertion order.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Rebex.Utils.Functional;

namespace Rebex.Utils
{
    /// <summary>
    /// Represents list-like structure that is thread safe.
    /// </summary>
    internal class ThreadSafeMinimalisticList<T> : IEnumerable<T>
    {
        private readonly List<T> _innerList;
        private readonly object _lockRoot;

        public ThreadSafeMinimalisticList()
        {
            _innerList = new List<T>();
            _lockRoot = new object();
        }

        public void Add(T item)
        {
            lock (_lockRoot)
            {
                _innerList.Add(item);
            }
        }

        public void AddRange(IEnumerable<T> items)
        {
            lock (_lockRoot)
            {
                // The whole range is added under one lock, so other threads never see a partly
                // added range.
                _innerList.AddRange(items);
            }
        }

        public void Remove(T item)
        {
            lock (_lockRoot)
            {
                // Only the first equal item is removed; a missing item is ignored.
                _innerList.Remove(item);
            }
        }

        public bool Contains(T item)
        {
            lock (_lockRoot)
            {
                return _innerList.Contains(item);
            }
        }

        public List<T> ToList()
        {
            lock (_lockRoot)
            {
                return _innerList.ToList();
            }
        }

        public int Count
        {
            get
            {
                lock (_lockRoot)
                {
                    return _innerList.Count;
                }
            }
        }

        public Optional<T> TryDequeue()
        {
            lock (_lockRoot)
            {
                if (_innerList.Count == 0)
                    return Optional.None<T>();

                var result = Optional.Some(_innerList[0]);
                // RemoveAt(0) shifts every remaining item, so each dequeue costs time proportional
                // to Count.
                _innerList.RemoveAt(0);

                return result;
            }
        }

        public T[] ToArray()
        {
            lock (_lockRoot)
            {
                return _innerList.ToArray();
            }
        }

        public IEnumerator<T> GetEnumerator()
        {
            // Copies under the lock and enumerates the copy outside it, so the lock is not held
            // while the caller iterates.
            return ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public T this[int index]
        {
            // An out-of-range index throws, and an index read from Count can already be stale by
            // the time this runs.
            get { lock (_lockRoot) return _innerList[index]; }
        }

        public void Clear()
        {
            lock (_lockRoot)
            {
                _innerList.Clear();
            }
        }
    }
}
