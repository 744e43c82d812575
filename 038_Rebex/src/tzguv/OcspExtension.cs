/*
 * Stores one extension as an OID, a criticality flag and value bytes. CreateNonce wraps the nonce
 * in a bzbqi before storing it, and TryGetNonce parses the stored bsbdb back through bzbqi.
 */
using System.Security.Cryptography;

namespace tzguv
{
	public class OcspExtension : xcjdg
	{
		public const string NonceOid = "1.3.6.1.5.5.7.48.1.2";

		public const string NoCheckOid = "1.3.6.1.5.5.7.48.1.5";

		internal OcspExtension()
		{
		}

		public OcspExtension(string oid, bool critical, byte[] value)
			: base(new wizuq(oid), critical, value)
		{
		}

		public static OcspExtension CreateNonce(byte[] nonce)
		{
			bzbqi octetString = new bzbqi(nonce);
			return new OcspExtension(NonceOid, critical: false, octetString.bbhma());
		}

		internal bool TryGetNonce(out byte[] nonce)
		{
			// A value that does not parse raises CryptographicException. It is reported as false
			// with a null nonce instead of being thrown.
			try
			{
				nonce = bzbqi.emivc(bsbdb).egvkl;
				return true;
			}
			catch (CryptographicException)
			{
				nonce = null;
				return false;
			}
		}
	}
}
