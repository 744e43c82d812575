using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace briletia
{
	/// <summary>
	/// Holds a pair of elements of type <typeparamref name="T0" /> and <typeparamref name="T1" />.
	/// </summary>
	/// <typeparam name="T0">The type of the first element.</typeparam>
	/// <typeparam name="T1">The type of the second element.</typeparam>
	internal sealed class SelectedCipherSuitePair<T0, T1>
	{
		/// <summary>
		/// Hidden from the debugger's variable view because State exposes the same value.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly T0 _state;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly T1 _selectedCipherSuite;

		/// <summary>
		/// The value of the first component.
		/// </summary>
		public T0 State
		{
			get
			{
				return _state;
			}
		}

		/// <summary>
		/// The value of the <c>selectedCipherSuite</c> component.
		/// </summary>
		public T1 SelectedCipherSuite
		{
			get
			{
				return _selectedCipherSuite;
			}
		}

		/// <summary>
		/// Creates a new instance of the <see cref="T:briletia.SelectedCipherSuitePair`2" /> class.
		/// </summary>
		/// <param name="state">The value of the first component.</param>
		/// <param name="selectedCipherSuite">The value of the <c>selectedCipherSuite</c> component.</param>
		[DebuggerHidden]
		public SelectedCipherSuitePair(T0 state, T1 selectedCipherSuite)
		{
			_state = state;
			_selectedCipherSuite = selectedCipherSuite;
		}

		[DebuggerHidden]
		public override bool Equals(object value)
		{
			SelectedCipherSuitePair<T0, T1> n = value as SelectedCipherSuitePair<T0, T1>;
			// Same reference is equal at once; a null argument or one of another type becomes null
			// in the cast and ends in false.
			if ((object)this == n)
			{
				return true;
			}
			// The selected cipher suite is compared only once states match; default comparers
			// count two nulls as equal.
			if (n != null && EqualityComparer<T0>.Default.Equals(_state, n._state))
			{
				return EqualityComparer<T1>.Default.Equals(_selectedCipherSuite, n._selectedCipherSuite);
			}
			return false;
		}

		[DebuggerHidden]
		public override int GetHashCode()
		{
			// Unchecked wrap-around keeps hashing from throwing; the seed is per type, and equal
			// pairs always hash alike.
			return (unchecked(1730199521 * -1521134295) + EqualityComparer<T0>.Default.GetHashCode(_state)) * -1521134295 + EqualityComparer<T1>.Default.GetHashCode(_selectedCipherSuite);
		}

		[DebuggerHidden]
		public override string ToString()
		{
			// A null component is passed as null and shows as empty text, so formatting does not
			// fail on it.
			return string.Format(null, fb.fq(11989), new object[2]
			{
				_state?.ToString(),
				_selectedCipherSuite?.ToString()
			});
		}
	}
}
