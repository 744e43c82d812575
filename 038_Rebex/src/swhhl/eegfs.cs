using System;
using System.Threading;

namespace swhhl
{
	/// <summary>
	/// Provides atomic access to a reference type.
	/// </summary>
	internal class eegfs<T0> where T0 : class
	{
		private T0 storedValue;

		/// <summary>
		/// Creates a new instance of <see cref="eegfs{T0}"/>.
		/// </summary>
		public eegfs()
		{
			this.storedValue = default(T0);
		}

		/// <summary>
		/// Creates a new instance of <see cref="eegfs{T0}"/>.
		/// </summary>
		public eegfs(T0 initialValue)
		{
			this.storedValue = initialValue;
		}

		/// <summary>
		/// Gets the value of <see cref="eegfs{T0}"/>.
		/// </summary>
		public T0 izybb
		{
			get
			{
				return storedValue;
			}
		}

		/// <summary>
		/// Sets value of <see cref="eegfs{T0}"/> and returns its old value.
		/// </summary>
		public T0 iwlww(T0 newValue)
		{
			T0 a;
			T0 b = storedValue;
			// Retries until CompareExchange finds the value last read, so newValue is always
			// stored and the value it replaced is returned.
			do
			{
				a = b;
				b = Interlocked.CompareExchange(ref storedValue, newValue, a);
			}
			while (!object.Equals(b, a));
			return b;
		}

		/// <summary>
		/// Sets value of <see cref="eegfs{T0}"/> and returns <c>true</c> if the value was not changed by another thread meanwhile, 
		/// returns <c>false</c> otherwise.
		/// </summary>
		public bool chfey(T0 newValue)
		{
			T0 a = storedValue;
			// Makes one attempt only. If another thread changed storedValue after it was read,
			// nothing is written and false is returned.
			T0 b = Interlocked.CompareExchange(ref storedValue, newValue, a);
			return object.Equals(a, b);
		}

		/// <summary>
		/// Sets value of <see cref="eegfs{T0}"/> if a <see cref="jfpio{TFirst,TSecond,TResult}">predicate</see> is 
		/// met and returns <c>true</c> if the value was not changed by another thread meanwhile, 
		/// returns <c>false</c> otherwise.
		/// </summary>
		public bool mojdz(T0 newValue, jfpio<T0, T0, bool> predicate)
		{
			// read the current value
			T0 currentValue = this.storedValue;

			// test that it's OK to change the value
			if (!predicate(currentValue, newValue))
			{
				// The predicate sees a snapshot. If the value changes afterwards, the exchange
				// fails and the predicate is not run again.
				return false;
			}

			// if still the same value as we have tested, assign it, return value indicating success
			//   otherwise do not assign it, return value indicating failure
			T0 result = System.Threading.Interlocked.CompareExchange<T0>(ref this.storedValue, newValue, currentValue);

			return object.Equals(currentValue, result);
		}

		public static implicit operator T0(eegfs<T0> atomic)
		{
		    // A null wrapper converts to null rather than throwing.
		    return atomic == null ? default(T0) : atomic.izybb;
		}
	}
}
