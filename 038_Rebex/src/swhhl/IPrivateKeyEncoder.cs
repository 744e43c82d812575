/*
 * Sets the contract for converting between PrivateKeyInfo and its byte encoding in both
 * directions.
 */
using Rebex.Security.Cryptography.Pkcs;

namespace swhhl
{
	internal interface IPrivateKeyEncoder
	{
		PrivateKeyInfo Decode(byte[] data);
		byte[] Encode(PrivateKeyInfo keyInfo);
	}
}
