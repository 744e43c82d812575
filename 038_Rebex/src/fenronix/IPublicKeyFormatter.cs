using Rebex.Security.Cryptography.Pkcs;

namespace fenronix
{
	internal interface IPublicKeyFormatter
	{
		/// <summary>
		/// Converts between raw bytes and PublicKeyInfo in both directions.
		/// </summary>
		PublicKeyInfo DecodePublicKey(byte[] p0);

		byte[] EncodePublicKey(PublicKeyInfo p0);
	}
}
