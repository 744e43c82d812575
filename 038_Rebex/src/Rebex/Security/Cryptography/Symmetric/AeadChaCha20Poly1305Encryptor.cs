using System;
using System.Security.Cryptography;

using Rebex.Utils;

namespace Rebex.Security.Cryptography.Symmetric
{
	/// <summary>
	/// AEAD ChaCha20-Poly1305 encryptor (RFC 8439).
	/// </summary>
	internal class AeadChaCha20Poly1305Encryptor
		: AeadChaCha20Poly1305TransformBase, IGcmEncryptor
	{
		/// <summary>
		/// Initializes instance of <see cref="AeadChaCha20Poly1305Encryptor"/> class with specified key.
		/// </summary>
		/// <param name="key">Encryption/decryption key.</param>
		public AeadChaCha20Poly1305Encryptor(byte[] key)
			: base(key, AuthenticationMode.AuthenticateOutput)
		{
		}

		/// <summary>
		/// Copies authentication tag. Tag is computed after <see cref="TransformFinalBlockForAead(byte[], int, int, out int)"/>.
		/// </summary>
		public int CopyAuthTagTo(byte[] buffer, int offset)
		{
			// The tag is only valid after the final block. The buffer needs 16 bytes from offset,
			// and the return value is the number of bytes written.
			GetAuthTag(buffer.AsSpan(offset, 16));
			return 16;
		}
	}
}
