/*
 * A block cipher with a fixed BlockSize that encrypts or decrypts a block read from input at
 * inputOffset and written into output at outputOffset.
 */
namespace blhug {
	internal interface IBlockCipher {
		int BlockSize { get; }

		void EncryptBlock(byte[] input, int inputOffset, byte[] output, int outputOffset);

		void DecryptBlock(byte[] input, int inputOffset, byte[] output, int outputOffset);
	}
}
