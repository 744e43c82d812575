/*
 * Reads AES-encrypted ZIP entry data framed by DecryptionStreamBase: a header holding a salt and a
 * two-byte password verifier, then the ciphertext, then a 10-byte authentication code. The header
 * derives the keys and checks the password. Each data block is fed to HMAC-SHA1 and then
 * decrypted, and the footer is checked against the first 10 MAC bytes. ProcessHeaderData must run
 * before TransformBlock, because it creates both transforms.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using Codes;
using Rebex.IO.Compression;
using Rebex.IO.Compression.Streams;
using ZipArchiving;

namespace ZipDecryptionStreams
{
	internal class AesDecryptionStream : DecryptionStreamBase
	{
		/// <summary>
		/// Half the key length: 8, 12 or 16 bytes for AES-128, AES-192 and AES-256.
		/// </summary>
		private readonly int saltLength;

		private readonly int keyLength;

		private ICryptoTransform decryptor;

		private HMACSHA1 hmac;

		private string password;

		protected override int HeaderLength
		{
			get
			{
				return this.saltLength + 2;
			}
		}

		protected override int FooterLength
		{
			get
			{
				return 10;
			}
		}

		public AesDecryptionStream(Stream inner, OpenMode mode, EncryptionAlgorithm algorithm, string password, long encryptedLength) : this(inner, mode, algorithm, password, encryptedLength, false)
		{
		}

		internal AesDecryptionStream(Stream inner, OpenMode mode, EncryptionAlgorithm algorithm, string password, long encryptedLength, bool leaveOpen) : base(inner, mode, encryptedLength, leaveOpen)
		{
			int keySize;
			// Example: Aes256 gives a 32-byte key and a 16-byte salt, so the header is 18 bytes
			// and the data must be at least 28 bytes including the footer.
			if (algorithm == EncryptionAlgorithm.Aes128)
			{
				keySize = 16;
			}
			else
			{
				if (algorithm != EncryptionAlgorithm.Aes192)
				{
					if (algorithm != EncryptionAlgorithm.Aes256)
					{
						throw ArgumentErrors.OutOfRange("algorithm", algorithm, "Invalid encryption algorithm.");
					}
					keySize = 32;
				}
				else
				{
					keySize = 24;
				}
			}
			this.keyLength = keySize;
			this.saltLength = this.keyLength / 2;
			if (encryptedLength < (long)(this.saltLength + 2 + 10))
			{
				throw new CryptographicException("Encrypted data is too short.");
			}
			// Kept only until the header is processed, then dropped.
			this.password = password;
			if (base.CanRead)
			{
				this.Process(null, 0, 0);
			}
		}

		protected override void TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
		{
			// The MAC covers the ciphertext, so it is updated before the block is decrypted.
			if (this.hmac.TransformBlock(inputBuffer, inputOffset, inputCount, inputBuffer, inputOffset) != inputCount)
			{
				throw new CryptographicException("MAC computation failed.");
			}
			if (this.decryptor.TransformBlock(inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset) != inputCount)
			{
				throw new CryptographicException("Decryption failed.");
			}
		}

		protected override void ProcessHeaderData(byte[] buffer, int offset, int count)
		{
			if (count != this.HeaderLength)
			{
				throw new InvalidOperationException("Header data has invalid length.");
			}
			byte[] salt = new byte[this.saltLength];
			Array.Copy(buffer, 0, salt, 0, this.saltLength);
			// One PBKDF2 stream with 1000 iterations yields the encryption key, the MAC key and
			// the verifier, in that order; changing the order of the GetBytes calls changes all
			// three.
			Rfc2898DeriveBytes rfc2898DeriveByte = new Rfc2898DeriveBytes(this.password, salt, 1000);
			byte[] encryptionKey = rfc2898DeriveByte.GetBytes(this.keyLength);
			byte[] macKey = rfc2898DeriveByte.GetBytes(this.keyLength);
			byte[] verifier = rfc2898DeriveByte.GetBytes(2);
			// A verifier mismatch means a wrong password or damaged data, and it is caught before
			// any content is decrypted.
			if (buffer[this.saltLength] != verifier[0] || buffer[this.saltLength + 1] != verifier[1])
			{
				throw new CryptographicException("Specified password is incorrect or encrypted data is corrupted.");
			}
			this.hmac = new HMACSHA1(macKey);
			this.decryptor = new AesCtrTransform(encryptionKey, 16);
			this.password = null;
		}

		protected override void ProcessFooterData(byte[] buffer, int offset, int count)
		{
			if (count != this.FooterLength)
			{
				throw new InvalidOperationException("Footer data has invalid length.");
			}
			// Finishing with an empty block must produce no output; the hash is then read from
			// Hash.
			byte[] mac = this.hmac.TransformFinalBlock(buffer, 0, 0);
			if ((int)mac.Length != 0)
			{
				throw new CryptographicException("MAC computation failed.");
			}
			mac = this.hmac.Hash;
			if ((int)mac.Length < 10)
			{
				throw new CryptographicException("Cannot retrieve MAC.");
			}
			// Only the first 10 bytes of the 20-byte SHA-1 MAC are stored in the footer and
			// compared.
			for (int i = 0; i < 10; i++)
			{
				if (mac[i] != buffer[i])
				{
					throw new CryptographicException("Specified password is incorrect or encrypted data is corrupted.");
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			// hmac is created together with decryptor, so it is cleared only when decryptor
			// exists.
			if (disposing && this.decryptor != null)
			{
				this.decryptor.Dispose();
				this.hmac.Clear();
			}
			base.Dispose(disposing);
		}
	}
}
