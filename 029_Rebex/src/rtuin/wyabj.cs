using System;
using System.Diagnostics;

namespace rtuin
{
	// readonly type holding a number of readonly members used by object code
	[DebuggerDisplay("{" + "ToString" + "()}")]
	[DebuggerStepThrough]
	internal sealed class wyabj<T0, T1>
	{
		private readonly T0 wtays;
		private readonly T1 oento;

		/// <summary>
		/// Both values are fixed at construction, keeping Equals and GetHashCode consistent over
		/// the pair's lifetime.
		/// </summary>
		public wyabj(T0 postHandshakeAuthAllowedResult, T1 checkNonEmptyContextResult)
		{
			this.wtays = postHandshakeAuthAllowedResult;
			this.oento = checkNonEmptyContextResult;
		}

		public T0 xodsl => this.wtays;
		public T1 ywjtr => this.oento;

		#region optimized
		public override string ToString()
		{
			var e = new System.Text.StringBuilder();
			e.Append("{ postHandshakeAuthAllowedResult = ").Append(wtays).Append(", checkNonEmptyContextResult = ").Append(oento).Append(" }");
			return e.ToString();
		}

		[DebuggerStepThrough]
		public override bool Equals(object value)
		{
			// Returns false for null or for a different type; both members must match by their
			// default comparer.
			var p = value as wyabj<T0, T1>;

			if (p != null)
				if (System.Collections.Generic.EqualityComparer<T0>.Default.Equals(this.wtays, p.wtays))
					if (System.Collections.Generic.EqualityComparer<T1>.Default.Equals(this.oento, p.oento))
						return true;

			return false;
		}

		[DebuggerStepThrough]
		public override int GetHashCode()
		{
			// Each pair type uses its own seed, with overflow wrapping inside the unchecked block.
			int hashCode = -1550048426;

			unchecked
			{
				// Null members are hashed through the default comparer without throwing.
				hashCode = (hashCode * -1521134295) + System.Collections.Generic.EqualityComparer<T0>.Default.GetHashCode(this.wtays);
				hashCode = (hashCode * -1521134295) + System.Collections.Generic.EqualityComparer<T1>.Default.GetHashCode(this.oento);
			}

			return hashCode;
		}
		#endregion
	}
}
