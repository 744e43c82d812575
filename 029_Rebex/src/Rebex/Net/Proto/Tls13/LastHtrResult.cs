/*
 * Carries a result together with a LastHtr value as one immutable pair with member-wise equality,
 * hashing and formatting.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

// ReSharper disable all

namespace Rebex.Net.Proto.Tls13
{
	/// <summary>
	/// The readonly fields only fix which values are held. If a referenced object's own state
	/// changes, the comparisons and hash here follow it.
	/// </summary>
	internal sealed class LastHtrResult<T0, T1>
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		readonly T0 result;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		readonly T1 lastHtr;

		public T0 Result => result;

		public T1 LastHtr => lastHtr;

		[DebuggerHidden]
		public LastHtrResult(
			T0 result,
			T1 lastHtr)
		{
			this.result = result;
			this.lastHtr = lastHtr;
		}

		[DebuggerHidden]
		public override bool Equals([NotNullWhen(true)] object value)
		{
			return value is LastHtrResult<T0, T1> obj
				&& EqualityComparer<T0>.Default.Equals(result, obj.result)
				&& EqualityComparer<T1>.Default.Equals(lastHtr, obj.lastHtr);
		}

		[DebuggerHidden]
		public override int GetHashCode() => (unchecked(380824090 * -1521134295) +
			EqualityComparer<T0>.Default.GetHashCode(result)) * -1521134295 +
			EqualityComparer<T1>.Default.GetHashCode(lastHtr);

		/// <summary>
		/// Both members fill the {0} and {1} slots of a fixed literal, in that order.
		/// </summary>
		[DebuggerHidden]
		public override string ToString() =>
			string.Format(null, "êêæêê°êê≤{0}êê≤{1}êê≤", result, lastHtr);
	}
}
