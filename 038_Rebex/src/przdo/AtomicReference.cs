using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace przdo
{
    /// <summary>
    /// Atomic reference to an object
    /// </summary>
    internal class AtomicReference<T0>where T0:class
    {
        private T0 value;

        /// <summary>
        /// Constructor
        /// </summary>
        public AtomicReference()
        {
            this.value = null;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public AtomicReference(T0 new_value)
        {
            this.value = new_value;
        }

        /// <summary>
        /// Read the current value
        /// </summary>
        public T0 Value
        {
            get { return value; }
        }

        /// <summary>
        /// Atomically assign the reference to a new_value and return the value it used to point to
        /// </summary>
        public T0 Exchange(T0 newValue)
        {
            // The loop retries until the value it compared against is the one actually replaced,
            // so the returned previous value is the one this call overwrote.
            T0 previous = value;
		    T0 expected;
		    do
		    {
			    expected = previous;
			    previous = Interlocked.CompareExchange<T0>(ref value, newValue, expected);
		    }
		    while(!object.ReferenceEquals(previous, expected));
		    return previous;
        }

        /// <summary>
        /// Assign the reference to a new_value and return true if successfull
        /// </summary>
        public bool TrySet(T0 newValue)
        {
            // A single attempt. It returns false when another thread changed the value between the
            // read and the swap, and it does not retry.
            T0 expected = value;
            T0 previous = Interlocked.CompareExchange<T0>(ref value, newValue, expected);
            return object.ReferenceEquals(expected, previous);
        }

        /// <summary>
        /// Assign the reference to a new_value if predicate returns true 
        /// </summary>
        public bool TrySetIf(T0 newValue, Func<T0,T0, bool> predicate)
        {
            T0 expected = value;
            T0 previous;
            // The predicate sees the value read before the swap. If that value changes before
            // CompareExchange runs, the set fails and returns false.
            if (predicate(expected, newValue))
            {
                previous = Interlocked.CompareExchange<T0>(ref value, newValue, expected);
                return object.ReferenceEquals(expected, previous);
            }

            return false;
        }

        /// <summary>
        /// Conversion operator
        /// </summary>
        public static implicit operator T0(AtomicReference<T0> atomic)
        {
            // The cast to object avoids any user equality operator, so a null holder converts to
            // null instead of throwing.
            if ((object)atomic != null)
            {
                return atomic.Value;
            }

            return null;
        }
    }
}
