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
	internal sealed class AppKeysWithResumptionSecretPair<T0, T1>
	{
		/// <summary>
		/// Hidden from the debugger's variable view; the State property shows the same value, so
		/// the field is not listed twice.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly T0 _state;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private readonly T1 _appAppKeysWithResumptionSecretResult;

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
		/// The value of the <c>appAppKeysWithResumptionSecretResult</c> component.
		/// </summary>
		public T1 AppAppKeysWithResumptionSecretResult
		{
			get
			{
				return _appAppKeysWithResumptionSecretResult;
			}
		}

		/// <summary>
		/// Creates a new instance of the <see cref="T:briletia.AppKeysWithResumptionSecretPair`2" /> class.
		/// </summary>
		/// <param name="state">The value of the first component.</param>
		/// <param name="appAppKeysWithResumptionSecretResult">The value of the <c>appAppKeysWithResumptionSecretResult</c> component.</param>
		[DebuggerHidden]
		public AppKeysWithResumptionSecretPair(T0 state, T1 appAppKeysWithResumptionSecretResult)
		{
			_state = state;
			_appAppKeysWithResumptionSecretResult = appAppKeysWithResumptionSecretResult;
		}

		[DebuggerHidden]
		public override bool Equals(object value)
		{
			// A null argument or any other type yields null here, so such arguments fall through
			// to false.
			AppKeysWithResumptionSecretPair<T0, T1> n = value as AppKeysWithResumptionSecretPair<T0, T1>;
			// Same reference, including the same instance passed to itself, is equal without
			// comparing components.
			if ((object)this == n)
			{
				return true;
			}
			// The first component is compared before the second, and the second only when the
			// first matches; either may be null, and the default comparer treats two nulls as
			// equal.
			if (n != null && EqualityComparer<T0>.Default.Equals(_state, n._state))
			{
				return EqualityComparer<T1>.Default.Equals(_appAppKeysWithResumptionSecretResult, n._appAppKeysWithResumptionSecretResult);
			}
			return false;
		}

		[DebuggerHidden]
		public override int GetHashCode()
		{
			// The unchecked product is a per-type seed, so pairs of different types with equal
			// components usually hash apart; the sum and multiply wrap on overflow, and a null
			// component hashes as 0, which keeps this consistent with Equals.
			return (unchecked(-1071069278 * -1521134295) + EqualityComparer<T0>.Default.GetHashCode(_state)) * -1521134295 + EqualityComparer<T1>.Default.GetHashCode(_appAppKeysWithResumptionSecretResult);
		}

		[DebuggerHidden]
		public override string ToString()
		{
			// A null component is passed as a null argument, which string.Format writes as an
			// empty string rather than throwing.
			return string.Format(null, fb.fq(11440), new object[2]
			{
				_state?.ToString(),
				_appAppKeysWithResumptionSecretResult?.ToString()
			});
		}
	}
}
