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
	internal sealed class PskExchangeModeCheckPair<T0, T1>
	{
		/// <summary>
		/// Hidden from the debugger's variable view; State exposes the same value.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly T0 _state;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly T1 _serverRespectsClientPskExchangeModeResult;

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
		/// The value of the <c>serverRespectsClientPskExchangeModeResult</c> component.
		/// </summary>
		public T1 ServerRespectsClientPskExchangeModeResult
		{
			get
			{
				return _serverRespectsClientPskExchangeModeResult;
			}
		}

		/// <summary>
		/// Creates a new instance of the <see cref="T:briletia.PskExchangeModeCheckPair`2" /> class.
		/// </summary>
		/// <param name="state">The value of the first component.</param>
		/// <param name="serverRespectsClientPskExchangeModeResult">The value of the <c>serverRespectsClientPskExchangeModeResult</c> component.</param>
		[DebuggerHidden]
		public PskExchangeModeCheckPair(T0 state, T1 serverRespectsClientPskExchangeModeResult)
		{
			_state = state;
			_serverRespectsClientPskExchangeModeResult = serverRespectsClientPskExchangeModeResult;
		}

		[DebuggerHidden]
		public override bool Equals(object value)
		{
			PskExchangeModeCheckPair<T0, T1> n = value as PskExchangeModeCheckPair<T0, T1>;
			// Same reference is equal at once; a null argument or one of another type was cast to
			// null and returns false.
			if ((object)this == n)
			{
				return true;
			}
			// The check result is compared only when states match, using default comparers under
			// which two nulls are equal.
			if (n != null && EqualityComparer<T0>.Default.Equals(_state, n._state))
			{
				return EqualityComparer<T1>.Default.Equals(_serverRespectsClientPskExchangeModeResult, n._serverRespectsClientPskExchangeModeResult);
			}
			return false;
		}

		[DebuggerHidden]
		public override int GetHashCode()
		{
			// The seed differs per pair type and the multiply-add wraps on overflow; because
			// hashing uses the same comparers as Equals, equal pairs share a hash, and a null
			// component contributes 0.
			return (unchecked(-1980759067 * -1521134295) + EqualityComparer<T0>.Default.GetHashCode(_state)) * -1521134295 + EqualityComparer<T1>.Default.GetHashCode(_serverRespectsClientPskExchangeModeResult);
		}

		[DebuggerHidden]
		public override string ToString()
		{
			// A null component is passed to string.Format as null and prints as empty text rather
			// than throwing.
			return string.Format(null, fb.fq(12112), new object[2]
			{
				_state?.ToString(),
				_serverRespectsClientPskExchangeModeResult?.ToString()
			});
		}
	}
}
