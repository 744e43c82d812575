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
	internal sealed class ConnectedStatePair<T0, T1>
	{
		/// <summary>
		/// Hidden from the debugger's variable view because State shows the same value.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly T0 _state;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly T1 _connectedState;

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
		/// The value of the <c>connectedState</c> component.
		/// </summary>
		public T1 ConnectedState
		{
			get
			{
				return _connectedState;
			}
		}

		/// <summary>
		/// Creates a new instance of the <see cref="T:briletia.ConnectedStatePair`2" /> class.
		/// </summary>
		/// <param name="state">The value of the first component.</param>
		/// <param name="connectedState">The value of the <c>connectedState</c> component.</param>
		[DebuggerHidden]
		public ConnectedStatePair(T0 state, T1 connectedState)
		{
			_state = state;
			_connectedState = connectedState;
		}

		[DebuggerHidden]
		public override bool Equals(object value)
		{
			ConnectedStatePair<T0, T1> n = value as ConnectedStatePair<T0, T1>;
			// Same reference is equal at once; a null argument or one of another type fails the
			// cast and returns false.
			if ((object)this == n)
			{
				return true;
			}
			// Components are compared in declaration order with default comparers, under which two
			// nulls are equal.
			if (n != null && EqualityComparer<T0>.Default.Equals(_state, n._state))
			{
				return EqualityComparer<T1>.Default.Equals(_connectedState, n._connectedState);
			}
			return false;
		}

		[DebuggerHidden]
		public override int GetHashCode()
		{
			// The seed differs per pair type and the arithmetic wraps on overflow; equal pairs
			// hash alike since the same comparers serve Equals.
			return (unchecked(1065588946 * -1521134295) + EqualityComparer<T0>.Default.GetHashCode(_state)) * -1521134295 + EqualityComparer<T1>.Default.GetHashCode(_connectedState);
		}

		[DebuggerHidden]
		public override string ToString()
		{
			// A null component prints as empty text, not as an exception.
			return string.Format(null, fb.fq(11737), new object[2]
			{
				_state?.ToString(),
				_connectedState?.ToString()
			});
		}
	}
}
