/*
 * Key agreement contract that returns its own public key and derives a secret from another encoded
 * public key.
 */
namespace lagni
{
	internal interface yelpj
	{
		byte[] GetPublicKey();

		byte[] DeriveSecret(byte[] encodedPublicKey);
	}
}
