using System;
using System.Security.Cryptography;
namespace gxmkg
{
	/// <exclude />
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	internal class zfmmh : iuxuw
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="zfmmh"/> class
		/// for encryption using given key.
		/// </summary>
		/// <param name="key">Key value to use.</param>
		public zfmmh(byte[] key) : base(key) { }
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
				// Keys are updated with the plaintext byte, so encryption must advance with the
				// byte before it is encrypted.
				var b = inputBuffer[inputOffset++];
				// The key-stream byte is taken before the key update; swapping these two steps
				// would make the output unreadable by decryption.
				outputBuffer[outputOffset++] = (Byte)(b ^ this.vdlov());
				this.txunq(b);
			}
			return inputCount;
		}
	}
}
