/*
 * Value type holding a certificate extension OID and its associated values as byte views, with an
 * IsValid flag that only the constructor sets. A default instance reports IsValid false, which
 * distinguishes it from a constructed filter. Equality and hashing use only the two byte views and
 * ignore the flag.
 */
using Rebex.Utils;

namespace Rebex.Net.Tls13.HandshakeProtocol.Extensions {
	internal struct OIDFilter : System.IEquatable<OIDFilter> {
		private readonly bool _isValid;
		private readonly ArrayView<byte> _certificateExtensionOid;
		private readonly ArrayView<byte> _certificateExtensionValues;

		public OIDFilter (ArrayView<byte> certificateExtensionOid, ArrayView<byte> certificateExtensionValues)
		{
			if (certificateExtensionOid == null)
				throw new System.ArgumentNullException ("certificateExtensionOid");
			if (certificateExtensionValues == null)
				throw new System.ArgumentNullException ("certificateExtensionValues");

			_certificateExtensionOid = certificateExtensionOid;
			_certificateExtensionValues = certificateExtensionValues;

			_isValid = true;
		}

		public bool IsValid
		{
			get { return _isValid; }
		}

		public ArrayView<byte> CertificateExtensionOid
		{
			get { return _certificateExtensionOid; }
		}

		public ArrayView<byte> CertificateExtensionValues
		{
			get { return _certificateExtensionValues; }
		}

		public bool Equals (OIDFilter other)
		{
			return CertificateExtensionOid.Equals (other.CertificateExtensionOid) && CertificateExtensionValues.Equals (other.CertificateExtensionValues);
		}

		public override bool Equals (object obj)
		{
			if (obj == null)
				return false;
			return obj is OIDFilter && Equals ((OIDFilter) obj);
		}

		public override int GetHashCode ()
		{
			unchecked {
				// Combines the two view hashes with the same multiply-by-397-and-XOR pattern as
				// the other value types here, so swapping OID and values generally changes the
				// hash.
				return (CertificateExtensionOid.GetHashCode () * 397) ^ CertificateExtensionValues.GetHashCode ();
			}
		}
	}
}
