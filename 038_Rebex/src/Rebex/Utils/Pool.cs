/*
 * Keeps up to maxSize idle items in an array used as a stack under a lock. Rent pops the most
 * recently returned item or calls Create. Return runs CleanUp and pushes the item, or calls
 * Destroy when the stack is full; with maxSize 2 and two idle items, a third Return destroys its
 * item. Dispose destroys only the idle items, because rented ones are not tracked.
 */
using System;

namespace Rebex.Utils
{
    internal abstract class Pool<T> : IDisposable
    {
        readonly object _lock = new object();
        int _index;
        readonly T[] _values;

        protected Pool(int maxSize) { _values = new T[maxSize]; }

        protected abstract T Create();

        protected virtual void CleanUp(T value) { }

        protected virtual void Destroy(T value) { }

        public void Dispose()
        {
            lock (_lock)
            {
                while (_index > 0)
                {
                    Destroy(_values[--_index]);
                }
            }
        }

        public T Rent()
        {
            lock (_lock)
            {
                if (_index > 0)
                    return _values[--_index];
            }
            // Create runs outside the lock, so slow construction does not block other threads
            // renting or returning.
            return Create();
        }

        public Pooled<T> RentWrapped()
        {
            return new Pooled<T>(Rent(), Return);
        }

        public void Return(T value)
        {
            CleanUp(value);
            var leaking = false;
            lock (_lock)
            {
                if (_index < _values.Length)
                    _values[_index++] = value;
                else
                    leaking = true;
            }
            if (leaking)
                Destroy(value);
            return;
        }

        public bool TryRent(out T value)
        {
            lock (_lock)
            {
                if (_index > 0)
                {
                    value = _values[--_index];
                    return true;
                }
                value = default(T);
                return false;
            }
        }

        public bool TryRentWrapped(out Pooled<T> wrappedValue)
        {
            T value;
            var success = TryRent(out value);
            // TryRent never calls Create, so when nothing is idle the wrapper is null and false is
            // returned.
            wrappedValue = success ? new Pooled<T>(value, Return) : null;
            return success;
        }
    }
}
