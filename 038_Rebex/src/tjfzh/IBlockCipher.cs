// ReSharper disable once CheckNamespace
namespace tjfzh
{
	/// <summary>
	/// Single-block cipher: each call transforms one BlockSize block from inputOffset to
	/// outputOffset.
	/// </summary>
	internal interface IBlockCipher
	{
		int BlockSize
		{
			get;
		}

		void EncryptBlock(byte[] input, int inputOffset, byte[] output, int outputOffset);

		void DecryptBlock(byte[] input, int inputOffset, byte[] output, int outputOffset);
	}
}
