/*
 * Decodes bytes into a PrivateKeyInfo and encodes it back to bytes.
 */
using Rebex.Security.Cryptography.Pkcs;

namespace velmetor
{
	internal interface IPrivateKeyCodec
	{
		PrivateKeyInfo Decode(byte[] data);

		byte[] Encode(PrivateKeyInfo privateKey);
	}
}
