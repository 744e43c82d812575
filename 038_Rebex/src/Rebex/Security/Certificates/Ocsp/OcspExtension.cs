using Rebex.Security.Cryptography;
using Rebex.Security.Cryptography.Asn1;
using Rebex.Security.Certificates.Extensions;

namespace Rebex.Security.Certificates.Ocsp
{
	/// <summary>
	/// Represents any X.509 OCSP extension, either a predefined extension or
	/// a custom, not supported extension, depending on the derived class.
	/// </summary>
	internal class OcspExtension : CertificateExtension
	{
		/// <summary>
		/// Identifier of the OID that is used to represent the
		/// nonce X.509 request extension
		///
		/// This extension is used in an OCSP REQUEST to determine whether a
		/// certain OCSP EXCHANGE is replayed (enables prohibition of replay attacks).
		/// </summary>
		public const string NonceExtensionOid = "1.3.6.1.5.5.7.48.1.2";

		/// <summary>
		/// Identifier of the OID that is used to represent the
		/// OCSP no check X.509 extension.
		/// </summary>
		public const string OcspNoCheckExtensionOid = "1.3.6.1.5.5.7.48.1.5";

		/// <summary>
		/// Used when decoding; the OID, criticality and data are filled in from the encoded
		/// extension.
		/// </summary>
		internal OcspExtension()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="OcspExtension"/> class
		/// with a specified OID, a value that specifies whether the
		/// certificate extension is critical, and encoded data about the
		/// extension.
		/// </summary>
		public OcspExtension(string oid, bool critical, byte[] data)
			: base(new ObjectIdentifier(oid), critical, data)
		{
		}

		/// <summary>
		/// The nonce is stored as an encoded OCTET STRING rather than raw bytes, and the extension
		/// is always marked non-critical.
		/// </summary>
		public static OcspExtension CreateNonceExtension(byte[] nonce)
		{
			return new OcspExtension(NonceExtensionOid, false, new OctetStringNode(nonce).ToBytes());
		}
	}
}
