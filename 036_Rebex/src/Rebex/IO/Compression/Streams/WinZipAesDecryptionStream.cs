/*
 * Decrypts and authenticates AES-CTR data laid out as salt, verifier, data and MAC. The header
 * step derives three values in turn from the password and salt: the AES key, the HMAC-SHA1 key,
 * and a two-byte verifier that must match the stored one. Data passes through the MAC before it is
 * decrypted, and the footer step compares the first 10 MAC bytes with the stored ones. In Read
 * mode the constructor reads the header, so a wrong password fails there.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using Rebex.Security.Cryptography;

namespace Rebex.IO.Compression.Streams
{
	/// <summary>
	/// Decryption filter able to decrypt winzip's AES encrypted data.
	/// 'salt' || 'password verifier code' || 'encrypted data' || 'authentication code (mac)'
	/// This class performs no decompression.
	/// </summary>
	internal class WinZipAesDecryptionStream : DecryptionStream
	{
		private readonly int _saltLength;
		private readonly int _keyLength;
		private ICryptoTransform _encryptor;
		private IHashTransform _mac;
		private byte[] _password;

		internal WinZipAesDecryptionStream(Stream inner, OpenMode mode, EncryptionAlgorithm algorithm, byte[] password, long encryptedLength, bool leaveOpen)
			: base(inner, mode, encryptedLength, leaveOpen)
		{
			switch (algorithm)
			{
				case EncryptionAlgorithm.Aes128: _keyLength = 16; break;
				case EncryptionAlgorithm.Aes192: _keyLength = 24; break;
				case EncryptionAlgorithm.Aes256: _keyLength = 32; break;
				default: throw Messages.CreateArgumentOutOfRangeException("algorithm", algorithm, "Invalid encryption algorithm.");
			}
			// The salt is half the key length. It must be set before the length check because
			// HeaderLength reads it. For example, AES-256 gives a 32-byte key, a 16-byte salt, an
			// 18-byte header and a minimum of 28 bytes in total.
			this._saltLength = this._keyLength / 2;
			if (encryptedLength < HeaderLength + FooterLength)
				throw new CryptographicException("Encrypted data is too short.");
			_password = password;

			if (CanRead)
			{
				// stream is stream.Read, read header
				Process(null, 0, 0);
			}
		}

		protected override int HeaderLength
		{
			// header contains salt and password verifier code
			get { return _saltLength + 2; }
		}

		protected override int FooterLength
		{
			// footer contains 10 first bytes of hmac
			get { return 10; }
		}

		protected override void TransformBlock(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset)
		{
			// The MAC covers the ciphertext, so it is fed the input before decryption.
			_mac.Process(inputBuffer, inputOffset, inputCount);
			if (_encryptor.TransformBlock(inputBuffer, inputOffset, inputCount, outputBuffer, outputOffset) != inputCount)
				throw new CryptographicException("Decryption failed.");
		}

		protected override void ProcessHeaderData(byte[] buffer, int offset, int count)
		{
			if (count != HeaderLength) throw new InvalidOperationException("Header data has invalid length.");

			byte[] salt = new byte[this._saltLength];
			Array.Copy(buffer, 0, salt, 0, _saltLength);

			// PBKDF2 with 1000 iterations; the three GetBytes calls take consecutive output, so
			// their order must match the encryption side.
			Rfc2898DeriveBytes derive = new Rfc2898DeriveBytes(_password, salt, 1000);
			byte[] encryptKey = derive.GetBytes(_keyLength);
			byte[] macKey = derive.GetBytes(_keyLength);
			byte[] verifierCode = derive.GetBytes(2);

			if (buffer[_saltLength] != verifierCode[0] ||
				buffer[_saltLength + 1] != verifierCode[1])
				throw new CryptographicException("Specified password is incorrect or encrypted data is corrupted.");

			HashingAlgorithm hashingAlgorithm = new HashingAlgorithm(HashingAlgorithmId.SHA1);
			hashingAlgorithm.KeyMode = HashingAlgorithmKeyMode.UserProvidedKey;
			hashingAlgorithm.SetKey(macKey);
			_mac = hashingAlgorithm.CreateTransform();
			_encryptor = new AesCtrEncryptor(encryptKey, 16);
			// The password is dropped once the keys exist, since the header is processed only once
			// per stream.
			_password = null;
		}

		protected override void ProcessFooterData(byte[] buffer, int offset, int count)
		{
			if (count != FooterLength) throw new InvalidOperationException("Footer data has invalid length.");

			byte[] mac = _mac.GetHash();
			if (mac.Length < 10)
				throw new CryptographicException("Cannot retrieve MAC.");
			for (int i = 0; i < 10; i++)
			{
				if (mac[i] != buffer[i])
					throw new CryptographicException("Specified password is incorrect or encrypted data is corrupted.");
			}
		}

		protected override void OnClosing()
		{
			// The encryptor and the MAC are created together in the header step, so one null test
			// covers both.
			if (_encryptor != null)
			{
				_encryptor.Dispose();
				((IDisposable)_mac).Dispose();
			}
			base.OnClosing();
		}
	}
}
