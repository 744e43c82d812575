/*
 * Traditional PKWARE decrypting transform. Each byte is XORed with racwy's key-stream byte, and
 * the recovered plaintext then updates the keys, mirroring bcrbb.
 */
namespace idwzl
{
	internal class rcuuw : kledn
	{
		public rcuuw(byte[] password)
			: base(password)
		{
		}

		public override int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
		{
			for (int i = inputCount; i > 0; i--)
			{
				byte temp = (byte)(inputBuffer[inputOffset++] ^ this.racwy());
				this.ttvrj(temp);
				outputBuffer[outputOffset++] = temp;
			}

			return inputCount;
		}
	}
}
