/*
 * Pairs a result with a set of early secrets as one immutable value with member-wise equality and
 * hashing.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

// ReSharper disable all

namespace Rebex.Net.Proto.Tls13
{
	internal sealed class EarlySecretsResult<T0, T1>
	{
		/// <summary>
		/// Never browsable, so the debugger lists the public properties instead of these backing
		/// fields.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		readonly T0 result;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		readonly T1 earlySecrets;

		public T0 Result => result;

		public T1 EarlySecrets => earlySecrets;

		[DebuggerHidden]
		public EarlySecretsResult(
			T0 result,
			T1 earlySecrets)
		{
			this.result = result;
			this.earlySecrets = earlySecrets;
		}

		[DebuggerHidden]
		public override bool Equals([NotNullWhen(true)] object value)
		{
			// Each member is matched by its type's default comparer. A member type without its own
			// Equals override, such as an array, is therefore matched by reference only.
			return value is EarlySecretsResult<T0, T1> obj
				&& EqualityComparer<T0>.Default.Equals(result, obj.result)
				&& EqualityComparer<T1>.Default.Equals(earlySecrets, obj.earlySecrets);
		}

		[DebuggerHidden]
		public override int GetHashCode() => (unchecked(182356718 * -1521134295) +
			EqualityComparer<T0>.Default.GetHashCode(result)) * -1521134295 +
			EqualityComparer<T1>.Default.GetHashCode(earlySecrets);

		[DebuggerHidden]
		public override string ToString() =>
			string.Format(null, "WtLay5RuGVFvQWZUxtoH觲{0}WtLay5RuGVFvQWZUxtoH觲{1}WtLay5RuGVFvQWZUxtoHvy", result, earlySecrets);
	}
}
