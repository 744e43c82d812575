namespace Rebex.IO.Compression.Streams {
	using System;
	using PG = Rebex.StreamExt;
	using System.IO;
	using Rebex;
	using Rebex.IO;

	/// <summary>
	/// An abstract base class for streams that modify data passing through using a transform.
	/// </summary>
	/// <remarks>
	/// The transform is not defined by this class, descendants implement the streams using specific transforms:
	/// <see cref="AesEncryptingStream"/> implements AES transform, <see cref="PkwareEncryptingStream"/> implements traditional PKWARE transform.
	/// </remarks>
	internal abstract class EncryptingStream : PG {

		/// <summary>
		/// The produced data is the header from GetHeader, then the transformed body, then the
		/// footer from GetFooter. m_cryptoStatus moves Preamble, Ciphertext, Remainder, End and
		/// never goes back.
		/// </summary>
		private Stream m_baseStream;

		private readonly bool m_isReadMode;
		private readonly byte[] m_buffer;
		private readonly bool m_leaveOpen;

		private byte[] m_header;
		private byte[] m_footer;

		private int m_headerPosition;
		private int m_footerPosition;

		private CryptoStatus m_cryptoStatus;

		private bool m_bufferFlushed;
		private bool m_wasDisposed;

		/// <summary>
		/// Creates a new instance.
		/// </summary>
		/// <param name="inner">Inner stream to be used for reading or writing.</param>
		/// <param name="mode">A value, indicating whether the stream is used for reading or writing.</param>
		/// <param name="leaveOpen">Specifies whether the inner stream should be kept open once this stream is closed.</param>
		public EncryptingStream(Stream inner, OpenMode mode, bool leaveOpen) {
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
			m_isReadMode = (mode == OpenMode.Read);
			m_leaveOpen = leaveOpen;
			// The 512-byte buffer bounds every transform and inner write, so a 1300-byte Write is
			// processed as 512, 512 and 276.
			m_buffer = new byte[512];
			// This is true whenever no Write is in progress. Dispose writes the footer only in
			// that case, so an exception thrown inside Write leaves the footer unwritten.
			m_bufferFlushed = true;
		}

		#region access for descendants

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
		/// Returns a preamble that should be put at the beginning of the resultant encrypted stream.
		/// </summary>
		/// <returns>Preamble (aka header).</returns>
		protected abstract byte[] GetHeader();

		/// <summary>
		/// Returns a footer that should be put at the end of the resultant encrypted stream.
		/// </summary>
		/// <returns>Footer/remainder.</returns>
		protected abstract byte[] GetFooter();

		#endregion

		private int CopyHeader(byte[] buffer, int offset, int count) {
			// The header is fetched from the descendant once; later calls continue from
			// m_headerPosition.
			if (m_header == null)
				m_header = GetHeader();

			// At most the unread rest of the header is copied, so this returns 0 once the header
			// is used up.
			int toCpy = Math.Min(m_header.Length - m_headerPosition, count);
			Array.Copy(m_header, m_headerPosition, buffer, offset, toCpy);
			m_headerPosition += toCpy;
			return toCpy;
		}

		private int CopyFooter(byte[] buffer, int offset, int count) {
			// The footer is requested lazily, which lets a descendant compute it from all data
			// processed so far.
			if (m_footer == null)
				m_footer = GetFooter();

			int toCpy = Math.Min(m_footer.Length - m_footerPosition, count);
			Array.Copy(m_footer, m_footerPosition, buffer, offset, toCpy);
			m_footerPosition += toCpy;
			return toCpy;
		}

		#region Stream implementation

		/// <summary>
		/// Reads a block of bytes from the stream and writes the data in a given buffer.
		/// </summary>
		/// <param name="buffer">When this method returns, this buffer contains the specified
		/// block of bytes read from the stream.</param>
		/// <param name="offset">The byte offset in array at which the read data is stored.</param>
		/// <param name="count">The maximum number of bytes to read.</param>
		/// <returns>The number of bytes read from the stream.</returns>
		public override int Read(byte[] buffer, int offset, int count) {
			// In read mode the header is prepended and the footer appended around the transformed
			// inner data, so reading yields the encrypted form of the inner stream.
			if (this.m_isReadMode == false) {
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

			if (count == 0) {
				return 0;
			}

			int readLength;
			int totalReadLength = 0;
			while (count > 0) {
				switch (m_cryptoStatus) {
					case CryptoStatus.Preamble:
						// reads the next chunk of preamble
						readLength = CopyHeader(buffer, offset, count);
						offset += readLength;
						count -= readLength;
						totalReadLength += readLength;

						// The state advances only after the whole header has been delivered; a
						// small count can take several calls to get through it.
						if (m_headerPosition == m_header.Length) {
							m_cryptoStatus = CryptoStatus.Ciphertext;
						}
						break;
					case CryptoStatus.Ciphertext:
						// reads the next chunk of data and transforms it
						readLength = Math.Min(m_buffer.Length, count);
						// The inner stream may return fewer bytes than asked, and only those are
						// transformed. Zero marks the end of inner data and switches to the
						// footer.
						readLength = m_baseStream.Read(m_buffer, 0, readLength);
						if (readLength > 0) {
							TransformData(m_buffer, 0, readLength, buffer, offset);
							offset += readLength;
							count -= readLength;
							totalReadLength += readLength;
						} else {
							m_cryptoStatus = CryptoStatus.Remainder;
						}
						break;
					case CryptoStatus.Remainder:
						// reads the next chunk of remainder
						readLength = CopyFooter(buffer, offset, count);
						offset += readLength;
						count -= readLength;
						totalReadLength += readLength;

						if (m_footerPosition == m_footer.Length) {
							m_cryptoStatus = CryptoStatus.End;
						}
						break;
					// Once End is reached, any Read returns only what was gathered in this call,
					// and later calls return 0.
					case CryptoStatus.End:
						// end reached
						return totalReadLength;
				}
			}
			return totalReadLength;
		}

		/// <summary>
		/// Writes data from a buffer to the stream.
		/// </summary>
		/// <param name="buffer">An array containing data to write to the stream.</param>
		/// <param name="offset">The byte offset in array from which data is copied.</param>
		/// <param name="count">The number of bytes to be written to the stream.</param>
		public override void Write(byte[] buffer, int offset, int count) {
			if (m_isReadMode == true) {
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

			// The flag stays false for the duration of the loop, so a failure part-way leaves it
			// false for Dispose to see.
			m_bufferFlushed = false;
			while (count > 0) {
				// Descendants write the header from their constructors, so Write normally starts
				// in Ciphertext, where each step consumes up to 512 input bytes.
				int written = ControlledWrite(buffer, offset, count);
				offset += written;
				count -= written;
			}
			m_bufferFlushed = true;
		}

		/// <summary>
		/// Provides the input and allows it to be processed and sent to the output by the transform.
		/// </summary>
		/// <param name="input">Input data buffer.</param>
		/// <param name="inputOffset">The offset of the input data.</param>
		/// <param name="inputCount">Number of input data bytes to be processed.</param>
		/// <returns>The number of bytes written to the inner stream.</returns>
		protected int ControlledWrite(byte[] input, int inputOffset, int inputCount) {
			int writeLength = 0;
			switch (m_cryptoStatus) {
				case CryptoStatus.Preamble:
					// write preamble
					writeLength = this.CopyHeader(m_buffer, 0, m_buffer.Length);
					m_baseStream.Write(m_buffer, 0, writeLength);
					m_cryptoStatus = CryptoStatus.Ciphertext;
					break;
				case CryptoStatus.Ciphertext:
					// write ciphertext
					writeLength = Math.Min(inputCount, m_buffer.Length);
					// The input is never modified; the transformed chunk goes through m_buffer to
					// the inner stream.
					this.TransformData(input, inputOffset, writeLength, m_buffer, 0);
					m_baseStream.Write(m_buffer, 0, writeLength);
					inputOffset += writeLength;
					inputCount -= writeLength;
					break;
				case CryptoStatus.Remainder:
					// write remainder
					writeLength = this.CopyFooter(m_buffer, 0, m_buffer.Length);
					m_baseStream.Write(m_buffer, 0, writeLength);
					m_cryptoStatus = CryptoStatus.End;
					break;
				case CryptoStatus.End:
					// Once the footer has been emitted, any further data is rejected.
					throw new InvalidOperationException("Unable to accept more data because the stream has already been closed.");
			}
			return writeLength;
		}

		/// <summary>
		/// Flushes the inner stream.
		/// </summary>
		public override void Flush() {
			// Flush reaches the inner stream only in write mode.
			if (m_isReadMode == false)
				m_baseStream.Flush();
		}

		#endregion

		#region Stream wrapper

		/// <summary>
		/// Gets a value indicating whether the current stream supports reading.
		/// </summary>
		public override bool CanRead {
			get { return (this.m_isReadMode ? m_baseStream.CanRead : false); }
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
			get { return (this.m_isReadMode ? false : m_baseStream.CanWrite); }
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
		/// <param name="offset">A byte offset relative to the <paramref name="origin"/> parameter.</param>
		/// <param name="origin">A value of type <see cref="System.IO.SeekOrigin"/>
		/// indicating the reference point used to obtain the new position.</param>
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

		#endregion

		/// <summary>
		/// Releases the resources used by the stream.
		/// </summary>
		protected override void OnClosing() {
			// The guard keeps a second dispose from writing the footer again.
			if (!m_wasDisposed) {
				m_wasDisposed = true;

				// The footer, such as the AES MAC, is written exactly once here. The empty input
				// is ignored in the Remainder state.
				if (CanWrite && m_bufferFlushed) { // the remainder is written
					m_cryptoStatus = CryptoStatus.Remainder;
					int writeLength = ControlledWrite(m_buffer, 0, 0);
				}

				// With leaveOpen the caller's stream is not closed, and the reference to it is
				// replaced by Stream.Null.
				if (m_leaveOpen) {
					m_baseStream = Stream.Null;
				} else {
					m_baseStream.Close();
				}
			}
			base.OnClosing();
		}

		private enum CryptoStatus {
			/// <summary>
			/// Output the transform's preamble.
			/// </summary>
			Preamble = 0,

			/// <summary>
			/// Copy and process.
			/// </summary>
			Ciphertext = 1,

			/// <summary>
			/// Output the transform's remainder.
			/// </summary>
			Remainder = 2,

			/// <summary>
			/// remainder has been written, stream ends.
			/// </summary>
			End = 3
		}
	}
}
