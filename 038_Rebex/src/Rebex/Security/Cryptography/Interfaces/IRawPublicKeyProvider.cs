/*
 * Exposes the public key as a raw byte array.
 */
namespace Rebex.Security.Cryptography.Interfaces
{
	internal interface IRawPublicKeyProvider
	{
		byte[] GetRawPublicKey();
	}
}
