/*
 * Pairs a result with a set of new session ticket messages as one immutable holder that compares,
 * hashes and prints by both.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;

// ReSharper disable all

namespace Rebex.Net.Proto.Tls13
{
	internal sealed class SessionTicketResult<T0, T1>
	{
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		readonly T0 result;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		readonly T1 newSessionTicketMessages;

		public T0 Result => result;

		/// <summary>
		/// Returns the stored value itself. If it is a mutable object, changes made through it are
		/// seen by this instance, its equality and its hash.
		/// </summary>
		public T1 NewSessionTicketMessages => newSessionTicketMessages;

		[DebuggerHidden]
		public SessionTicketResult(
			T0 result,
			T1 newSessionTicketMessages)
		{
			this.result = result;
			this.newSessionTicketMessages = newSessionTicketMessages;
		}

		[DebuggerHidden]
		public override bool Equals([NotNullWhen(true)] object value)
		{
			// Messages are compared by their type's default comparer. For a collection type
			// without an Equals override, that is reference identity, not matching contents.
			return value is SessionTicketResult<T0, T1> obj
				&& EqualityComparer<T0>.Default.Equals(result, obj.result)
				&& EqualityComparer<T1>.Default.Equals(newSessionTicketMessages, obj.newSessionTicketMessages);
		}

		[DebuggerHidden]
		public override int GetHashCode() => (unchecked(2009809153 * -1521134295) +
			EqualityComparer<T0>.Default.GetHashCode(result)) * -1521134295 +
			EqualityComparer<T1>.Default.GetHashCode(newSessionTicketMessages);

		[DebuggerHidden]
		public override string ToString() =>
			string.Format(null, "<{0}â{1}>", result, newSessionTicketMessages);
	}
}
