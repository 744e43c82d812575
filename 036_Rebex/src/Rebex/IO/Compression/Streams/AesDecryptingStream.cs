namespace Rebex.IO.Compression.Streams {
	using System;
	using System.IO;
	using System.Security.Cryptography;
	using Rebex.Security.Cryptography;

	/// <summary>
	/// A stream that decrypts data encrypted using AES.
	/// </summary>
	/// <remarks>
	/// The AES stream uses the Rijndael algorithm in a way which is compatible with WinZip(c).
	/// The 2-byte password verification value is checked when the preamble is processed and the 10-byte MAC value is checked at the end of the data.
	/// </remarks>
	/// <threadsafety instance="false"/>
	/// <seealso cref="PkwareDecryptingStream"/>
	internal class AesDecryptingStream : DecryptingStream {
		private readonly int m_saltSize;
		private readonly int m_keySize;

		private ICryptoTransform m_transform;
		private IHashTransform m_hmac;

		private byte[] m_password;

		internal AesDecryptingStream(Stream inner, OpenMode mode, EncryptionAlgorithm algorithm, byte[] password, long length, bool leaveOpen) : base(inner, mode, length, leaveOpen) {
			switch (algorithm) {
				case EncryptionAlgorithm.Aes128:
					m_keySize = 16;
					break;
				case EncryptionAlgorithm.Aes192:
					m_keySize = 24;
					break;
				case EncryptionAlgorithm.Aes256:
					m_keySize = 32;
					break;
				default:
					throw przdo.khwxb.sirmd("algorithm", algorithm, "Invalid encryption algorithm.");
			}
			const int saltRatio = 2; // Keylength / Saltratio defines saltlength (8 for 128b key, 12 for 192b key, 16 for 256 key)
			// The salt is 8, 12 or 16 bytes; HeaderLength depends on it, so it must be set before
			// the length check.
			m_saltSize = m_keySize / saltRatio;

			// the data has to hold at least the header and the footer
			if (length < this.HeaderLength + this.FooterLength)
				throw new CryptographicException("Encrypted data is too short.");

			// The password is kept only until the header has been processed.
			m_password = password;

			// The header is read now, so a wrong password fails during construction rather than on
			// the first Read.
			if (this.CanRead) {
				// reads and processes the preamble (makes transform usable for decryption)
				int c = this.ControlledRead(null, 0, 0);
			}
		}

		#region Stream implementation

		/// <summary>
		/// Computes preamble (aka header) length.
		/// </summary>
		/// <returns>The length of header.</returns>
		protected override int HeaderLength {
			get { return this.m_saltSize + 2; }
		}

		/// <summary>
		/// Computes remainder (aka footer) length.
		/// </summary>
		/// <returns>The length of the remainder.</returns>
		protected override int FooterLength {
			get { return 10; }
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
			// the HMAC is computed over the encrypted data before decrypting it

			m_hmac.Process(data, offset, count);
			// Hashing the ciphertext before decrypting matches the encryptor, which hashes its
			// output.
			if (m_transform.TransformBlock(data, offset, count, output, outputOffset) != count) {
				throw new CryptographicException("Decryption failed.");
			}
		}

		/// <summary>
		/// Sets up the decryption transform from the preamble.
		/// </summary>
		/// <param name="header">Array of bytes representing the header.</param>
		/// <param name="offset">The offset at which the header should be read.</param>
		/// <param name="count">Number of bytes to read from header. Must be equal to <see cref="HeaderLength"/></param>
		protected override void ProcessHeader(byte[] header, int offset, int count) {
			if (count != this.HeaderLength)
				throw new InvalidOperationException("Header data has invalid length.");

			byte[] salt = new byte[m_saltSize];
			Array.Copy(header, 0, salt, 0, m_saltSize);
			// The parameters and the GetBytes order must match AesEncryptingStream exactly, or the
			// keys will differ.
			Rfc2898DeriveBytes derive = new Rfc2898DeriveBytes(m_password, salt, 1000);
			byte[] encKey = derive.GetBytes(m_keySize);
			byte[] authKey = derive.GetBytes(m_keySize);
			byte[] passwordVeriCompare = derive.GetBytes(2);

			// The 2-byte value rejects most wrong passwords before any data is read; roughly 1 in
			// 65536 passes and is then caught by the MAC.
			if (header[m_saltSize] != passwordVeriCompare[0] || header[m_saltSize + 1] != passwordVeriCompare[1])
				throw new CryptographicException("Specified password is incorrect or encrypted data is corrupted.");

			HashingAlgorithm hashing = new HashingAlgorithm(HashingAlgorithmId.SHA1);
			hashing.KeyMode = HashingAlgorithmKeyMode.HMAC;
			hashing.SetKey(authKey);
			m_hmac = hashing.CreateTransform();

			m_transform = new gxmkg.oaipm(encKey, 16);

			// The password is dropped as soon as the keys exist.
			m_password = null;
		}

		/// <summary>
		/// Confirms the stream data integrity.
		/// </summary>
		/// <param name="footer">Array of bytes representing the remainder.</param>
		/// <param name="offset">Starting position in array.</param>
		/// <param name="count">Length of the remainder.</param>
		protected override void ProcessFooter(byte[] footer, int offset, int count) {
			if (count != this.FooterLength)
				throw new InvalidOperationException("Footer data has invalid length.");

			byte[] hash = m_hmac.GetHash();
			if (hash.Length < 10)
				throw new CryptographicException("Cannot retrieve MAC.");

			// Only the first 10 bytes of the HMAC are compared against the 10-byte footer.
			for (int i = 0; i < 10; i++)
				if (hash[i] != footer[i])
					throw new CryptographicException("Specified password is incorrect or encrypted data is corrupted.");
		}

		/// <summary>
		/// Releases the resources used by the stream.
		/// </summary>
		protected override void OnClosing() {
			// The transform and the HMAC are created together in ProcessHeader, so a null
			// transform means neither exists.
			if (m_transform != null) {
				m_transform.Dispose();
				((IDisposable)m_hmac).Dispose();
			}
			base.OnClosing();
		}
		#endregion
	}
}
