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
	internal sealed class ServerKeySharePair<T0, T1>
	{
		/// <summary>
		/// Hidden from the debugger's variable view; State exposes this value.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly T0 _state;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly T1 _serverKeyShareData;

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
		/// The value of the <c>serverKeyShareData</c> component.
		/// </summary>
		public T1 ServerKeyShareData
		{
			get
			{
				return _serverKeyShareData;
			}
		}

		/// <summary>
		/// Creates a new instance of the <see cref="T:briletia.ServerKeySharePair`2" /> class.
		/// </summary>
		/// <param name="state">The value of the first component.</param>
		/// <param name="serverKeyShareData">The value of the <c>serverKeyShareData</c> component.</param>
		[DebuggerHidden]
		public ServerKeySharePair(T0 state, T1 serverKeyShareData)
		{
			_state = state;
			_serverKeyShareData = serverKeyShareData;
		}

		[DebuggerHidden]
		public override bool Equals(object value)
		{
			ServerKeySharePair<T0, T1> n = value as ServerKeySharePair<T0, T1>;
			// Same reference is equal at once; a null argument or one of another type casts to
			// null and returns false.
			if ((object)this == n)
			{
				return true;
			}
			// Components are compared in order with default comparers; two nulls count as equal,
			// and for reference types without an override, equality means same reference.
			if (n != null && EqualityComparer<T0>.Default.Equals(_state, n._state))
			{
				return EqualityComparer<T1>.Default.Equals(_serverKeyShareData, n._serverKeyShareData);
			}
			return false;
		}

		[DebuggerHidden]
		public override int GetHashCode()
		{
			// Per-type seed with wrapping arithmetic; a null component contributes 0 and equal
			// pairs hash alike.
			return (unchecked(-956171709 * -1521134295) + EqualityComparer<T0>.Default.GetHashCode(_state)) * -1521134295 + EqualityComparer<T1>.Default.GetHashCode(_serverKeyShareData);
		}

		[DebuggerHidden]
		public override string ToString()
		{
			// Nulls appear as empty text in the formatted output.
			return string.Format(null, fb.fq(11926), new object[2]
			{
				_state?.ToString(),
				_serverKeyShareData?.ToString()
			});
		}
	}
}
