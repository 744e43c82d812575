using System;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;

using Rebex.Utils;

namespace Rebex.Security.Cryptography.Symmetric
{
	/// <summary>
	/// AEAD ChaCha20-Poly1305 decryptor (RFC 8439).
	/// </summary>
	internal class AeadChaCha20Poly1305Decryptor
		: AeadChaCha20Poly1305TransformBase, IGcmDecryptor
	{
		private ArrayView<byte> _expectedAuthTag;

		/// <summary>
		/// Initializes instance of <see cref="AeadChaCha20Poly1305Decryptor"/> class with specified key.
		/// </summary>
		/// <param name="key">Encryption/decryption key.</param>
		public AeadChaCha20Poly1305Decryptor(byte[] key)
			: base(key, AuthenticationMode.AuthenticateInput)
		{
		}

		/// <summary>
		/// Sets expected authentication tag. Tag is checked after <see cref="TransformFinalBlockForAead(byte[], int, int, out int)"/>.
		/// </summary>
		public void SetAuthTag(byte[] buffer, int offset, int count)
		{
			hlyiy.PlatformUtils.CheckBufferArguments(buffer, "buffer", offset, "offset", count, "count");
			// A Poly1305 tag is always 16 bytes; truncated tags are rejected.
			if (count != 16)
				throw new ArgumentException(AUTH_TAG_SIZE_ERROR);

			_expectedAuthTag = buffer.AsMemory(offset, count);
		}

		protected override void OnTransformFinished()
		{
			// The base class completes the transform first, so the computed tag covers all
			// processed data before the comparison.
			base.OnTransformFinished();

			ArrayView<byte> currentAuthTag = _currentAuthTagStorage;
			ArrayView<byte> expectedAuthTag = _expectedAuthTag;

			GetAuthTag(currentAuthTag);

			// A constant-time comparison keeps the time taken from revealing how many leading tag
			// bytes match.
			if (!ByteArrayHelper.CompareConstantTime(currentAuthTag, expectedAuthTag))
			{
				throw new CryptographicException(
					AUTHENTICATION_TAG_CHECK_FAILED_ERROR);
			}
		}
	}
}
