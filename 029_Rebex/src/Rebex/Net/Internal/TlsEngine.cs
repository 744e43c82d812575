/*
 * Encrypts and decrypts TLS records in place with an AEAD cipher. Its 12-byte nonce is the fixed
 * nonce with the last 8 bytes XORed by a per-direction record counter. The additional data is the
 * 8-byte counter followed by the 5-byte header carrying the plaintext length, and the 16-byte tag
 * follows the ciphertext.
 */
using System;

namespace Rebex.Net.Internal
{
	/// <summary>
	/// Encrypts TLS records with an authenticated cipher using a sequence-derived nonce.
	/// </summary>
	internal class TlsXorNonceEncryptor : TlsXorNonceCipher
	{
		private readonly IAeadEncryptor _cipher;
		private long _counter;

		public TlsXorNonceEncryptor(IAeadEncryptor cipher, byte[] nonce)
			: base(nonce)
		{
			_cipher = cipher;
		}

		public override int Process(byte[] data, int length)
		{
			BinaryUtil.WriteInt64(AdditionalData, 0, _counter);
			_counter++;
			// The header is copied before its length is rewritten, so it still carries the
			// plaintext length.
			Array.Copy(data, 0, AdditionalData, 8, 5);

			FixedNonce.CopyTo(NonceBytes, 0);
			for (int i = 0; i < 8; i++)
				NonceBytes[i + 4] ^= AdditionalData[i];

			var messageSegment = new ArraySlice<byte>(data, 5, length - 5);

			int totalLength = _cipher.Encrypt(messageSegment, messageSegment, NonceBuffer,
				ArrayUtil.Slice(data, 5 + messageSegment.Count, 16), AdditionalDataBuffer);
			totalLength += 16; // generated auth tag length
			// Example: 100 payload bytes give length 105, and with Encrypt returning 100 the total
			// is 121 and the header length becomes 116.
			totalLength += 5; // record header length

			data[3] = (byte)((totalLength - 5) >> 8);
			data[4] = (byte)((totalLength - 5) >> 0);

			return totalLength;
		}

		public override void Dispose()
		{
			((IDisposable)_cipher).Dispose();
		}
	}

	/// <summary>
	/// Decrypts TLS records with an authenticated cipher using a sequence-derived nonce.
	/// </summary>
	internal class TlsXorNonceDecryptor : TlsXorNonceCipher
	{
		private readonly IAeadDecryptor _cipher;
		private long _counter;

		public TlsXorNonceDecryptor(IAeadDecryptor cipher, byte[] nonce)
			: base(nonce)
		{
			_cipher = cipher;
		}

		public override int Process(byte[] data, int length)
		{
			var authTagSegment = new ArraySlice<byte>(data, length - 16, 16);
			length -= 16;

			// The length is set back to the plaintext length before the header goes into the
			// additional data, so it matches what the encryptor authenticated.
			data[3] = (byte)((length - 5) >> 8);
			data[4] = (byte)((length - 5) >> 0);

			Array.Copy(data, 0, AdditionalData, 8, 5);
			BinaryUtil.WriteInt64(AdditionalData, 0, _counter);
			_counter++;

			FixedNonce.CopyTo(NonceBytes, 0);
			for (int i = 0; i < 8; i++)
				NonceBytes[i + 4] ^= AdditionalData[i];

			try
			{
				var messageSegment = new ArraySlice<byte>(data, 5, length - 5);
				return _cipher.Decrypt(messageSegment, messageSegment, NonceBuffer, authTagSegment, AdditionalDataBuffer) + 5;
			}
			catch (Exception ex)
			{
				throw new TlsAlertException(TlsAlertDescription.DecryptionFailed, ex);
			}
		}

		public override void Dispose()
		{
			((IDisposable)_cipher).Dispose();
		}
	}
}
