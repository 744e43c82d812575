namespace Rebex.IO.Compression.Streams {
	using System;
	using System.IO;
	using System.Security.Cryptography;
	using Rebex.Security.Cryptography;

	/// <summary>
	/// A stream that encrypts data passing through using traditional PKWARE encryption.
	/// </summary>
	/// <remarks>
	/// The 12-byte preamble consists of 10 random bytes followed by the two high bytes of the CRC32 value, all encrypted.
	/// </remarks>
	/// <threadsafety instance="false"/>
	/// <seealso cref="AesEncryptingStream"/>
	internal class PkwareEncryptingStream : EncryptingStream {

		private readonly ICryptoTransform m_transform;
		private readonly byte[] m_preamble;

		/// <summary>
		/// The CRC must already be known here, because its high byte goes into the preamble before
		/// any data is encrypted.
		/// </summary>
		internal PkwareEncryptingStream(Stream inner, OpenMode mode, byte[] password, uint crc32, bool leaveOpen) : base(inner, mode, leaveOpen) {
			// generates random verification data
			byte[] verificationData = CryptoHelper.GetRandomBytes(10);

			// creates the transformation
			m_transform = new PkwareEncryptor(password);

			// constructs the preamble
			m_preamble = new byte[12];

			// encrypts the verification data followed by the two high bytes of CRC32
			m_transform.TransformBlock(verificationData, 0, 10, m_preamble, 0);
			// Bytes 10 and 11 hold CRC bits 16–23 and 24–31; for example, CRC 0xAABBCCDD gives
			// 0xBB and 0xAA.
			m_preamble[10] = (byte)((crc32 >> 16) & 0xff);
			m_preamble[11] = (byte)((crc32 >> 24) & 0xff);
			// These two bytes are encrypted in place after the 10 random bytes, so the key stream
			// stays continuous; the reader checks byte 11.
			int writeLength = m_transform.TransformBlock(m_preamble, 10, 2, m_preamble, 10);

			if (this.CanWrite) {
				// The encrypted 12-byte preamble is written to the inner stream at construction.
				int d = this.ControlledWrite(null, 0, 0);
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
			if (m_transform.TransformBlock(data, offset, count, output, outputOffset) != count) {
				throw new CryptographicException("Encryption failed.");
			}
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
			// There is no footer; the empty array makes the Remainder step write nothing.
			return new byte[0];
		}

		/// <summary>
		/// Releases the resources used by the stream.
		/// </summary>
		protected override void OnClosing() {
			base.OnClosing();
			if (m_transform != null) {
				m_transform.Dispose();
			}
		}
	}
}
