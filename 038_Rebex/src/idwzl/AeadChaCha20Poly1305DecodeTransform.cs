/*
 * Decrypts with ChaCha20-Poly1305 and verifies the result: slwvv stores the expected 16-byte tag,
 * and when the base class finishes a transformation after the length block, the computed tag is
 * compared with it and a mismatch throws CryptographicException.
 */
using System;
using System.Security.Cryptography;
using Rebex.Security.Cryptography;

namespace idwzl
{
	internal class AeadChaCha20Poly1305DecodeTransform : ChaCha20Poly1305TransformBase, wnymg
	{
		supgy<byte> _authTag;

		public AeadChaCha20Poly1305DecodeTransform(byte[] key) : base(key, TransformDirection.DirectionDecoder)
		{
		}

		/// <summary>
		/// Sets the authentication tag manually.
		/// </summary>
		/// <remarks>
		/// Makes a reference to the original array, doesn't copy the data.
		/// </remarks>
		public void slwvv(byte[] buffer, int offset, int count)
		{
			svbxn.vwibb(buffer, nameof(buffer), offset, nameof(offset), count, nameof(count));

			if (count != AuthTagSize)
				throw new ArgumentException(AuthTagInvalidLength);

			_authTag = lpujd.xyymf<byte>(buffer, offset, count);
		}

		protected override void OnTransformFinished()
		{
			base.OnTransformFinished();

			supgy<byte> generatedTag = computedTag;
			supgy<byte> expectedTag = _authTag;
			// Writes the MAC's tag into the pooled tag buffer that computedTag views.
			rypdc(generatedTag);

			if (!qhuzd.bmqne(generatedTag, expectedTag))
				throw new CryptographicException(AuthTagMismatch);
		}
	}
}
