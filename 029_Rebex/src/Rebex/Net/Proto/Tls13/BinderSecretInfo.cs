/*
 * Pairs a binder secret with the hash algorithm id it requires in one immutable holder. Equality,
 * the hash code and the text form all cover both values.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

// ReSharper disable all

namespace Rebex.Net.Proto.Tls13
{
	internal sealed class BinderSecretInfo<T0, T1>
	{
		/// <summary>
		/// Hidden from debugger views, so only the two properties show and each value is not listed
		/// twice.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		readonly T0 binderSecret;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		readonly T1 requiredHashAlgorithmId;

		public T0 BinderSecret => binderSecret;

		public T1 RequiredHashAlgorithmId => requiredHashAlgorithmId;

		[DebuggerHidden]
		public BinderSecretInfo(
			T0 BinderSecret,
			T1 RequiredHashAlgorithmId)
		{
			// Neither argument is checked, so null is stored as given for reference types. The
			// default comparer then hashes such a member as zero.
			binderSecret = BinderSecret;
			requiredHashAlgorithmId = RequiredHashAlgorithmId;
		}

		[DebuggerHidden]
		public override bool Equals([NotNullWhen(true)] object value)
		{
			// Null, another type, or this class with other type arguments gives false. Otherwise
			// the members are compared in order with their default comparers.
			return value is BinderSecretInfo<T0, T1> obj
				&& EqualityComparer<T0>.Default.Equals(binderSecret, obj.binderSecret)
				&& EqualityComparer<T1>.Default.Equals(requiredHashAlgorithmId, obj.requiredHashAlgorithmId);
		}

		[DebuggerHidden]
		public override int GetHashCode() => (unchecked(-555745989 * -1521134295) +
			EqualityComparer<T0>.Default.GetHashCode(binderSecret)) * -1521134295 +
			EqualityComparer<T1>.Default.GetHashCode(requiredHashAlgorithmId);

		[DebuggerHidden]
		public override string ToString() =>
			string.Format(null, "<{0}ï¿½{1}>", binderSecret, requiredHashAlgorithmId);
	}
}
