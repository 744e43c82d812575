/*
 * Encrypts and decrypts TLS records in place with an AEAD cipher whose 12-byte nonce keeps the
 * given nonce's first 4 bytes and takes its last 8 bytes from an explicit per-record value. The
 * encryptor uses its record counter as that value and inserts it after the header, and the
 * decryptor reads it back from there. Both authenticate the counter followed by the header
 * carrying the plaintext length.
 */
using System;

namespace Rebex.Net.Internal
{
	/// <summary>
	/// Base for record ciphers whose nonce consists of a fixed part and an explicit per-record part.
	/// </summary>
	internal abstract class TlsAeadCipher : TlsRecordCipher
	{
		protected readonly byte[] NonceBytes;

		protected readonly byte[] AdditionalData;

		[TranslatedAs]
		protected ArraySlice<byte> NonceBuffer;

		[TranslatedAs]
		protected ArraySlice<byte> AdditionalDataBuffer;

		public TlsAeadCipher(byte[] nonce)
		{
			this.NonceBytes = new byte[12];
			NonceBuffer = (ArraySlice<byte>)this.NonceBytes;

			this.AdditionalData = new byte[13];
			AdditionalDataBuffer = (ArraySlice<byte>)this.AdditionalData;

			// Only bytes 0 to 3 last, because Process overwrites bytes 4 to 11 for each record.
			nonce.CopyTo(this.NonceBytes, 0);
		}
	}

	/// <summary>
	/// Encrypts TLS records with an authenticated cipher using an explicit nonce.
	/// </summary>
	internal class TlsCipherEncryptorAesGcm : TlsAeadCipher
	{
		private readonly IAeadEncryptor aes;
		private long counter;

		public TlsCipherEncryptorAesGcm(IAeadEncryptor aes, byte[] nonce)
			: base(nonce)
		{
			this.aes = aes;
		}

		public override int Process(byte[] data, int length)
		{
			BinaryUtil.WriteInt64(AdditionalData, 0, counter);
			counter++;
			Array.Copy(data, 0, AdditionalData, 8, 5);

			Array.Copy(AdditionalData, 0,
				NonceBytes, 4, 8);

			var messageSegment = new ArraySlice<byte>(data, 5, length - 5);
			// Ciphertext is written 8 bytes further on to leave room for the explicit nonce, and
			// the tag comes right after it.
			var encryptedSegment = new ArraySlice<byte>(data, 5 + 8, messageSegment.Count);
			var authTagSegment = new ArraySlice<byte>(
				data, 5 + 8 + messageSegment.Count, 16);

			int encryptedTotalLength = aes.Encrypt(messageSegment,
				encryptedSegment, NonceBuffer, authTagSegment, AdditionalDataBuffer);
			encryptedTotalLength += 16; // generated auth tag length
			// Example: 100 payload bytes with Encrypt returning 100 give a total of 129 and a
			// header length of 124.
			encryptedTotalLength += 13; // record header and explicit nonce length

			data [3] = (byte)((encryptedTotalLength - 5) >> 8);
			data [4] = (byte)((encryptedTotalLength - 5) >> 0);

			// The counter is written into the gap only after encryption, because those bytes held
			// plaintext until then.
			Array.Copy(AdditionalData, 0, data, 5, 8);

			return encryptedTotalLength;
		}

		public override void Dispose()
		{
			((IDisposable)aes).Dispose();
		}
	}

	/// <summary>
	/// Decrypts TLS records with an authenticated cipher using an explicit nonce.
	/// </summary>
	internal class TlsCipherDecryptorAesGcm : TlsAeadCipher
	{
		private readonly IAeadDecryptor aes;
		private long packetCounter;

		public TlsCipherDecryptorAesGcm(IAeadDecryptor aes, byte[] nonce)
			: base(nonce)
		{
			this.aes = aes;
		}

		public override int Process(byte[] data, int initialTotalLength)
		{
			var authTagSegment = new ArraySlice<byte>(data, initialTotalLength - 16, 16);

			Array.Copy(data, 5, NonceBytes, 4, 8);

			// Drops the 8-byte explicit nonce and the 16-byte tag. A 129-byte record leaves 105,
			// so the header is rewritten to 100.
			int length = initialTotalLength - 24;

			data [3] = (byte)((length - 5) >> 8);
			data [4] = (byte)((length - 5) >> 0);

			Array.Copy(data, 0, AdditionalData, 8, 5);
			BinaryUtil.WriteInt64(AdditionalData, 0, packetCounter);
			packetCounter++;

			try
			{
				var encryptedSegment = new ArraySlice<byte>(data, 5 + 8, length - 5);
				var decryptedSegment = new ArraySlice<byte>(data, 5, encryptedSegment.Count);

				return aes.Decrypt(encryptedSegment, decryptedSegment,
					NonceBuffer, authTagSegment, AdditionalDataBuffer) + 5;
			}
			catch (Exception ex)
			{
				throw new TlsAlertException(TlsAlertDescription.DecryptionFailed, ex);
			}
		}

		public override void Dispose()
		{
			((IDisposable)aes).Dispose();
		}
	}
}
