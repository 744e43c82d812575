/*
 * Bundles a step result with a server hello result into one immutable value whose equality and
 * hash cover both members.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

// ReSharper disable all

namespace Rebex.Net.Proto.Tls13
{
	internal sealed class ServerHelloStepResult<T0, T1>
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		readonly T0 result;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		readonly T1 serverHelloResult;

		/// <summary>
		/// The getter only returns the stored field; nothing is computed or cached.
		/// </summary>
		public T0 Result => result;

		public T1 ServerHelloResult => serverHelloResult;

		[DebuggerHidden]
		public ServerHelloStepResult(
			T0 result,
			T1 serverHelloResult)
		{
			this.result = result;
			this.serverHelloResult = serverHelloResult;
		}

		[DebuggerHidden]
		public override bool Equals([NotNullWhen(true)] object value)
		{
			return value is ServerHelloStepResult<T0, T1> obj
				&& EqualityComparer<T0>.Default.Equals(result, obj.result)
				&& EqualityComparer<T1>.Default.Equals(serverHelloResult, obj.serverHelloResult);
		}

		/// <summary>
		/// Both members feed the code, so two pairs that share only their first member usually hash
		/// apart, while equal pairs hash alike.
		/// </summary>
		[DebuggerHidden]
		public override int GetHashCode() => (unchecked(-1077822850 * -1521134295) +
			EqualityComparer<T0>.Default.GetHashCode(result)) * -1521134295 +
			EqualityComparer<T1>.Default.GetHashCode(serverHelloResult);

		[DebuggerHidden]
		public override string ToString() =>
			string.Format(null, "ʤ{0}ʤ{1}ʤ", result, serverHelloResult);
	}
}
