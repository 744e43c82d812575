/*
 * Encrypts with AES-CTR and hands the WinZip AES layout to the base class: a header of random salt
 * plus two verifier bytes, the data, and a 10-byte footer cut from an HMAC-SHA1 over the
 * ciphertext. All keys come from one PBKDF2 run over the password and a fresh salt, taken in the
 * same order the decryption stream uses.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using Rebex.Security.Cryptography;

namespace Rebex.IO.Compression.Streams
{
	/// <summary>
	/// Encryption filter based on AES-CTR encryption as described by WinZip specification.
	/// This class performs no padding nor data verification.
	/// </summary>
	internal class WinZipAesEncryptionStream : EncryptionStream
	{
		private readonly ICryptoTransform _encryptor;
		private readonly IHashTransform _mac;
		private readonly byte[] _headerData;

		internal WinZipAesEncryptionStream(Stream inner, OpenMode mode, EncryptionAlgorithm algorithm, byte[] password, bool leaveOpen)
			: base(inner, mode, leaveOpen)
		{
			int keyLength;
			switch (algorithm)
			{
				case EncryptionAlgorithm.Aes128: keyLength = 16; break;
				case EncryptionAlgorithm.Aes192: keyLength = 24; break;
				case EncryptionAlgorithm.Aes256: keyLength = 32; break;
				default: throw Messages.CreateArgumentOutOfRangeException("algorithm", algorithm, "Invalid encryption algorithm.");
			}
			int saltLength = keyLength / 2;
			// A new random salt per stream makes the keys differ even when the password repeats.
			byte[] salt = CryptoHelper.GetRandomBytes(saltLength);
			Rfc2898DeriveBytes derive = new Rfc2898DeriveBytes(password, salt, 1000);
			byte[] encryptKey = derive.GetBytes(keyLength);
			byte[] macKey = derive.GetBytes(keyLength);
			byte[] verifierCode = derive.GetBytes(2);

			HashingAlgorithm hashingAlgorithm = new HashingAlgorithm(HashingAlgorithmId.SHA1);
			hashingAlgorithm.KeyMode = HashingAlgorithmKeyMode.UserProvidedKey;
			hashingAlgorithm.SetKey(macKey);
			_mac = hashingAlgorithm.CreateTransform();
			_encryptor = new AesCtrEncryptor(encryptKey, 16);

			// The header is salt then verifier, for example 16 + 2 = 18 bytes for AES-256.
			_headerData = new byte[saltLength + 2];
			Array.Copy(salt, 0, _headerData, 0, saltLength);
			Array.Copy(verifierCode, 0, _headerData, saltLength, 2);

			if (CanWrite)
			{
				// stream is stream.Write, emit header
				Process(null, 0, 0);
			}
		}

		protected override void TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
		{
			if (_encryptor.TransformBlock(inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset) != inputCount)
				throw new CryptographicException("Encryption failed.");
			// The MAC is fed the encrypted output, matching the decryption side, which hashes its
			// input before decrypting.
			_mac.Process(outputBuffer, outputOffset, inputCount);
		}

		protected override byte[] GetHeaderData()
		{
			return _headerData;
		}

		protected override byte[] GetFooterData()
		{
			byte[] hash = _mac.GetHash();
			if (hash.Length < 10)
				throw new CryptographicException("Cannot retrieve MAC.");
			// Only the first 10 hash bytes are stored. The hash is taken when the footer is
			// requested, so all data must have passed through TransformBlock by then.
			byte[] footer = new byte[10];
			Array.Copy(hash, 0, footer, 0, 10);
			return footer;
		}

		protected override void OnClosing()
		{
			base.OnClosing();
			if (_encryptor != null)
			{
				_encryptor.Dispose();
				_mac.Reset();
			}
		}
	}
}
