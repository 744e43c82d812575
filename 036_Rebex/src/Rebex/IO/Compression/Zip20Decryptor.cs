/*
 * Decrypts ZIP 2.0 data by XORing each byte with the shared keystream and then feeding the
 * recovered plaintext into the key schedule.
 */
namespace Rebex.IO.Compression
{
	using System.Security.Cryptography;

	/// <summary>
	/// Zip 2.0 decryption algorithm.
	/// </summary>
	internal class Zip20Decryptor : Zip20CryptoTransform
	{
		/// <summary>
		/// CTOR
		/// </summary>
		public Zip20Decryptor(byte[] password)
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
				b = (byte)(inputBuffer[inputOffset++] ^ DecryptByte());
				// The keys are updated with the plaintext byte, just as the encryptor does, so
				// both sides keep identical key states.
				UpdateKeys(b);
				outputBuffer[outputOffset++] = b;
			}

			return inputCount;
		}

		#endregion

	}
}
