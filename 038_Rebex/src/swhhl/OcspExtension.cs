/*
 * Represents an OCSP extension: it builds a non-critical nonce extension whose value is the nonce
 * wrapped by tevwt, and reads such a value back with TryGetOctetString.
 */
using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;

namespace swhhl
{
	internal class OcspExtension : CertificateExtension
	{
		public const string NonceOid = "1.3.6.1.5.5.7.48.1.2";
		public const string NoCheckOid = "1.3.6.1.5.5.7.48.1.5";

		internal OcspExtension()
		{

		}

		public OcspExtension(string oid, bool critical, byte[] value)
			: base(new ObjectIdentifier(oid), critical, value)
		{
		}

		// Creates an extension with the nonce.
		public static OcspExtension CreateNonce(byte[] nonce)
		{
			tevwt octet = new tevwt(nonce);
			return new OcspExtension(NonceOid, false, octet.ljcsw());
		}

		internal bool TryGetOctetString(out byte[] value)
		{
			try
			{
				// Only a CryptographicException becomes false with a null value; any other
				// exception propagates.
				tevwt dest = tevwt.hawgt(this.Value);
				value = dest.omuwi;
				return true;
			}
			catch (System.Security.Cryptography.CryptographicException)
			{
				value = null;
				return false;
			}
		}
	}
}
