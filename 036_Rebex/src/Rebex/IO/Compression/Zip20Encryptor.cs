/*
 * Encrypts ZIP 2.0 data by XORing each byte with the shared keystream, after which the keys
 * advance on the plaintext.
 */
namespace Rebex.IO.Compression
{
	using System.Security.Cryptography;

	/// <summary>
	/// Zip 2.0 encryption algorithm.
	/// </summary>
	internal class Zip20Encryptor : Zip20CryptoTransform
	{
		/// <summary>
		/// CTOR
		/// </summary>
		public Zip20Encryptor(byte[] password)
			: base(password)
		{
			return;
		}

		#region ICryptoTransform interface

		public override int TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
		{
			for (int i = inputCount; i > 0; i--)
			{
				byte b;
				b = inputBuffer[inputOffset++];
				outputBuffer[outputOffset++] = (byte)(b ^ DecryptByte());
				// The keys advance on the original byte, not the ciphertext, so that the decryptor
				// can reproduce them.
				UpdateKeys(b);
			}
			return inputCount;
		}
		#endregion

	}
}
