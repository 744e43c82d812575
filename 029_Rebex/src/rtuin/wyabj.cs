/*
 * Holds two generic results side by side in readonly fields set by the constructor. Its overrides
 * treat it as a value: two instances are equal when both fields are equal by the default comparer,
 * the hash combines both fields, and ToString prints them for the debugger display.
 */
using System;
using System.Diagnostics;

namespace rtuin
{
	// readonly type holding a number of readonly members used by object code
	[DebuggerDisplay("{" + "ToString" + "()}")]
	[DebuggerStepThrough]
	internal sealed class wyabj<T0, T1>
	{
		private readonly T0 postHandshakeAuthAllowedResult;
		private readonly T1 checkNonEmptyContextResult;

		public wyabj(T0 postHandshakeAuthAllowedResult, T1 checkNonEmptyContextResult)
		{
			this.postHandshakeAuthAllowedResult = postHandshakeAuthAllowedResult;
			this.checkNonEmptyContextResult = checkNonEmptyContextResult;
		}

		public T0 PostHandshakeAuthAllowedResult => this.postHandshakeAuthAllowedResult;
		public T1 CheckNonEmptyContextResult => this.checkNonEmptyContextResult;

		#region optimized
		public override string ToString()
		{
			var e = new System.Text.StringBuilder();
			e.Append("{ postHandshakeAuthAllowedResult = ").Append(postHandshakeAuthAllowedResult).Append(", checkNonEmptyContextResult = ").Append(checkNonEmptyContextResult).Append(" }");
			return e.ToString();
		}

		[DebuggerStepThrough]
		public override bool Equals(object value)
		{
			// A null argument or an object of another type fails the cast and returns false; the
			// second field is compared only when the first one matches.
			var p = value as wyabj<T0, T1>;

			if (p != null)
				if (System.Collections.Generic.EqualityComparer<T0>.Default.Equals(this.postHandshakeAuthAllowedResult, p.postHandshakeAuthAllowedResult))
					if (System.Collections.Generic.EqualityComparer<T1>.Default.Equals(this.checkNonEmptyContextResult, p.checkNonEmptyContextResult))
						return true;

			return false;
		}

		[DebuggerStepThrough]
		public override int GetHashCode()
		{
			int hashCode = -1550048426;

			// Starts from a fixed seed and folds in each field with a multiply-add; unchecked
			// keeps wraparound from throwing.
			unchecked
			{
				hashCode = (hashCode * -1521134295) + System.Collections.Generic.EqualityComparer<T0>.Default.GetHashCode(this.postHandshakeAuthAllowedResult);
				hashCode = (hashCode * -1521134295) + System.Collections.Generic.EqualityComparer<T1>.Default.GetHashCode(this.checkNonEmptyContextResult);
			}

			return hashCode;
		}
		#endregion
	}
}
