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
	internal sealed class PskHashCompatibilityCheckPair<T0, T1>
	{
		/// <summary>
		/// Hidden from the debugger's variable view; State exposes the same value.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly T0 _state;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly T1 _checkPskHashCompatibilityResult;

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
		/// The value of the <c>checkPskHashCompatibilityResult</c> component.
		/// </summary>
		public T1 CheckPskHashCompatibilityResult
		{
			get
			{
				return _checkPskHashCompatibilityResult;
			}
		}

		/// <summary>
		/// Creates a new instance of the <see cref="T:briletia.PskHashCompatibilityCheckPair`2" /> class.
		/// </summary>
		/// <param name="state">The value of the first component.</param>
		/// <param name="checkPskHashCompatibilityResult">The value of the <c>checkPskHashCompatibilityResult</c> component.</param>
		[DebuggerHidden]
		public PskHashCompatibilityCheckPair(T0 state, T1 checkPskHashCompatibilityResult)
		{
			_state = state;
			_checkPskHashCompatibilityResult = checkPskHashCompatibilityResult;
		}

		[DebuggerHidden]
		public override bool Equals(object value)
		{
			PskHashCompatibilityCheckPair<T0, T1> n = value as PskHashCompatibilityCheckPair<T0, T1>;
			// Same reference is equal at once; a null argument or an object of another type fails
			// the cast and returns false.
			if ((object)this == n)
			{
				return true;
			}
			// The hash-compatibility result is compared only when states match; default comparers
			// count two nulls as equal.
			if (n != null && EqualityComparer<T0>.Default.Equals(_state, n._state))
			{
				return EqualityComparer<T1>.Default.Equals(_checkPskHashCompatibilityResult, n._checkPskHashCompatibilityResult);
			}
			return false;
		}

		[DebuggerHidden]
		public override int GetHashCode()
		{
			// Unchecked wrap-around with a per-type seed; the two components feed in order, so
			// swapping their values normally changes the hash, and a null hashes as 0.
			return (unchecked(62644073 * -1521134295) + EqualityComparer<T0>.Default.GetHashCode(_state)) * -1521134295 + EqualityComparer<T1>.Default.GetHashCode(_checkPskHashCompatibilityResult);
		}

		[DebuggerHidden]
		public override string ToString()
		{
			// Null components become empty text in the output, so printing a partly filled pair
			// never throws.
			return string.Format(null, fb.fq(12043), new object[2]
			{
				_state?.ToString(),
				_checkPskHashCompatibilityResult?.ToString()
			});
		}
	}
}
