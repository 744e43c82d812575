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
	internal sealed class LastClientHelloPair<T0, T1>
	{
		/// <summary>
		/// Hidden from the debugger's variable view; State already shows this value.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly T0 _state;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly T1 _lastClientHello;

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
		/// The value of the <c>lastClientHello</c> component.
		/// </summary>
		public T1 LastClientHello
		{
			get
			{
				return _lastClientHello;
			}
		}

		/// <summary>
		/// Creates a new instance of the <see cref="T:briletia.LastClientHelloPair`2" /> class.
		/// </summary>
		/// <param name="state">The value of the first component.</param>
		/// <param name="lastClientHello">The value of the <c>lastClientHello</c> component.</param>
		[DebuggerHidden]
		public LastClientHelloPair(T0 state, T1 lastClientHello)
		{
			_state = state;
			_lastClientHello = lastClientHello;
		}

		[DebuggerHidden]
		public override bool Equals(object value)
		{
			LastClientHelloPair<T0, T1> n = value as LastClientHelloPair<T0, T1>;
			// Same reference is equal at once; a null argument or one of another type was cast to
			// null and returns false.
			if ((object)this == n)
			{
				return true;
			}
			// The client hello is compared only when the states match; default comparers treat two
			// nulls as equal.
			if (n != null && EqualityComparer<T0>.Default.Equals(_state, n._state))
			{
				return EqualityComparer<T1>.Default.Equals(_lastClientHello, n._lastClientHello);
			}
			return false;
		}

		[DebuggerHidden]
		public override int GetHashCode()
		{
			// Wrapping arithmetic with a per-type seed; equal pairs always hash alike because
			// hashing uses the same comparers as Equals.
			return (unchecked(-2032645860 * -1521134295) + EqualityComparer<T0>.Default.GetHashCode(_state)) * -1521134295 + EqualityComparer<T1>.Default.GetHashCode(_lastClientHello);
		}

		[DebuggerHidden]
		public override string ToString()
		{
			// Null components print as empty text instead of throwing.
			return string.Format(null, fb.fq(11860), new object[2]
			{
				_state?.ToString(),
				_lastClientHello?.ToString()
			});
		}
	}
}
