// ReSharper disable once CheckNamespace
namespace tjfzh
{
	/// <summary>
	/// IsSupported checks a zgvqq parameter set; Encrypt and Decrypt take the same kind of set.
	/// </summary>
	internal interface IAsymmetricCipher
	{
		bool IsSupported(zgvqq parameters);

		byte[] Encrypt(byte[] data, zgvqq parameters);

		byte[] Decrypt(byte[] data, zgvqq parameters);
	}
}
