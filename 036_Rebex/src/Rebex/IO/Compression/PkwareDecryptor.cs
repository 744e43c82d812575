namespace Rebex.IO.Compression {
	/// <summary>
	/// This class provides decryption of data. The decrypted output is used to update keys.
	/// </summary>
	internal class PkwareDecryptor : PkwareCryptoTransform {
		/// <summary>
		/// Creates a new instance of the transform.
		/// </summary>
		/// <param name="verificationData">Password bytes.</param>
		public PkwareDecryptor(byte[] verificationData) : base(verificationData) {
		}

		/// <summary>
		/// Encrypt or decrypt the input, output is put to the output buffer.
		/// </summary>
		/// <param name="inputBuffer">A byte array containing data to be processed.</param>
		/// <param name="inputOffset">The offset into <c>inputBuffer</c> at which to begin processing.</param>
		/// <param name="inputCount">The size, in bytes, of the data in <c>inputBuffer</c></param>
		/// <param name="outputBuffer">A byte array to recieve processed data.</param>
		/// <param name="outputOffset">Position where output should be put.</param>
		/// <returns>The size, in bytes, of the resulting data in <c>outputBuffer</c>.</returns>
		public override int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset) {
			for (int i = inputCount; i > 0; i--) {
				// The decryptor decrypts first and then updates the keys with the plaintext,
				// matching the encryptor's key sequence.
				byte temp = (byte)(inputBuffer[inputOffset++] ^ GetKeyByte());
				UpdateKeys(temp);
				outputBuffer[outputOffset++] = temp;
			}

			return inputCount;
		}
	}
}
