/*
 * Decrypts ZipCrypto data one byte at a time: each input byte is XORed with the next keystream
 * byte, and the resulting plaintext updates the keys.
 */
namespace ZipArchiving
{
	internal class ZipCryptoDecryptor : ZipCryptoTransformBase
	{
		public ZipCryptoDecryptor(string password) : base(password)
		{
		}

		public override int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
		{
			for (int i = inputCount; i > 0; i--)
			{
				byte value = (byte)(inputBuffer[inputOffset] ^ this.DecryptByte());
				inputOffset++;
				// The keys must be fed the plaintext, not the ciphertext, to stay in step with the
				// encryptor.
				this.UpdateKeys(value);
				outputBuffer[outputOffset] = value;
				outputOffset++;
			}
			return inputCount;
		}
	}
}
