namespace Rebex.IO.Compression.Streams {
	using System;
	using System.IO;
	using System.Security.Cryptography;
	using Rebex.Security.Cryptography;

	/// <summary>
	/// A stream that encrypts data passing through using AES.
	/// </summary>
	/// <remarks>
	/// The AES stream uses the Rijndael algorithm in a way which is compatible with WinZip(c).
	/// </remarks>
	/// <threadsafety instance="false"/>
	/// <seealso cref="PkwareEncryptingStream"/>
	internal class AesEncryptingStream : EncryptingStream {

		private readonly ICryptoTransform m_transform;
		private readonly IHashTransform m_hmac;
		private readonly byte[] m_preamble;

		internal AesEncryptingStream(Stream inner, OpenMode mode, EncryptionAlgorithm algorithm, byte[] password, bool leaveOpen) : base(inner, mode, leaveOpen) {
			// determines key length in bytes
			int keyLength;
			// The key lengths are 16, 24 and 32 bytes for AES-128, AES-192 and AES-256.
			switch (algorithm) {
				case EncryptionAlgorithm.Aes128:
					keyLength = 16;
					break;
				case EncryptionAlgorithm.Aes192:
					keyLength = 24;
					break;
				case EncryptionAlgorithm.Aes256:
					keyLength = 32;
					break;
				default:
					throw przdo.khwxb.sirmd("algorithm", algorithm, "Invalid encryption algorithm.");
			}

			// determines used salt size
			const int saltRatio = 2; // Keylength / Saltratio defines saltlength (8 for 128b key, 12 for 192b key, 16 for 256 key)
			// The salt is half the key length: 8, 12 or 16 bytes.
			int saltSize = keyLength / saltRatio;

			// generates salt value
			byte[] salt = CryptoHelper.GetRandomBytes(saltSize);

			// computes keys
			const int iterationCount = 1000;
			// PBKDF2 uses 1000 iterations. The three GetBytes calls take consecutive output, so
			// their order must match the decryptor; for AES-256 they take 32 + 32 + 2 = 66 bytes.
			Rfc2898DeriveBytes derive = new Rfc2898DeriveBytes(password, salt, iterationCount);
			byte[] encryptionKey = derive.GetBytes(keyLength); // key used for encryption
			byte[] authKey = derive.GetBytes(keyLength); // HMAC key used for authentication
			byte[] verificationBytes = derive.GetBytes(2); // password verification value

			// sets up HMAC
			HashingAlgorithm hashing = new HashingAlgorithm(HashingAlgorithmId.SHA1);
			hashing.KeyMode = HashingAlgorithmKeyMode.HMAC;
			hashing.SetKey(authKey);
			// The HMAC-SHA1 is keyed with the second derived block and later fed the ciphertext.
			m_hmac = hashing.CreateTransform();

			// creates the transformation
			m_transform = new gxmkg.oaipm(encryptionKey, 16);

			// prepares the preamble
			m_preamble = new byte[saltSize + 2];
			Array.Copy(salt, 0, m_preamble, 0, saltSize);
			Array.Copy(verificationBytes, 0, m_preamble, saltSize, 2);

			// write the preamble immediately
			if (this.CanWrite) {
				// The preamble is written now, so it precedes the data even for an empty entry and
				// Write starts in Ciphertext.
				int writeLength = this.ControlledWrite(null, 0, 0);
			}
		}

		/// <summary>
		/// Provides the data and allows it to be processed by the transform.
		/// </summary>
		/// <param name="data">The array that contains the data.</param>
		/// <param name="offset">The offset of the data in <c>data</c> array.</param>
		/// <param name="count">Number of bytes to process.</param>
		/// <param name="output">Array that the processed data should be stored to.</param>
		/// <param name="outputOffset">The offset at which the processed data should be stored in <c>output</c> array.</param>
		protected override void TransformData(byte[] data, int offset, int count, byte[] output, int outputOffset) {

			// the order of the operations is: encrypt, compute HMAC, output

			if (m_transform.TransformBlock(data, offset, count, output, outputOffset) != count) {
				throw new CryptographicException("Encryption failed.");
			}

			// The HMAC is computed over the produced ciphertext, which is the same data the
			// decryptor hashes before decrypting.
			m_hmac.Process(output, outputOffset, count);
		}

		/// <summary>
		/// Returns a preamble that should be put at the beginning of the resultant encrypted stream.
		/// </summary>
		/// <returns>Preamble (aka header).</returns>
		protected override byte[] GetHeader() {
			return m_preamble;
		}

		/// <summary>
		/// Returns a footer that should be put at the end of the resultant encrypted stream.
		/// </summary>
		/// <returns>Footer/remainder.</returns>
		protected override byte[] GetFooter() {
			// This is called once, when the stream is disposed. Only the first 10 bytes of the
			// 20-byte SHA-1 HMAC form the footer.
			byte[] hash = m_hmac.GetHash();
			if (hash.Length < 10)
				throw new CryptographicException("Cannot retrieve MAC.");

			byte[] retVal = new byte[10];
			Array.Copy(hash, 0, retVal, 0, 10);
			return retVal;
		}

		/// <summary>
		/// Releases the resources used by the stream.
		/// </summary>
		protected override void OnClosing() {
			// The base dispose runs first because it writes the footer, which reads m_hmac before
			// the transform is released.
			base.OnClosing();

			if (m_transform != null) {
				m_transform.Dispose();
				m_hmac.Reset();
			}
		}
	}
}
