/*
 * Encrypts or decrypts one block of BlockSize bytes, reading at an input offset and writing at an
 * output offset.
 */
namespace fenronix
{
	internal interface IBlockTransform
	{
		int BlockSize { get; }

		void EncryptBlock(byte[] input, int inputOffset, byte[] output, int outputOffset);

		void DecryptBlock(byte[] input, int inputOffset, byte[] output, int outputOffset);
	}
}
