/*
 * Thread-safe reference counter that calls OnDestroyCountedResource when DecrementRef brings the
 * count to zero. A holder made by CreateRefCountedDisposable starts at 1. IncrementRef then makes
 * it 2, and two DecrementRef calls return 1 and then 0, the second one triggering destruction.
 */
using System;
using System.Threading;

namespace Rebex.Utils
{
    internal abstract class RefCountedResource
    {
        int _counter;
        protected RefCountedResource(int initialCount)
        {
            if (initialCount < 0) throw new ArgumentOutOfRangeException(nameof(initialCount));
            _counter = initialCount;
        }

        public int IncrementRef()
        {
            return Interlocked.Increment(ref _counter);
        }

        public int DecrementRef()
        {
            // Once the count is zero, further decrements return 0 without making it negative or
            // destroying the resource again.
            if (_counter == 0) return 0;
            var now = Interlocked.Decrement(ref _counter);

            if (now == 0)
            {
                OnDestroyCountedResource();
            }
            return now;
        }

        public int CurrentRefCounter => _counter;

        /// <summary>
        /// AddRef never triggers destruction, even if the total it produces is zero.
        /// </summary>
        public int AddRef(int addCount)
        {
            return Interlocked.Add(ref _counter, addCount);
        }

        public override string ToString()
        {
            return StringUtil.Format("Counter: {0}", _counter);
        }

        public static RefCountedDisposable<TDisposable> CreateRefCountedDisposable<TDisposable>(TDisposable disposableInstance)
            where TDisposable : class, IDisposable
        {
            if (disposableInstance == null)
                throw new ArgumentNullException(nameof(disposableInstance));

            return new RefCountedDisposable<TDisposable>(1, disposableInstance);
        }

        protected abstract void OnDestroyCountedResource();
    }
}
