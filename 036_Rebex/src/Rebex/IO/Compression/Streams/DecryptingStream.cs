namespace Rebex.IO.Compression.Streams {
	using System;
	using PG = Rebex.StreamExt;
	using System.IO;
	using System.Security.Cryptography;
	using Rebex.IO;

	/// <summary>
	/// An abstract base class for streams that decrypt data using a transform.
	/// </summary>
	/// <remarks>
	/// The transform is not defined by this class, descendants implement the streams using specific transforms:
	/// <see cref="AesDecryptingStream"/> implements AES transform, <see cref="PkwareDecryptingStream"/> implements traditional PKWARE transform.
	/// </remarks>
	internal abstract class DecryptingStream : PG {

		/// <summary>
		/// The input is header, body and footer. m_totalLength starts as their total and, once the
		/// header is handled, counts the body bytes still to come.
		/// </summary>
		private Stream m_baseStream;

		private readonly OpenMode m_mode;
		private readonly byte[] m_buffer;
		private readonly bool m_leaveOpen;

		private long m_totalLength;
		private byte[] m_header;
		private byte[] m_footer;

		private int m_headerPosition;
		private int m_footerPosition;

		private CryptoStatus m_cryptoStatus;

		/// <summary>
		/// Provides the data and allows it to be processed by the transform.
		/// </summary>
		/// <param name="data">The array that contains the data.</param>
		/// <param name="offset">The offset of the data in <c>data</c> array.</param>
		/// <param name="count">Number of bytes to process.</param>
		/// <param name="output">Array that the processed data should be stored to.</param>
		/// <param name="outputOffset">The offset at which the processed data should be stored in <c>output</c> array.</param>
		protected abstract void TransformData(byte[] data, int offset, int count, byte[] output, int outputOffset);

		/// <summary>
		/// Computes preamble (aka header) length.
		/// </summary>
		/// <returns>The length of header.</returns>
		protected abstract int HeaderLength {
			get;
		}

		/// <summary>
		/// Computes remainder (aka footer) length.
		/// </summary>
		/// <returns>The length of the remainder.</returns>
		protected abstract int FooterLength {
			get;
		}

		/// <summary>
		/// Provides the preamble (aka header) and lets it be processed.
		/// </summary>
		/// <param name="header">Array of bytes representing the header.</param>
		/// <param name="offset">Starting position in array.</param>
		/// <param name="count">Length of the data.</param>
		protected abstract void ProcessHeader(byte[] header, int offset, int count);

		/// <summary>
		/// Provides the remainder (aka footer) and lets it be processed.
		/// </summary>
		/// <param name="footer">Array of bytes representing the remainder.</param>
		/// <param name="offset">Starting position in array.</param>
		/// <param name="count">Length of the remainder.</param>
		protected abstract void ProcessFooter(byte[] footer, int offset, int count);

		/// <summary>
		/// Creates a new instance.
		/// </summary>
		/// <param name="inner">Inner stream to be used for reading or writing.</param>
		/// <param name="mode">A value, indicating whether the stream is used for reading or writing.</param>
		/// <param name="length"> Length of data to read.</param>
		/// <param name="leaveOpen">Specifies whether the inner stream should be kept open once this stream is closed.</param>
		protected DecryptingStream(Stream inner, OpenMode mode, long length, bool leaveOpen) {
			if (inner == null)
				throw new ArgumentNullException("inner", "Stream cannot be null.");

			switch (mode) {
				case OpenMode.Read:
				case OpenMode.Write:
					break;
				default:
					throw przdo.khwxb.sirmd("mode", mode, "Specified mode is invalid.");
			}

			m_baseStream = inner;
			m_mode = mode;
			m_leaveOpen = leaveOpen;

			// The length includes both header and footer; each descendant checks that it is at
			// least their sum.
			m_totalLength = length;

			m_buffer = new byte[512];
		}

		/// <summary>
		/// Helper functionality - reads data block exact length.
		/// </summary>
		protected void ReadFully(byte[] data, int offset, int length) {

			// A short read is reported as a cryptographic error, so truncated data is reported the
			// same way as corrupted data.
			int read = idwzl.BinaryHelper.ReadAtMost(this.m_baseStream, data, offset, length);
			if (read < length) {
				throw new CryptographicException("Not enough data within the encrypted stream.");
			}
		}

		private void ProcessHeader() {
			ProcessHeader(m_header, 0, m_header.Length);
			m_cryptoStatus = CryptoStatus.Ciphertext;
		}

		private void ProcessFooter() {
			ProcessFooter(m_footer, 0, m_footer.Length);
			m_cryptoStatus = CryptoStatus.End;
		}

		private void ReadHeader() {
			m_header = new byte[HeaderLength];
			ReadFully(m_header, 0, m_header.Length);
			// Marking the header complete keeps later write-mode copies from adding to it.
			m_headerPosition = m_header.Length;
		}

		private void ReadFooter() {
			m_footer = new byte[FooterLength];
			ReadFully(m_footer, 0, m_footer.Length);
			m_footerPosition = m_footer.Length;
		}

		private int CopyToHeader(byte[] buffer, int offset, int count) {
			if (m_header == null)
				m_header = new byte[HeaderLength];

			int toCpy = Math.Min(m_header.Length - m_headerPosition, count);
			Array.Copy(buffer, offset, m_header, m_headerPosition, toCpy);
			m_headerPosition += toCpy;
			return toCpy;
		}

		private int CopyToFooter(byte[] buffer, int offset, int count) {
			if (m_footer == null)
				m_footer = new byte[FooterLength];

			int toCpy = Math.Min(m_footer.Length - m_footerPosition, count);
			Array.Copy(buffer, offset, m_footer, m_footerPosition, toCpy);
			m_footerPosition += toCpy;
			return toCpy;
		}

		#region stream reading methods
		
		/// <summary>
		/// Normal stream functionality - reads block using transformation.
		/// </summary>
		/// <param name="buffer">The array that will contain the data.</param>
		/// <param name="offset">The offset at which the decrypted data should be stored.</param>
		/// <param name="count">Number of bytes to process.</param>
		public override int Read(byte[] buffer, int offset, int count) {

			// check input parameters
			if (this.m_mode != OpenMode.Read) {
				throw new NotSupportedException("The stream is not opened for reading.");
			}

			if (buffer == null) {
				throw new ArgumentNullException("buffer", "Output buffer cannot be null.");
			}

			if (offset < 0 || offset > buffer.Length) {
				throw przdo.khwxb.sirmd("offset", offset, "Offset is outside the bounds of an array.");
			}

			if (count < 0 || offset + count > buffer.Length) {
				throw new ArgumentException("Count is outside the bounds of an array.", "count");
			}

			int totalReadLength = 0;

			// Reading stops at End, so every call after the footer has been verified returns 0.
			while (count > 0 && m_cryptoStatus != CryptoStatus.End) {
				int readLength = this.ControlledRead(buffer, offset, count);

				offset += readLength;
				count -= readLength;
				totalReadLength += readLength;
			}

			return totalReadLength;
		}

		/// <summary>
		/// Reads and processes the next part of the encrypted data.
		/// </summary>
		/// <param name="buffer">The array that will contain the decrypted data.</param>
		/// <param name="offset">The offset at which the decrypted data should be stored.</param>
		/// <param name="count">Maximum number of bytes to decrypt.</param>
		/// <returns>Number of bytes decrypted.</returns>
		protected int ControlledRead(byte[] buffer, int offset, int count) {

			int readLength = 0;

			switch (m_cryptoStatus) {
				// The header is consumed on the first call, which descendants make from their
				// constructors with a null buffer and a count of 0.
				case CryptoStatus.Preamble:
					// Read Preamble
					this.ReadHeader();
					this.ProcessHeader();

					// After this, m_totalLength is the body length; for example, AES-256 with
					// length 1000 leaves 1000 − 18 − 10 = 972.
					m_totalLength -= HeaderLength + FooterLength; // footer also
					// An empty body goes straight to footer handling.
					if (m_totalLength != 0)
						return readLength;

					m_cryptoStatus = CryptoStatus.Remainder;
					break;
				case CryptoStatus.Ciphertext:
					// The read is clamped to the remaining body, so footer bytes never reach
					// TransformData.
					readLength = (int)Math.Min(Math.Min(count, m_buffer.Length), m_totalLength);
					readLength = m_baseStream.Read(m_buffer, 0, readLength);

					// If the inner stream ends before the body does, this throws instead of
					// returning a short result.
					if (readLength <= 0) {
						throw new CryptographicException("Not enough data within the encrypted stream.");
					}

					this.TransformData(m_buffer, 0, readLength, buffer, offset);

					m_totalLength -= readLength;
					if (m_totalLength != 0)
						return readLength;

					// Falling through reads and checks the footer in the same call that returns
					// the last data byte, so a MAC mismatch surfaces before the caller sees the
					// end.
					m_cryptoStatus = CryptoStatus.Remainder;
					break;
				case CryptoStatus.Remainder:
					break;
				default:
					return readLength;
			}

			// Read Footer
			this.ReadFooter();
			this.ProcessFooter();
			return readLength;
		}
		#endregion

		#region stream writing methods

		/// <summary>
		/// Normal stream functionality - writes block using transformation.
		/// </summary>
		/// <param name="buffer">Buffer of encrypted data.</param>
		/// <param name="offset">Position within the buffer where the data starts at.</param>
		/// <param name="count">Size of encrypted data.</param>
		public override void Write(byte[] buffer, int offset, int count) {
			// check input parameters
			if (m_mode != OpenMode.Write) {
				throw new NotSupportedException("The stream is not opened for writing.");
			}

			if (buffer == null) {
				throw new ArgumentNullException("buffer", "Input buffer cannot be null.");
			}

			if (offset < 0 || offset > buffer.Length) {
				throw przdo.khwxb.sirmd("offset", offset, "Offset is outside the bounds of an array.");
			}

			if (count < 0 || offset + count > buffer.Length) {
				throw new ArgumentException("Count is outside the bounds of an array.", "count");
			}

			if (count == 0) {
				return;
			}

			while (count > 0) {
				switch (m_cryptoStatus) {
					case CryptoStatus.Preamble:
						// In write mode the caller supplies encrypted bytes; the header may arrive
						// split across several calls.
						int preambleLength = this.CopyToHeader(buffer, offset, count);
						offset += preambleLength;
						count -= preambleLength;

						if (m_headerPosition == m_header.Length) {
							this.ProcessHeader();

							// This subtraction happens only once, when the header completes.
							m_totalLength -= HeaderLength + FooterLength;
						}
						if (m_totalLength == 0)
							m_cryptoStatus = CryptoStatus.Remainder;
						break;
					case CryptoStatus.Ciphertext:
						// The chunk is clamped to the remaining body so footer bytes are not
						// decrypted.
						int readLength = (int)Math.Min(Math.Min(count, m_buffer.Length), m_totalLength);

						this.TransformData(buffer, offset, readLength, m_buffer, 0);
						offset += readLength;
						count -= readLength;

						m_totalLength -= readLength;
						// Decrypted data is what gets written to the inner stream.
						this.m_baseStream.Write(m_buffer, 0, readLength);
						if (m_totalLength == 0) // handles exact output file length
							m_cryptoStatus = CryptoStatus.Remainder;
						break;
					case CryptoStatus.Remainder:
						int remainderLengthToBeRead = this.CopyToFooter(buffer, offset, count);
						count -= remainderLengthToBeRead;

						if (m_footerPosition == m_footer.Length) {
							this.ProcessFooter();
						}
						break;
					case CryptoStatus.End:
						throw new InvalidOperationException("Unable to accept more data because the encrypted data has already ended.");
				}
			}
		}

		#endregion

		#region Stream wrapper

		/// <summary>
		/// Gets a value indicating whether the current stream supports reading.
		/// </summary>
		public override bool CanRead {
			get { return (this.m_mode == OpenMode.Read ? this.m_baseStream.CanRead : false); }
		}

		/// <summary>
		/// Gets a value indicating whether the current stream supports seeking.
		/// </summary>
		public override bool CanSeek {
			get { return false; }
		}

		/// <summary>
		/// Gets a value indicating whether the current stream supports writing.
		/// </summary>
		public override bool CanWrite {
			get { return (this.m_mode != OpenMode.Write ? false : this.m_baseStream.CanWrite); }
		}

		/// <summary>
		/// Gets the length in bytes of the stream.
		/// </summary>
		/// <value>The length of the stream.</value>
		public override long Length {
			get { throw new NotSupportedException(); }
		}

		/// <summary>
		/// Gets or sets the current position within the stream.
		/// </summary>
		/// <value>The position of the stream.</value>
		public override long Position {
			get {
				throw new NotSupportedException();
			}
			set {
				throw new NotSupportedException();
			}
		}

		/// <summary>
		/// Sets the current position of the stream to the specified value
		/// </summary>
		/// <param name="offset">A byte offset relative to the origin parameter.</param>
		/// <param name="origin">A value of type SeekOrigin indicating the reference point used to obtain the new position.</param>
		/// <returns>The new position within the current stream.</returns>
		public override long Seek(long offset, SeekOrigin origin) {
			throw new NotSupportedException();
		}

		/// <summary>
		/// Sets the length of the current stream to the specified value.
		/// </summary>
		/// <param name="value">The value to which to set the length of the stream. </param>
		public override void SetLength(long value) {
			throw new NotSupportedException();
		}

		/// <summary>
		/// Flushes the inner stream.
		/// </summary>
		public override void Flush() {
			if (this.m_mode == OpenMode.Write)
				this.m_baseStream.Flush();
		}

		#endregion

		/// <summary>
		/// Releases the resources used by the stream.
		/// </summary>
		protected override void OnClosing() {
			if (m_leaveOpen) {
				m_baseStream = Stream.Null;
			} else {
				m_baseStream.Close();
			}
		}

		private enum CryptoStatus {
			/// <summary>
			/// Preamble is being handled.
			/// </summary>
			Preamble = 0,

			/// <summary>
			/// Ciphertext is being copied/processed.
			/// </summary>
			Ciphertext = 1,

			/// <summary>
			/// Remainder is being handled.
			/// </summary>
			Remainder = 2,

			/// <summary>
			/// Remainder has been verified, stream ends.
			/// </summary>
			End = 3
		}
	}
}
