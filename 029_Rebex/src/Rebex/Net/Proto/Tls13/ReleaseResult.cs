/*
 * Pairs a base result with the value returned from releasing handshake resources as one immutable
 * holder. Equality, hashing and text cover both.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

// ReSharper disable all

namespace Rebex.Net.Proto.Tls13
{
	internal sealed class ReleaseResult<T0, T1>
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		readonly T0 baseResult;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		readonly T1 releaseHandshakeResources;

		public T0 BaseResult => baseResult;

		public T1 ReleaseHandshakeResources => releaseHandshakeResources;

		[DebuggerHidden]
		public ReleaseResult(
			T0 baseResult,
			T1 releaseHandshakeResources)
		{
			// Plain assignment keeps the given references as they are; no copy is made here.
			this.baseResult = baseResult;
			this.releaseHandshakeResources = releaseHandshakeResources;
		}

		[DebuggerHidden]
		public override bool Equals([NotNullWhen(true)] object value)
		{
			return value is ReleaseResult<T0, T1> obj
				&& EqualityComparer<T0>.Default.Equals(baseResult, obj.baseResult)
				&& EqualityComparer<T1>.Default.Equals(releaseHandshakeResources, obj.releaseHandshakeResources);
		}

		/// <summary>
		/// Seed times multiplier is a constant worked out at compile time. The base result's hash
		/// is added, the sum is multiplied again, and then the second member's hash is added.
		/// </summary>
		[DebuggerHidden]
		public override int GetHashCode() => (unchecked(-1242356149 * -1521134295) +
			EqualityComparer<T0>.Default.GetHashCode(baseResult)) * -1521134295 +
			EqualityComparer<T1>.Default.GetHashCode(releaseHandshakeResources);

		[DebuggerHidden]
		public override string ToString() =>
			string.Format(null, "{0}ß{1}", baseResult, releaseHandshakeResources);
	}
}
