/*
 * Holds a step result together with an encrypted-extensions result as one immutable pair. It
 * compares, hashes and prints by both members.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

// ReSharper disable all

namespace Rebex.Net.Proto.Tls13
{
	internal sealed class EncryptedExtensionsStepResult<T0, T1>
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		readonly T0 result;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		readonly T1 encryptedExtensionsResult;

		public T0 Result => result;

		public T1 EncryptedExtensionsResult => encryptedExtensionsResult;

		/// <summary>
		/// DebuggerHidden makes the debugger step over this constructor and the overrides below
		/// instead of stopping inside them.
		/// </summary>
		[DebuggerHidden]
		public EncryptedExtensionsStepResult(
			T0 result,
			T1 encryptedExtensionsResult)
		{
			this.result = result;
			this.encryptedExtensionsResult = encryptedExtensionsResult;
		}

		[DebuggerHidden]
		public override bool Equals([NotNullWhen(true)] object value)
		{
			return value is EncryptedExtensionsStepResult<T0, T1> obj
				&& EqualityComparer<T0>.Default.Equals(result, obj.result)
				&& EqualityComparer<T1>.Default.Equals(encryptedExtensionsResult, obj.encryptedExtensionsResult);
		}

		/// <summary>
		/// Equal members give equal codes, as Equals requires. A null member adds zero through the
		/// default comparer, so it still yields a stable code.
		/// </summary>
		[DebuggerHidden]
		public override int GetHashCode() => (unchecked(708162857 * -1521134295) +
			EqualityComparer<T0>.Default.GetHashCode(result)) * -1521134295 +
			EqualityComparer<T1>.Default.GetHashCode(encryptedExtensionsResult);

		[DebuggerHidden]
		public override string ToString() =>
			string.Format(null, "<{0}ɯ{1}>", result, encryptedExtensionsResult);
	}
}
