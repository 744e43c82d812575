/*
 * Named integer tags for asymmetric algorithm kinds, separating the public and private variants by
 * name, with None as zero.
 */
namespace Rebex.Security.Cryptography.Cng
{
	internal enum BCryptAsymmetricAlgorithmTag
	{
		None = 0,
		DsaTag = 0x45435300,
		DiffieHellmanTag = 0x45434B00,
		GenericPublicDSATag = 0x45434450,
		GenericPrivateDSATag = 0x45434456,
		GenericPublicECDHTag = 0x45434B50,
		GenericPrivateECDHTag = 0x45434B56,
		GenericDsaTag = 0x45434400,
		GenericECDHTag = 0x45434B,
	}
}
