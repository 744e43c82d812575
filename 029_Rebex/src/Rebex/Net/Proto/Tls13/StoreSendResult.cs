/*
 * Pairs a store result with the messages still to be sent as one immutable value. Equality,
 * hashing and text cover both.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

// ReSharper disable all

namespace Rebex.Net.Proto.Tls13
{
	/// <summary>
	/// Two instances are equal when both pairs of members are equal by default comparers; they need
	/// not be the same object.
	/// </summary>
	internal sealed class StoreSendResult<T0, T1>
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		readonly T0 storeResult;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		readonly T1 toBeSendMessages;

		public T0 StoreResult => storeResult;

		public T1 ToBeSendMessages => toBeSendMessages;

		[DebuggerHidden]
		public StoreSendResult(
			T0 storeResult,
			T1 toBeSendMessages)
		{
			this.storeResult = storeResult;
			this.toBeSendMessages = toBeSendMessages;
		}

		[DebuggerHidden]
		public override bool Equals([NotNullWhen(true)] object value)
		{
			return value is StoreSendResult<T0, T1> obj
				&& EqualityComparer<T0>.Default.Equals(storeResult, obj.storeResult)
				&& EqualityComparer<T1>.Default.Equals(toBeSendMessages, obj.toBeSendMessages);
		}

		[DebuggerHidden]
		public override int GetHashCode() => (unchecked(-1499415164 * -1521134295) +
			EqualityComparer<T0>.Default.GetHashCode(storeResult)) * -1521134295 +
			EqualityComparer<T1>.Default.GetHashCode(toBeSendMessages);

		/// <summary>
		/// Passes null as the format provider, so current-culture formatting applies to both
		/// members.
		/// </summary>
		[DebuggerHidden]
		public override string ToString() =>
			string.Format(null, "ÐÐ¡Ð{0}Ð{1}Ð²", storeResult, toBeSendMessages);
	}
}
