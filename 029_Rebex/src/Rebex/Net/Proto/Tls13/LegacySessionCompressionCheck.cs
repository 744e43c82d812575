/*
 * Keeps the outcomes of two checks, on the legacy session and on compression, as one immutable
 * pair. The pair is compared, hashed and printed by both values.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

// ReSharper disable all

namespace Rebex.Net.Proto.Tls13
{
	internal sealed class LegacySessionCompressionCheck<T0, T1>
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		readonly T0 legacySessionResult;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		readonly T1 compressionResult;

		public T0 LegacySessionResult => legacySessionResult;

		public T1 CompressionResult => compressionResult;

		/// <summary>
		/// The constructor parameter names differ from the property names. Callers using named
		/// arguments must write checkLegacySessionResult and checkCompressionResult.
		/// </summary>
		[DebuggerHidden]
		public LegacySessionCompressionCheck(
			T0 checkLegacySessionResult,
			T1 checkCompressionResult)
		{
			legacySessionResult = checkLegacySessionResult;
			compressionResult = checkCompressionResult;
		}

		[DebuggerHidden]
		public override bool Equals([NotNullWhen(true)] object value)
		{
			// The legacy session outcome is compared first. The compression outcome is compared
			// only when the first ones match, because && stops at the first false.
			return value is LegacySessionCompressionCheck<T0, T1> obj
				&& EqualityComparer<T0>.Default.Equals(legacySessionResult, obj.legacySessionResult)
				&& EqualityComparer<T1>.Default.Equals(compressionResult, obj.compressionResult);
		}

		[DebuggerHidden]
		public override int GetHashCode() => (unchecked(1009226897 * -1521134295) +
			EqualityComparer<T0>.Default.GetHashCode(legacySessionResult)) * -1521134295 +
			EqualityComparer<T1>.Default.GetHashCode(compressionResult);

		[DebuggerHidden]
		public override string ToString() =>
			string.Format(null, "<{0}Îµ{1}>", legacySessionResult, compressionResult);
	}
}
