/*
 * Immutable pair holding a T0 and a T1 fixed at construction and exposed read-only through two
 * properties. Equality is by value: both fields must match under EqualityComparer<T>.Default, and
 * the hash mixes the two fields the same way, so equal pairs hash alike.
 */
using System;
using System.Diagnostics;

namespace rtuin
{
	// readonly type holding a number of readonly members used by object code
	[DebuggerDisplay("{" + "ToString" + "()}")]
	[DebuggerStepThrough]
	internal sealed class iopbb<T0, T1>
	{
		private readonly T0 serializedCertificateMessage;
		private readonly T1 storeCertificateMessage;

		public iopbb(T0 serializedCertificateMessage, T1 storeCertificateMessage)
		{
			this.serializedCertificateMessage = serializedCertificateMessage;
			this.storeCertificateMessage = storeCertificateMessage;
		}

		public T0 SerializedCertificateMessage => this.serializedCertificateMessage;
		public T1 StoreCertificateMessage => this.storeCertificateMessage;

		#region optimized
		public override string ToString()
		{
			var e = new System.Text.StringBuilder();
			// StringBuilder.Append(object) appends nothing for null, so a null field shows as an
			// empty slot after the equals sign.
			e.Append("{ serializedCertificateMessage = ").Append(serializedCertificateMessage).Append(", storeCertificateMessage = ").Append(storeCertificateMessage).Append(" }");
			return e.ToString();
		}

		[DebuggerStepThrough]
		public override bool Equals(object value)
		{
			var p = value as iopbb<T0, T1>;

			if (p != null)
				if (System.Collections.Generic.EqualityComparer<T0>.Default.Equals(this.serializedCertificateMessage, p.serializedCertificateMessage))
					if (System.Collections.Generic.EqualityComparer<T1>.Default.Equals(this.storeCertificateMessage, p.storeCertificateMessage))
						return true;

			return false;
		}

		[DebuggerStepThrough]
		public override int GetHashCode()
		{
			int hashCode = 129826119;

			// unchecked makes the multiply-add wrap on overflow; field order matters, so swapping
			// the two values usually changes the hash.
			unchecked
			{
				hashCode = (hashCode * -1521134295) + System.Collections.Generic.EqualityComparer<T0>.Default.GetHashCode(this.serializedCertificateMessage);
				hashCode = (hashCode * -1521134295) + System.Collections.Generic.EqualityComparer<T1>.Default.GetHashCode(this.storeCertificateMessage);
			}

			return hashCode;
		}
		#endregion
	}
}
