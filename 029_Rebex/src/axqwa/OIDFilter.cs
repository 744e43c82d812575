/*
 * Holds a certificate extension OID and its values as byte views. Only the constructor sets
 * IsValid. Equality and hashing use both views but not IsValid.
 */
namespace axqwa
{
	using System;
	using Rebex;
	using Rebex.Net;

	internal struct OIDFilter : IEquatable<OIDFilter>
	{
		public OIDFilter(ArrayView<byte> certificateExtensionOid, ArrayView<byte> certificateExtensionValues)
			: this()
		{
			// Each view is compared with one made from a null array, and a match is refused.
			if (certificateExtensionOid == (ArrayView<byte>)(byte[])null) {
				throw new ArgumentNullException(nameof(certificateExtensionOid));
			}

			if (certificateExtensionValues == (ArrayView<byte>)(byte[])null) {
				throw new ArgumentNullException(nameof(certificateExtensionValues));
			}

			ExtensionOid = certificateExtensionOid;
			ExtensionValues = certificateExtensionValues;
			IsValid = true;
		}


		public bool IsValid { get; }

		public ArrayView<byte> ExtensionOid { get; }

		public ArrayView<byte> ExtensionValues { get; }


		public bool Equals(OIDFilter other)
		{
			if (ExtensionOid.Equals(other.ExtensionOid)) {
				return ExtensionValues.Equals(other.ExtensionValues);
			}

			return false;
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj)) {
				return false;
			}

			return obj is OIDFilter && Equals((OIDFilter)obj);
		}

		public override int GetHashCode()
		{
			// Multiplies the OID hash by 397 before xoring in the hash of the values.
			return ExtensionOid.GetHashCode() * 397 ^ ExtensionValues.GetHashCode();
		}
	}
}
