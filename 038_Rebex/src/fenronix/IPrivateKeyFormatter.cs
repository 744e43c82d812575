using Rebex.Security.Cryptography.Pkcs;

namespace fenronix
{
	/// <summary>
	/// Converts between raw bytes and PrivateKeyInfo in both directions.
	/// </summary>
	internal interface IPrivateKeyFormatter
	{
		PrivateKeyInfo DecodePrivateKey(byte[] p0);

		byte[] EncodePrivateKey(PrivateKeyInfo p0);
	}
}
