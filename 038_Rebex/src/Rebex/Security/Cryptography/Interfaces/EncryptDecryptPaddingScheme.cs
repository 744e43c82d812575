/*
 * Padding choice for asymmetric encryption; values start at one, so the default zero names no
 * scheme.
 */
namespace Rebex.Security.Cryptography.Interfaces
{
	internal enum EncryptDecryptPaddingScheme
	{
		Pkcs1 = 1,
		Oaep = 2,
	}
}
