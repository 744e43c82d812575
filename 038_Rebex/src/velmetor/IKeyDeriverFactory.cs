/*
 * Creates a KeyMaterialDeriver from a secret byte array.
 */
using Rebex.Security.Cryptography;

namespace velmetor
{
	internal interface IKeyDeriverFactory
	{
		KeyMaterialDeriver CreateDeriver(byte[] secret);
	}
}
