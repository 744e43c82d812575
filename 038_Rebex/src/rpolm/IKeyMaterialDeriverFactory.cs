/*
 * Creates a KeyMaterialDeriver from a secret byte array.
 */
namespace rpolm
{
	internal interface IKeyMaterialDeriverFactory
	{
		Rebex.Security.Cryptography.KeyMaterialDeriver CreateDeriver(byte[] secret);
	}
}
