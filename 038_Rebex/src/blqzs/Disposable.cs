/*
 * Counts references and runs an action when the count drops to zero. RefCounter keeps the count
 * with Interlocked operations and calls OnReleased from Release. RefCounted<T> passes its target
 * to a release action, and RefCountedDisposable<T> makes that action Dispose. Create starts at
 * count 1, so one Release disposes the object unless AddRef was called first. ReferenceComparer<T>
 * compares and hashes by object identity.
 */
using System;
using System.Threading;

namespace blqzs
{
    internal class RefCountedDisposable<T> : RefCounted<T> where T : class, IDisposable
    {
        private static readonly Action<T> DisposeAction = delegate (T d)
        {
            d.Dispose();
        };

        public RefCountedDisposable(int initialValue, T value) : base(initialValue, value, DisposeAction)
        {
        }
    }

    internal abstract class RefCounter
    {
        private int count;

        public int AddRef()
        {
            return Interlocked.Increment(ref count);
        }

        /// <summary>
        /// A count already at zero is left as is, and 0 is returned. Example: a count of 2 becomes
        /// 1 after one Release; the next Release gives 0 and calls OnReleased.
        /// </summary>
        public int Release()
        {
            if (count == 0)
            {
                return 0;
            }
            int remaining = Interlocked.Decrement(ref count);
            if (remaining == 0)
            {
                OnReleased();
            }
            return remaining;
        }

        public int Count => count;

        protected abstract void OnReleased();

        protected RefCounter(int initialValue)
        {
            if (initialValue < 0)
            {
                throw new ArgumentOutOfRangeException("initialValue");
            }

            count = initialValue;
        }

        /// <summary>
        /// Changes the count by delta without ever calling OnReleased, even when the result reaches
        /// zero.
        /// </summary>
        public int Add(int delta)
        {
            return Interlocked.Add(ref count, delta);
        }

        public override string ToString()
        {
            return "refCount = " + count;
        }

        public static RefCountedDisposable<TDisposable> Create<TDisposable>(TDisposable disposable) where TDisposable : class, IDisposable
        {
            if (disposable == null)
            {
                throw new ArgumentNullException("disposable");
            }

            return new RefCountedDisposable<TDisposable>(1, disposable);
        }
    }

    internal class RefCounted<T> : RefCounter where T : class
    {
        private readonly T target;

        private readonly Action<T> release;

        private static readonly Action<T> NoRelease = delegate
        {
        };

        /// <summary>
        /// For subclasses that are themselves a T, the target is this object. Without a release
        /// method, reaching zero does nothing.
        /// </summary>
        protected RefCounted(int initialValue, Action<T> releaseMethod = null) : base(initialValue)
        {
            release = releaseMethod ?? NoRelease;
            target = this as T;
            if (target == null)
            {
                throw new ArgumentException("RefCounted : fail to convert 'this' to the target type");
            }
        }

        /// <summary>
        /// Wraps a separate object; both the object and the release action are required.
        /// </summary>
        public RefCounted(int initialValue, T value, Action<T> releaseMethod) : base(initialValue)
        {
            if (value == null)
            {
                throw new ArgumentNullException("value");
            }

            if (releaseMethod == null)
            {
                throw new ArgumentNullException("releaseMethod");
            }

            target = value;
            release = releaseMethod;
        }

        protected override void OnReleased()
        {
            release(target);
        }
    }

    /// <summary>
	/// Comparer for testing references (not &quot;reference equality&quot; defined by class type, 
    /// but real reference comparision used in case of complex objects like arrays, etc.)
	/// </summary>
	internal class ReferenceComparer<T> : System.Collections.Generic.IEqualityComparer<T> where T : class
    {
        /// <summary>
        /// Because T is constrained to class, == here compares references, whatever operators T
        /// defines.
        /// </summary>
        public bool Equals(T x, T y)
        {
            return x == y;
        }

        public int GetHashCode(T obj)
        {
            // The identity-based hash matches Equals, so types that override GetHashCode are still
            // hashed by reference.
            return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(obj);
        }

        public static ReferenceComparer<T> Instance = new ReferenceComparer<T>();
    }
}
