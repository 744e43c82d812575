// ReSharper disable once CheckNamespace
namespace tjfzh
{
	internal enum CipherDirection
	{
		Encrypt = 1,
		Decrypt = 2,
		/// <summary>
		/// EncryptAndDecrypt is 3, which equals Encrypt | Decrypt.
		/// </summary>
		EncryptAndDecrypt = 3,
	}
}
