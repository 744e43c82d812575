/*
 * Creates a KeyMaterialDeriver from a secret given as a byte array.
 */
using Rebex.Security.Cryptography;

namespace fenronix
{
	internal interface IKeyMaterialDeriverFactory
	{
		KeyMaterialDeriver Create(byte[] secret);
	}
}
