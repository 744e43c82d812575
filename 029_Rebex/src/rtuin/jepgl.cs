/*
 * Immutable generic pair: the constructor stores a T0 and a T1 in readonly fields that two
 * properties return unchanged. Equals, GetHashCode and ToString each work over both fields,
 * comparing and hashing each one with its type's default equality comparer, and DebuggerDisplay
 * routes the debugger view through ToString.
 */
using System;
using System.Diagnostics;

namespace rtuin
{
	// readonly type holding a number of readonly members used by object code
	[DebuggerDisplay("{" + "ToString" + "()}")]
	[DebuggerStepThrough]
	internal sealed class jepgl<T0, T1>
	{
		private readonly T0 serializedCertificateVerifyMessage;
		private readonly T1 savedCertificateVerifyMessage;

		public jepgl(T0 serializedCertificateVerifyMessage, T1 savedCertificateVerifyMessage)
		{
			this.serializedCertificateVerifyMessage = serializedCertificateVerifyMessage;
			this.savedCertificateVerifyMessage = savedCertificateVerifyMessage;
		}

		public T0 SerializedCertificateVerifyMessage => this.serializedCertificateVerifyMessage;
		public T1 SavedCertificateVerifyMessage => this.savedCertificateVerifyMessage;

		#region optimized
		public override string ToString()
		{
			var e = new System.Text.StringBuilder();
			e.Append("{ serializedCertificateVerifyMessage = ").Append(serializedCertificateVerifyMessage).Append(", savedCertificateVerifyMessage = ").Append(savedCertificateVerifyMessage).Append(" }");
			return e.ToString();
		}

		[DebuggerStepThrough]
		public override bool Equals(object value)
		{
			// Only another jepgl with the same T0 and T1 can be equal; the default comparers
			// handle null fields, so two pairs of nulls are equal.
			var p = value as jepgl<T0, T1>;

			if (p != null)
				if (System.Collections.Generic.EqualityComparer<T0>.Default.Equals(this.serializedCertificateVerifyMessage, p.serializedCertificateVerifyMessage))
					if (System.Collections.Generic.EqualityComparer<T1>.Default.Equals(this.savedCertificateVerifyMessage, p.savedCertificateVerifyMessage))
						return true;

			return false;
		}

		[DebuggerStepThrough]
		public override int GetHashCode()
		{
			int hashCode = 651648336;

			// Each step multiplies the running hash by -1521134295 and adds one field's hash,
			// wrapping on overflow.
			unchecked
			{
				hashCode = (hashCode * -1521134295) + System.Collections.Generic.EqualityComparer<T0>.Default.GetHashCode(this.serializedCertificateVerifyMessage);
				hashCode = (hashCode * -1521134295) + System.Collections.Generic.EqualityComparer<T1>.Default.GetHashCode(this.savedCertificateVerifyMessage);
			}

			return hashCode;
		}
		#endregion
	}
}
