namespace Rebex.IO.Compression {
	/// <summary>
	/// This class provides traditional PKWARE encryption of data. The unencrypted input is used to update keys.
	/// </summary>
	internal class PkwareEncryptor : PkwareCryptoTransform {
		/// <summary>
		/// Creates a new instance of the transform.
		/// </summary>
		/// <param name="verificationData">Password bytes.</param>
		public PkwareEncryptor(byte[] verificationData) : base(verificationData) {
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
			// Output is produced before the keys are updated, and the update uses the plaintext
			// byte. This mirrors the decryptor, which also updates with plaintext, so both stay in
			// step.
			for (int i = inputCount; i > 0; i--) {
				byte temp = inputBuffer[inputOffset++];
				outputBuffer[outputOffset++] = (byte)(temp ^ GetKeyByte());
				UpdateKeys(temp);
			}

			return inputCount;
		}
	}
}
