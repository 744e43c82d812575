using System;
using System.Diagnostics;

namespace rtuin
{
	// readonly type holding a number of readonly members used by object code
	[DebuggerDisplay("{" + "ToString" + "()}")]
	[DebuggerStepThrough]
	internal sealed class dzaav<T0, T1>
	{
		private readonly T0 fptts;
		private readonly T1 okkhh;

		/// <summary>
		/// Immutable after construction, so the pair can serve as a key.
		/// </summary>
		public dzaav(T0 finishedMessage, T1 handshakeMessageKeySchedulePair)
		{
			this.fptts = finishedMessage;
			this.okkhh = handshakeMessageKeySchedulePair;
		}

		public T0 xgffu => this.fptts;
		public T1 bkliw => this.okkhh;

		#region optimized
		public override string ToString()
		{
			var e = new System.Text.StringBuilder();
			e.Append("{ finishedMessage = ").Append(fptts).Append(", handshakeMessageKeySchedulePair = ").Append(okkhh).Append(" }");
			return e.ToString();
		}

		[DebuggerStepThrough]
		public override bool Equals(object value)
		{
			// Equal only when both members match by the default comparer; null and other types
			// give false.
			var p = value as dzaav<T0, T1>;

			if (p != null)
				if (System.Collections.Generic.EqualityComparer<T0>.Default.Equals(this.fptts, p.fptts))
					if (System.Collections.Generic.EqualityComparer<T1>.Default.Equals(this.okkhh, p.okkhh))
						return true;

			return false;
		}

		[DebuggerStepThrough]
		public override int GetHashCode()
		{
			// Hash combines both members in order, so swapped values usually hash differently.
			int hashCode = 171876024;

			unchecked
			{
				// Overflow in the multiply wraps by design inside unchecked.
				hashCode = (hashCode * -1521134295) + System.Collections.Generic.EqualityComparer<T0>.Default.GetHashCode(this.fptts);
				hashCode = (hashCode * -1521134295) + System.Collections.Generic.EqualityComparer<T1>.Default.GetHashCode(this.okkhh);
			}

			return hashCode;
		}
		#endregion
	}
}
