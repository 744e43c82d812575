namespace Rebex.IO.Compression.Streams {
	using System;
	using System.IO;
	using System.Security.Cryptography;
	using Rebex.Security.Cryptography;

	/// <summary>
	/// A stream that decrypts data encrypted using traditional PKWARE encryption.
	/// </summary>
	/// <remarks>
	/// The last byte of the decrypted 12-byte preamble is compared with the high byte of the CRC32 value to check the password.
	/// </remarks>
	/// <threadsafety instance="false"/>
	/// <seealso cref="AesDecryptingStream"/>
	internal class PkwareDecryptingStream : DecryptingStream {
		private ICryptoTransform m_transform;

		private uint m_crc32;

		internal PkwareDecryptingStream(Stream inner, OpenMode mode, byte[] password, long length, uint crc32, bool leaveOpen) : base(inner, mode, length, leaveOpen) {
			// At least the 12-byte header is required; there is no footer.
			if (length < HeaderLength + FooterLength) {
				throw new CryptographicException("Encrypted data is too short.");
			}

			// The header is decrypted through this same transform first, so the body continues
			// from the key state left after 12 bytes.
			m_transform = new PkwareDecryptor(password);

			m_crc32 = crc32;

			// The header is processed at construction, so a wrong password fails early.
			if (this.CanRead) {
				int a = this.ControlledRead(null, 0, 0);
			}
		}

		/// <summary>
		/// Computes header length.
		/// </summary>
		/// <returns>The length of preamble (aka header).</returns>
		protected override int HeaderLength {
			get { return 12; }
		}

		/// <summary>
		/// Computes footer length.
		/// </summary>
		/// <returns>The length of remainder (aka footer).</returns>
		protected override int FooterLength {
			get { return 0 /* basic encryption has no footer */; }
		}

		/// <summary>
		/// Uses the internal transform to correctly decrypt the input.
		/// </summary>
		/// <param name="data">The array that contains the data.</param>
		/// <param name="offset">The offset of the data in <c>data</c> array.</param>
		/// <param name="count">Number of bytes to process.</param>
		/// <param name="b">Buffer where the unencrypted data should be copied to.</param>
		/// <param name="bufferOffset">Position in output buffer to begin coping data at.</param>
		protected override void TransformData(byte[] data, int offset, int count, byte[] b, int bufferOffset) {
			if (m_transform.TransformBlock(data, offset, count, b, bufferOffset) != count) {
				throw new CryptographicException("Decryption failed.");
			}
		}

		/// <summary>
		/// Uses the internal transform to correctly decrypt the input. Also checks some bytes which are also present in the ZIP file's local header to be sure about correct password.
		/// </summary>
		/// <param name="header">Array of bytes representing the header.</param>
		/// <param name="offset">Starting position in array.</param>
		/// <param name="count">Length of the header.</param>
		protected override void ProcessHeader(byte[] header, int offset, int count) {
			if (count != HeaderLength)
				throw new InvalidOperationException("Header data has invalid length.");

			// Decrypting in place advances the keys across all 12 header bytes, even though only
			// byte 11 is checked.
			TransformData(header, 0, count, header, 0);

			// Only one byte is compared, so roughly 1 in 256 wrong passwords gets past this check.
			if (((byte)((m_crc32 >> 24) & 0xff)) != header[11]) {
				throw new CryptographicException("Specified password is incorrect or encrypted data is corrupted.");
			}
		}

		/// <summary>
		/// Confirms the stream data integrity.
		/// This implementation doesn't provide remainder, therefore this method only checks the remainder length.
		/// </summary>
		/// <param name="cipherText">Array in which there is encrypted cipher text.</param>
		/// <param name="offset">Position in encrypted array to read ciphertext from.</param>
		/// <param name="count">Length of the cipher text.</param>
		protected override void ProcessFooter(byte[] cipherText, int offset, int count) {
			if (count != FooterLength)
				throw new InvalidOperationException("Footer data has invalid length.");
		}

		/// <summary>
		/// Releases the resources used by the stream.
		/// </summary>
		protected override void OnClosing() {
			if (m_transform != null) {
				m_transform.Dispose();
			}

			base.OnClosing();
		}
	}
}
