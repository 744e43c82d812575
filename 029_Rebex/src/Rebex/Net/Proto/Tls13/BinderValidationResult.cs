/*
 * Carries a result value together with the outcome of binder validation as one immutable pair.
 * Equality, hashing and the text form all cover both members.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

// ReSharper disable all

namespace Rebex.Net.Proto.Tls13
{
	/// <summary>
	/// Sealed, so the exact-type pattern in Equals cannot be met by a subclass that adds state of
	/// its own.
	/// </summary>
	internal sealed class BinderValidationResult<T0, T1>
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		readonly T0 result;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		readonly T1 validateBinderResult;

		public T0 Result => result;

		public T1 ValidateBinderResult => validateBinderResult;

		[DebuggerHidden]
		public BinderValidationResult(
			T0 result,
			T1 validateBinderResult)
		{
			this.result = result;
			this.validateBinderResult = validateBinderResult;
		}

		[DebuggerHidden]
		public override bool Equals([NotNullWhen(true)] object value)
		{
			// The result is compared first; the second comparer runs only when the results are
			// equal, since && stops at the first mismatch.
			return value is BinderValidationResult<T0, T1> obj
				&& EqualityComparer<T0>.Default.Equals(result, obj.result)
				&& EqualityComparer<T1>.Default.Equals(validateBinderResult, obj.validateBinderResult);
		}

		[DebuggerHidden]
		public override int GetHashCode() => (unchecked(-1206482218 * -1521134295) +
			EqualityComparer<T0>.Default.GetHashCode(result)) * -1521134295 +
			EqualityComparer<T1>.Default.GetHashCode(validateBinderResult);

		[DebuggerHidden]
		public override string ToString() =>
			string.Format(null, "\x0007ò{0}ò{1}ò", result, validateBinderResult);
	}
}
