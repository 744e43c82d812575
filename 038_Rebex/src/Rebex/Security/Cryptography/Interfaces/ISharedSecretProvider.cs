/*
 * Attempts to compute shared secret bytes from another party's raw public key.
 */
namespace Rebex.Security.Cryptography.Interfaces
{
	internal interface ISharedSecretProvider
	{
		byte[] TryGetSharedSecret(byte[] otherRawPublicKey);
	}
}
