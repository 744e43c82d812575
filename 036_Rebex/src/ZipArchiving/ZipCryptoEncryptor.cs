/*
 * Encrypts ZipCrypto data one byte at a time, XORing each plaintext byte with the keystream byte
 * from DecryptByte.
 */
namespace ZipArchiving
{
	internal class ZipCryptoEncryptor : ZipCryptoTransformBase
	{
		public ZipCryptoEncryptor(string password) : base(password)
		{
		}

		public override int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
		{
			for (int i = inputCount; i > 0; i--)
			{
				byte value = inputBuffer[inputOffset];
				inputOffset++;
				outputBuffer[outputOffset] = (byte)(value ^ this.DecryptByte());
				outputOffset++;
				// The keys are updated with the plaintext byte after it is encrypted, which is the
				// same order the decryptor uses.
				this.UpdateKeys(value);
			}
			return inputCount;
		}
	}
}
