/*
 * Immutable sealed pair of a T0 and a T1 value, set once in the constructor and read through two
 * properties. Equals and GetHashCode give it value semantics using each type's default equality
 * comparer, and ToString shows both values for the debugger display.
 */
using System;
using System.Diagnostics;

namespace rtuin
{
	// readonly type holding a number of readonly members used by object code
	[DebuggerDisplay("{" + "ToString" + "()}")]
	[DebuggerStepThrough]
	internal sealed class dzaav<T0, T1>
	{
		private readonly T0 finishedMessage;
		private readonly T1 handshakeMessageKeySchedulePair;

		public dzaav(T0 finishedMessage, T1 handshakeMessageKeySchedulePair)
		{
			this.finishedMessage = finishedMessage;
			this.handshakeMessageKeySchedulePair = handshakeMessageKeySchedulePair;
		}

		public T0 FinishedMessage => this.finishedMessage;
		public T1 HandshakeMessageKeySchedulePair => this.handshakeMessageKeySchedulePair;

		#region optimized
		public override string ToString()
		{
			var e = new System.Text.StringBuilder();
			e.Append("{ finishedMessage = ").Append(finishedMessage).Append(", handshakeMessageKeySchedulePair = ").Append(handshakeMessageKeySchedulePair).Append(" }");
			return e.ToString();
		}

		[DebuggerStepThrough]
		public override bool Equals(object value)
		{
			// The as cast yields null for null or for any other type, including dzaav with
			// different type arguments, so those compare unequal.
			var p = value as dzaav<T0, T1>;

			if (p != null)
				if (System.Collections.Generic.EqualityComparer<T0>.Default.Equals(this.finishedMessage, p.finishedMessage))
					if (System.Collections.Generic.EqualityComparer<T1>.Default.Equals(this.handshakeMessageKeySchedulePair, p.handshakeMessageKeySchedulePair))
						return true;

			return false;
		}

		[DebuggerStepThrough]
		public override int GetHashCode()
		{
			int hashCode = 171876024;

			// Overflow wraps instead of throwing, and pairs that are equal under Equals hash the
			// same.
			unchecked
			{
				hashCode = (hashCode * -1521134295) + System.Collections.Generic.EqualityComparer<T0>.Default.GetHashCode(this.finishedMessage);
				hashCode = (hashCode * -1521134295) + System.Collections.Generic.EqualityComparer<T1>.Default.GetHashCode(this.handshakeMessageKeySchedulePair);
			}

			return hashCode;
		}
		#endregion
	}
}
