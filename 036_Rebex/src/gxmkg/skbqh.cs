using System;
using System.Security.Cryptography;
namespace gxmkg
{
	/// <exclude />
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	internal class skbqh : iuxuw
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="skbqh"/> class
		/// for decryption using given key.
		/// </summary>
		/// <param name="key">Key value to use.</param>
		public skbqh(byte[] key) : base(key) { }

		/// <summary>
		/// Transforms the specified region of the input byte array and copies the resulting transform to the specified region of the output byte array.
		/// </summary>
		/// <param name="inputBuffer">The input for which to compute the transform.</param>
		/// <param name="inputOffset">The offset into the input byte array from which to begin using data.</param>
		/// <param name="inputCount">The number of bytes in the input byte array to use as data.</param>
		/// <param name="outputBuffer">The output to which to write the transform.</param>
		/// <param name="outputOffset">The offset into the output byte array from which to begin writing data.</param>
		/// <returns>
		/// The number of bytes written.
		/// </returns>
		public override int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
		{
			for (int i = inputCount; i > 0; i--)
			{
				// The ciphertext is decrypted first because keys must advance with the plaintext,
				// matching encryption.
				var b = (Byte)(inputBuffer[inputOffset++] ^ this.vdlov());
				// Keys are updated before the next byte, so any corrupted byte also garbles all
				// data that follows.
				this.txunq(b);
				outputBuffer[outputOffset++] = b;
			}
			return inputCount;
		}
	}
}
