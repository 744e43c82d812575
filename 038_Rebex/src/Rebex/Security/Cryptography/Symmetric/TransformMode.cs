/*
 * Encrypt or decrypt direction; zero is Invalid, so a default-initialized value reads as Invalid.
 */
namespace Rebex.Security.Cryptography.Symmetric
{
	internal enum TransformMode
	{
		Invalid = 0,
		Encrypt = 1,
		Decrypt = 2
	}
}
