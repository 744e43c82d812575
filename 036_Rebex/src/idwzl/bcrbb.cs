/*
 * Traditional PKWARE encrypting transform. Each plaintext byte is XORed with a key-stream byte
 * from kledn.racwy and then fed back into the key schedule, so the key stream depends on every
 * plaintext byte seen so far. rcuuw is the matching decryptor.
 */
namespace idwzl
{
	/// <summary>
	/// Contains the encryption functionality for PKWARE.
	/// </summary>
	internal class bcrbb : kledn
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="bcrbb"/> class.
		/// </summary>
		/// <param name="password">User password</param>
		public bcrbb(byte[] password)
			: base(password)
		{
		}

		/// <summary>
		/// Transforms the specified region of the input byte array and copies the resulting transform to the specified region of the output byte array.
		/// </summary>
		/// <param name="inputBuffer">The input for which to compute the transform.</param>
		/// <param name="inputOffset">The offset into the input byte array from which to begin using data.</param>
		/// <param name="inputCount">The number of bytes in the input byte array to use as data.</param>
		/// <param name="outputBuffer">The output to which to write the transform.</param>
		/// <param name="outputOffset">The offset into the output byte array from which to begin writing data.</param>
		/// <returns>The number of bytes written.</returns>
		public override int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
		{
			for (int i = inputCount; i > 0; i--)
			{
				// The plaintext byte is kept because the key update below must use it, not the
				// ciphertext. rcuuw updates with the plaintext it recovers, so both sides stay in
				// step.
				byte temp = inputBuffer[inputOffset++];
				// The key-stream byte is taken before the key update. Swapping these two steps
				// would break agreement with rcuuw.
				outputBuffer[outputOffset++] = (byte)(temp ^ this.racwy());
				this.ttvrj(temp);
			}

			return inputCount;
		}
	}
}
