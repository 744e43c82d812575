/*
 * Couples a result with the handshake secrets it produced in one immutable holder. It equals
 * another only when both members match.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

// ReSharper disable all

namespace Rebex.Net.Proto.Tls13
{
	internal sealed class HandshakeSecretsResult<T0, T1>
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		readonly T0 result;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		readonly T1 handshakeSecrets;

		public T0 Result => result;

		public T1 HandshakeSecrets => handshakeSecrets;

		[DebuggerHidden]
		public HandshakeSecretsResult(
			T0 result,
			T1 handshakeSecrets)
		{
			// No member is validated here: whatever is passed, null included, becomes part of
			// equality, hashing and the text form.
			this.result = result;
			this.handshakeSecrets = handshakeSecrets;
		}

		[DebuggerHidden]
		public override bool Equals([NotNullWhen(true)] object value)
		{
			return value is HandshakeSecretsResult<T0, T1> obj
				&& EqualityComparer<T0>.Default.Equals(result, obj.result)
				&& EqualityComparer<T1>.Default.Equals(handshakeSecrets, obj.handshakeSecrets);
		}

		[DebuggerHidden]
		public override int GetHashCode() => (unchecked(-51953239 * -1521134295) +
			EqualityComparer<T0>.Default.GetHashCode(result)) * -1521134295 +
			EqualityComparer<T1>.Default.GetHashCode(handshakeSecrets);

		/// <summary>
		/// Builds text from both members with a null provider, so the current culture formats them.
		/// A null member prints as empty text.
		/// </summary>
		[DebuggerHidden]
		public override string ToString() =>
			string.Format(null, "\u0006{0}\u0006{1}\u0006", result, handshakeSecrets);
	}
}
