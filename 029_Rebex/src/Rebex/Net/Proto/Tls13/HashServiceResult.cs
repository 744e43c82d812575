/*
 * Pairs a result with a hash service object in an immutable holder that compares, hashes and
 * prints by both values.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

// ReSharper disable all

namespace Rebex.Net.Proto.Tls13
{
	internal sealed class HashServiceResult<T0, T1>
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		readonly T0 result;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		readonly T1 hashService;

		public T0 Result => result;

		public T1 HashService => hashService;

		[DebuggerHidden]
		public HashServiceResult(
			T0 result,
			T1 hashService)
		{
			this.result = result;
			this.hashService = hashService;
		}

		[DebuggerHidden]
		public override bool Equals([NotNullWhen(true)] object value)
		{
			// The pattern match rejects null before any member is read, which keeps the
			// NotNullWhen(true) note on the parameter true.
			return value is HashServiceResult<T0, T1> obj
				&& EqualityComparer<T0>.Default.Equals(result, obj.result)
				&& EqualityComparer<T1>.Default.Equals(hashService, obj.hashService);
		}

		/// <summary>
		/// Seed and multiplier are fixed for this class, so equal pairs hash the same within one
		/// process.
		/// </summary>
		[DebuggerHidden]
		public override int GetHashCode() => (unchecked(-1621458790 * -1521134295) +
			EqualityComparer<T0>.Default.GetHashCode(result)) * -1521134295 +
			EqualityComparer<T1>.Default.GetHashCode(hashService);

		[DebuggerHidden]
		public override string ToString() =>
			string.Format(null, "<{0}¡{1}>", result, hashService);
	}
}
