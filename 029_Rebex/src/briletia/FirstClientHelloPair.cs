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
	internal sealed class FirstClientHelloPair<T0, T1>
	{
		/// <summary>
		/// Hidden from the debugger's variable view; State shows the same value.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly T0 _state;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly T1 _firstClientHello;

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
		/// The value of the <c>firstClientHello</c> component.
		/// </summary>
		public T1 FirstClientHello
		{
			get
			{
				return _firstClientHello;
			}
		}

		/// <summary>
		/// Creates a new instance of the <see cref="T:briletia.FirstClientHelloPair`2" /> class.
		/// </summary>
		/// <param name="state">The value of the first component.</param>
		/// <param name="firstClientHello">The value of the <c>firstClientHello</c> component.</param>
		[DebuggerHidden]
		public FirstClientHelloPair(T0 state, T1 firstClientHello)
		{
			_state = state;
			_firstClientHello = firstClientHello;
		}

		[DebuggerHidden]
		public override bool Equals(object value)
		{
			FirstClientHelloPair<T0, T1> n = value as FirstClientHelloPair<T0, T1>;
			// Same reference is equal at once; a null argument or one of another type fails the
			// cast and yields false.
			if ((object)this == n)
			{
				return true;
			}
			// Both parts must be equal under default comparers, first component first; two nulls
			// count as equal.
			if (n != null && EqualityComparer<T0>.Default.Equals(_state, n._state))
			{
				return EqualityComparer<T1>.Default.Equals(_firstClientHello, n._firstClientHello);
			}
			return false;
		}

		[DebuggerHidden]
		public override int GetHashCode()
		{
			// The seed keeps this type's hashes apart from the other pair types; arithmetic wraps
			// on overflow, and null parts hash as 0.
			return (unchecked(-27803597 * -1521134295) + EqualityComparer<T0>.Default.GetHashCode(_state)) * -1521134295 + EqualityComparer<T1>.Default.GetHashCode(_firstClientHello);
		}

		[DebuggerHidden]
		public override string ToString()
		{
			// Null parts are printed as empty text by string.Format.
			return string.Format(null, fb.fq(11797), new object[2]
			{
				_state?.ToString(),
				_firstClientHello?.ToString()
			});
		}
	}
}
