/*
 * Returns a key material deriver built from the other party's raw public key.
 */
namespace Rebex.Security.Cryptography.Interfaces
{
	internal interface IKeyMaterialDeriverProvider
	{
		KeyMaterialDeriver GetKeyMaterialDeriver(byte[] otherRawPublicKey);
	}
}
