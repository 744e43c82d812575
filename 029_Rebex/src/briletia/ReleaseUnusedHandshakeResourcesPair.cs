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
	internal sealed class ReleaseUnusedHandshakeResourcesPair<T0, T1>
	{
		/// <summary>
		/// Hidden from the debugger's variable view; the State property exposes the same value.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly T0 _state;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly T1 _releaseUnusedHandshakeResources;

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
		/// The value of the <c>releaseUnusedHandshakeResources</c> component.
		/// </summary>
		public T1 ReleaseUnusedHandshakeResources
		{
			get
			{
				return _releaseUnusedHandshakeResources;
			}
		}

		/// <summary>
		/// Creates a new instance of the <see cref="T:briletia.ReleaseUnusedHandshakeResourcesPair`2" /> class.
		/// </summary>
		/// <param name="state">The value of the first component.</param>
		/// <param name="releaseUnusedHandshakeResources">The value of the <c>releaseUnusedHandshakeResources</c> component.</param>
		[DebuggerHidden]
		public ReleaseUnusedHandshakeResourcesPair(T0 state, T1 releaseUnusedHandshakeResources)
		{
			_state = state;
			_releaseUnusedHandshakeResources = releaseUnusedHandshakeResources;
		}

		[DebuggerHidden]
		public override bool Equals(object value)
		{
			ReleaseUnusedHandshakeResourcesPair<T0, T1> n = value as ReleaseUnusedHandshakeResourcesPair<T0, T1>;
			// Same reference returns true at once; an argument that is null or not this exact
			// generic type was cast to null and ends in false.
			if ((object)this == n)
			{
				return true;
			}
			// The second component is compared only when the first matches, and equality uses each
			// type's default comparer, so two null values compare equal.
			if (n != null && EqualityComparer<T0>.Default.Equals(_state, n._state))
			{
				return EqualityComparer<T1>.Default.Equals(_releaseUnusedHandshakeResources, n._releaseUnusedHandshakeResources);
			}
			return false;
		}

		[DebuggerHidden]
		public override int GetHashCode()
		{
			// The wrapping multiply-add mixes both component hashes with a per-type seed; a null
			// component contributes 0, and swapping the two values normally changes the result.
			return (unchecked(171662478 * -1521134295) + EqualityComparer<T0>.Default.GetHashCode(_state)) * -1521134295 + EqualityComparer<T1>.Default.GetHashCode(_releaseUnusedHandshakeResources);
		}

		[DebuggerHidden]
		public override string ToString()
		{
			// Null components are passed as null and printed as empty text by string.Format.
			return string.Format(null, fb.fq(11561), new object[2]
			{
				_state?.ToString(),
				_releaseUnusedHandshakeResources?.ToString()
			});
		}
	}
}
