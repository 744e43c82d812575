/*
 * Base for streams that take an encrypted layout of header, data and footer and yield plain data.
 * The layout carries no length, so the total encrypted length passed in is what tells where data
 * ends and the footer starts. In read mode encrypted bytes are pulled from the inner stream and
 * Read returns plain bytes. In write mode the caller writes encrypted bytes and the plain bytes go
 * to the inner stream. Derived classes give the header and footer sizes through rrude and vldai,
 * check them in emogm and orgxf, and decrypt data in zwylp, while State moves forward through
 * Header, Data, Footer and Ended.
 */
using System;
using System.IO;
using System.Security.Cryptography;

using Rebex.IO.Compression.Streams;

namespace idwzl
{
	/// <summary>
	/// Represents an abstract base class for all decrypting streams.
	/// </summary>
	/// <threadsafety static="true" instance="false" />
	internal abstract class jkmyv : gmawh
	{
		private readonly OpenMode mode;
		private readonly byte[] chunk;
		/// <summary>
		/// Bytes still expected. It starts as the whole encrypted length; once the header is
		/// processed, the header and footer sizes are subtracted so it counts only data bytes.
		/// Example: a traditional layout of 112 bytes has a 12-byte header and no footer, leaving
		/// 100 data bytes.
		/// </summary>
		private long remaining;
		private byte[] header;
		private byte[] footer;
		/// <summary>
		/// In read mode the header and footer are read whole, so these positions are set to the
		/// full lengths. In write mode they count the bytes collected so far from Write calls.
		/// </summary>
		private int headerPosition;
		private int footerPosition;

		private State state;

		/// <summary>
		/// Decrypts <paramref name="inputCount"/> bytes from <paramref name="inputBuffer"/> into <paramref name="outputBuffer"/>.
		/// </summary>
		/// <param name="inputBuffer">The input to decrypt.</param>
		/// <param name="inputOffset">The offset in the input from which to begin decryption.</param>
		/// <param name="inputCount">The number of bytes to decrypt.</param>
		/// <param name="outputBuffer">The output to which to write the decrypted data.</param>
		/// <param name="outputOffset">The offset in the output at which to begin writing.</param>
		protected abstract void zwylp(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset);

		/// <summary>
		/// Gets a length of a header.
		/// </summary>
		protected abstract int rrude { get; }

		/// <summary>
		/// Gets a length of a footer.
		/// </summary>
		protected abstract int vldai { get; }

		/// <summary>
		/// Processes a header (start tag).
		/// </summary>
		/// <param name="header">The header data.</param>
		/// <param name="offset">The location in <paramref name="header"/> where the data begins.</param>
		/// <param name="count">The length of the header data.</param>
		protected abstract void emogm(byte[] header, int offset, int count);

		/// <summary>
		/// Processes a footer (end tag).
		/// </summary>
		/// <param name="footer">The footer data.</param>
		/// <param name="offset">The location in <paramref name="footer"/> where the data begins.</param>
		/// <param name="count">The length of the footer data.</param>
		protected abstract void orgxf(byte[] footer, int offset, int count);

		/// <summary>
		/// Initializes a new instance of the <see cref="jkmyv"/> class.
		/// </summary>
		/// <param name="inner">The underlying stream.</param>
		/// <param name="mode">A value indicating whether to open the stream for reading or for writing.</param>
		/// <param name="length">If the zip container supports to store encrypted stream length, this value will
		/// represent actual length of the encrypted stream.</param>
		/// <param name="ownsInner"><b>true</b> to indicate that the <see cref="gmawh"/> object owns the
		/// underlying stream, so closing it will also close the inner stream; otherwise, <b>false</b>.</param>
		/// <exception cref="ArgumentNullException"><paramref name="inner"/> is <b>null</b>.</exception>
		/// <exception cref="ArgumentException"><paramref name="mode"/> is invalid.</exception>
		protected jkmyv(Stream inner, OpenMode mode, long length, bool ownsInner)
		: base(inner, ownsInner)
		{
			if (inner == null)
				throw new ArgumentNullException(nameof(inner), "Stream cannot be null.");

			switch (mode)
			{
				case OpenMode.Read:
				case OpenMode.Write:
					this.mode = mode;
					this.remaining = length;
					this.chunk = new byte[512];
					break;

				default:
					throw zezvl.qwuoi(nameof(mode), mode, "Specified mode is invalid.");
			}
		}

		#region read-before-decryption routines

		/// <summary>
		/// Reads specified count of bytes, throw an exception if the stream wasn't filled up with enough data.
		/// </summary>
		/// <param name="buffer">The byte array to write the data to.</param>
		/// <param name="offset">The location in <paramref name="buffer"/> to begin writing the data to.</param>
		/// <param name="count">The number of bytes to read from the stream.</param>
		/// <exception cref="CryptographicException">Not enough data within the encrypted stream.</exception>
		protected void rmhoz(byte[] buffer, int offset, int count)
		{
			// Unlike the chunked data reads, header and footer must arrive complete. yaalf.qibuh
			// is asked for exactly count bytes from the stream returned by rniyl(), and any
			// shortfall throws.
			var stream = this.rniyl();

			int bytesRead = yaalf.qibuh(stream, buffer, offset, count);

			if (bytesRead < count)
				throw new CryptographicException("Not enough data within the encrypted stream.");
		}

		/// <summary>
		/// Processes the header and moves on to the encrypted data.
		/// </summary>
		private void DecryptHeader()
		{
			// Hands the complete header to the derived emogm, which may throw on a wrong password.
			// The state moves to Data only if emogm returns.
			this.emogm(this.header, 0, this.header.Length);
			this.state = State.Data;
		}

		/// <summary>
		/// Processes the footer and ends the stream.
		/// </summary>
		private void DecryptFooter()
		{
			// Footer checks such as a MAC comparison run here, after all data was decrypted.
			this.orgxf(this.footer, 0, this.footer.Length);
			this.state = State.Ended;
		}

		/// <summary>
		/// Prepares a destination buffer and fills it with a header.
		/// </summary>
		/// <exception cref="CryptographicException">Not enough data within the encrypted stream.</exception>
		private void ReadHeader()
		{
			// The buffer is sized from rrude at this moment, so derived classes must have rrude
			// ready before their first kqhpq call. vdtns sets saltLength before its constructor
			// triggers this.
			this.header = new byte[this.rrude];

			this.rmhoz(this.header, 0, this.header.Length);
			this.headerPosition = this.header.Length;
		}

		/// <summary>
		/// Prepares a destination buffer and fills it with a footer.
		/// </summary>
		/// <exception cref="CryptographicException">Not enough data within the encrypted stream.</exception>
		private void ReadFooter()
		{
			// With vldai 0, as in olaig, this allocates an empty array and asks for zero bytes.
			this.footer = new byte[this.vldai];

			this.rmhoz(this.footer, 0, this.footer.Length);
			this.footerPosition = this.footer.Length;
		}

		#endregion

		/// <summary>
		/// Copies header bytes from the specified buffer.
		/// </summary>
		/// <param name="buffer">The byte array to copy the data from.</param>
		/// <param name="offset">The location in <paramref name="buffer"/> to begin copying the data from.</param>
		/// <param name="count">The number of bytes available in <paramref name="buffer"/>.</param>
		private int WriteHeaderBytes(byte[] buffer, int offset, int count)
		{
			if (this.header == null)
				this.header = new byte[this.rrude];

			// Takes only as many bytes as the header still lacks and returns that count, so Write
			// can hand the rest to the data step. Example: a 10-byte header fed by Writes of 4 and
			// 20 bytes takes 4, then 6, leaving 14 for data.
			int bytesToCopy = Math.Min(this.header.Length - this.headerPosition, count);
			Array.Copy(buffer, offset, this.header, this.headerPosition, bytesToCopy);
			this.headerPosition += bytesToCopy;
			return bytesToCopy;
		}

		/// <summary>
		/// Copies footer bytes from the specified buffer.
		/// </summary>
		/// <param name="buffer">The byte array to copy the data from.</param>
		/// <param name="offset">The location in <paramref name="buffer"/> to begin copying the data from.</param>
		/// <param name="count">The number of bytes available in <paramref name="buffer"/>.</param>
		private int WriteFooterBytes(byte[] buffer, int offset, int count)
		{
			if (this.footer == null)
				this.footer = new byte[this.vldai];

			// Same collecting scheme, applied to the footer.
			int bytesToCopy = Math.Min(this.footer.Length - this.footerPosition, count);
			Array.Copy(buffer, offset, this.footer, this.footerPosition, bytesToCopy);
			this.footerPosition += bytesToCopy;
			return bytesToCopy;
		}

		/// <summary>
		/// Reads a sequence of bytes from the current stream and advances the position within the stream by the
		/// number of bytes read.
		/// </summary>
		/// <param name="buffer">The buffer to write data to.</param>
		/// <param name="offset">The byte offset in <paramref name="buffer"/> at which to begin writing data.</param>
		/// <param name="count">The maximum number of bytes to read.</param>
		/// <returns>
		/// The total number of bytes read into buffer. This can be less than the number of bytes requested
		/// if that many bytes are not currently available, or zero (0) if the end of the stream has been reached.
		/// </returns>
		/// <exception cref="ObjectDisposedException">The stream is closed.</exception>
		/// <exception cref="ArgumentNullException">The <paramref name="buffer" /> is <b>null</b>.</exception>
		/// <exception cref="ArgumentOutOfRangeException">The <paramref name="offset" /> is outside the bounds of an array.</exception>
		/// <exception cref="ArgumentException">The <paramref name="count" /> is outside the bounds of an array.</exception>
		/// <exception cref="IOException">An I/O error occurred.</exception>
		/// <exception cref="NotSupportedException">The stream does not support reading.</exception>
		public override int Read(byte[] buffer, int offset, int count)
		{
			this.monig();

			if (this.mode != OpenMode.Read)
				throw new NotSupportedException("The stream is not opened for reading.");

			if (buffer == null)
				throw new ArgumentNullException(nameof(buffer), "Output buffer cannot be null.");

			if (offset < 0 || offset > buffer.Length)
				throw zezvl.qwuoi(nameof(offset), offset, "Offset is outside the bounds of an array.");

			if (count < 0 || offset + count > buffer.Length)
				throw new ArgumentException("Count is outside the bounds of an array.", nameof(count));

			// Loops over kqhpq until the request is filled or the stream ends. The header step
			// returns 0 bytes and the loop simply continues. At Ended the call returns whatever it
			// gathered, and 0 on later calls; a zero count returns 0 without touching the state.
			int bytesTotal = 0;
			int bytesRead;

			while (count > 0 && this.state != State.Ended)
			{
				bytesRead = this.kqhpq(buffer, offset, count);

				offset += bytesRead;
				count -= bytesRead;
				bytesTotal += bytesRead;
			}

			return bytesTotal;
		}

		/// <summary>
		/// Reads data from an inner stream and decrypts it.
		/// </summary>
		/// <param name="buffer">The byte array to write the data to.</param>
		/// <param name="offset">The location in <paramref name="buffer"/> to begin writing the data to.</param>
		/// <param name="count">The number of bytes to read from the stream.</param>
		protected int kqhpq(byte[] buffer, int offset, int count)
		{
			int processedCount = 0;

			// One step that returns the plain bytes written to buffer. The Header step reads and
			// checks the header and returns 0. Derived constructors call it with a null buffer so
			// the header is processed at construction, and a wrong password fails there.
			switch (this.state)
			{
				case State.Header:
					this.ReadHeader();
					this.DecryptHeader();

					// From here remaining counts data bytes only, and if none are left the footer
					// is handled right below. Example: an AES-128 layout of 1000 bytes with a
					// 10-byte header and 10-byte footer leaves 980 data bytes.
					this.remaining -= this.rrude + this.vldai;

					if (this.remaining == 0)
						this.state = State.Footer;

					break;

				case State.Data:
					// Never reads past the data: the read is limited by the caller's count, the
					// 512-byte chunk and remaining, so the footer stays in the inner stream. The
					// 512 bound keeps the cast to int in range.
					processedCount = (int)Math.Min(Math.Min(count, this.chunk.Length), this.remaining);
					processedCount = base.Read(this.chunk, 0, processedCount);

					// An inner stream that runs out before remaining reaches zero is reported as
					// missing data, not as end of stream.
					if (processedCount <= 0)
						throw new CryptographicException("Not enough data within the encrypted stream.");

					this.zwylp(this.chunk, 0, processedCount, buffer, offset);
					this.remaining -= processedCount;

					if (this.remaining == 0)
						this.state = State.Footer;

					break;
			}

			// The footer is read and checked in the same step that consumed the last data byte. A
			// failed footer check is therefore thrown from the Read that delivers the final data,
			// after that data was already decrypted into the caller's buffer.
			if (this.state == State.Footer)
			{
				this.ReadFooter();
				this.DecryptFooter();
			}

			return processedCount;
		}

		/// <summary>
		/// Writes a sequence of bytes to the current stream and advances the current position within this stream by
		/// the number of bytes written. Data is decrypted before write.
		/// </summary>
		/// <param name="buffer">The buffer containing data to write to the stream.</param>
		/// <param name="offset">The zero-based byte offset in <paramref name="buffer"/> at which to begin copying bytes to the stream.</param>
		/// <param name="count">The maximum number of bytes to be written to the stream.</param>
		/// <exception cref="ObjectDisposedException">The stream is closed.</exception>
		/// <exception cref="ArgumentNullException">The <paramref name="buffer" /> is <b>null</b>.</exception>
		/// <exception cref="ArgumentOutOfRangeException">The <paramref name="offset" /> is outside the bounds of an array.</exception>
		/// <exception cref="ArgumentException">The <paramref name="count" /> is outside the bounds of an array.</exception>
		/// <exception cref="IOException">An I/O error occurred.</exception>
		/// <exception cref="NotSupportedException">The stream does not support writing.</exception>
		public override void Write(byte[] buffer, int offset, int count)
		{
			this.monig();

			if (this.mode != OpenMode.Write)
				throw new NotSupportedException("The stream is not opened for writing.");

			if (buffer == null)
				throw new ArgumentNullException(nameof(buffer), "Input buffer cannot be null.");

			if (offset < 0 || offset > buffer.Length)
				throw zezvl.qwuoi(nameof(offset), offset, "Offset is outside the bounds of an array.");

			if (count < 0 || offset + count > buffer.Length)
				throw new ArgumentException("Count is outside the bounds of an array.", nameof(count));

			// A zero count returns without touching the state.
			if (count == 0)
				return;

			int bytesProcessed;

			// One caller buffer may span header, data and footer; each case takes what it can and
			// the loop continues with the rest. Bytes beyond the footer reach Ended and throw.
			while (count > 0)
			{
				switch (this.state)
				{
					case State.Header:
						bytesProcessed = this.WriteHeaderBytes(buffer, offset, count);
						offset += bytesProcessed;
						count -= bytesProcessed;

						// The header is processed only once it is complete, and remaining is
						// reduced only at that point.
						if (this.headerPosition == this.header.Length)
						{
							this.DecryptHeader();

							this.remaining -= this.rrude + this.vldai;
						}

						// When no data follows the header, the state goes straight to collecting
						// the footer.
						if (this.remaining == 0)
							this.state = State.Footer;

						break;

					case State.Data:
						// Decrypted from the caller's buffer into chunk and then written on. The
						// bound by remaining keeps footer bytes in the same buffer from being
						// decrypted as data.
						bytesProcessed = (int)Math.Min(Math.Min(count, this.chunk.Length), this.remaining);

						this.zwylp(buffer, offset, bytesProcessed, this.chunk, 0);
						offset += bytesProcessed;
						count -= bytesProcessed;
						this.remaining -= bytesProcessed;

						base.Write(this.chunk, 0, bytesProcessed);

						if (this.remaining == 0)
							this.state = State.Footer;

						break;

					case State.Footer:
						bytesProcessed = this.WriteFooterBytes(buffer, offset, count);
						// offset isn't advanced here because nothing but the footer may follow.
						// Once the footer is complete the state is Ended, so any further byte in
						// this buffer throws.
						count -= bytesProcessed;

						if (this.footerPosition == this.footer.Length)
							this.DecryptFooter();

						break;

					case State.Ended:
						throw new InvalidOperationException("Unable to accept more data because the encrypted data has already ended.");
				}
			}
		}

		/// <summary>
		/// Waits until all buffered data are written to underlying stream.
		/// </summary>
		/// <exception cref="ObjectDisposedException">The stream is closed.</exception>
		public override void Flush()
		{
			this.monig();

			// Passed on only in write mode; in read mode Flush does nothing beyond the monig()
			// call.
			if (this.mode == OpenMode.Write)
				base.Flush();
		}

		/// <summary>
		/// Gets a value indicating whether the current stream supports reading.
		/// </summary>
		/// <returns>
		/// <b>true</b> if the stream supports reading; otherwise, <b>false</b>.
		/// </returns>
		public override bool CanRead
		{
			get { return base.CanRead && this.mode == OpenMode.Read; }
		}

		/// <summary>
		/// Gets a value indicating whether the current stream supports seeking.
		/// </summary>
		/// <returns>
		/// <b>true</b> if the stream supports seeking; otherwise, <b>false</b>.
		/// </returns>
		public override bool CanSeek
		{
			get
			{
				// Seeking is never offered because the state machine only moves forward.
				this.monig();
				return false;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the current stream supports writing.
		/// </summary>
		/// <returns>
		/// <b>true</b> if the stream supports writing; otherwise, <b>false</b>.
		/// </returns>
		public override bool CanWrite
		{
			get { return base.CanWrite && this.mode == OpenMode.Write; }
		}

		/// <summary>
		/// Gets the length in bytes of the stream.
		/// </summary>
		/// <returns>
		/// A long value representing the length of the stream in bytes.
		/// </returns>
		/// <exception cref="NotSupportedException">A class derived from Stream does not support seeking.</exception>
		public override long Length
		{
			get { throw new NotSupportedException(); }
		}

		/// <summary>
		/// Gets or sets the position within the current stream.
		/// </summary>
		/// <returns>
		/// The current position within the stream.
		/// </returns>
		/// <exception cref="NotSupportedException">The stream does not support seeking.</exception>
		public override long Position
		{
			get { throw new NotSupportedException(); }
			set { throw new NotSupportedException(); }
		}

		/// <summary>
		/// Sets the position within the current stream.
		/// </summary>
		/// <param name="offset">A byte offset relative to the <paramref name="origin"/> parameter.</param>
		/// <param name="origin">A value of type <see cref="SeekOrigin"/> indicating the reference point used to obtain the new position.</param>
		/// <returns>
		/// The new position within the current stream.
		/// </returns>
		/// <exception cref="NotSupportedException">The stream does not support seeking.</exception>
		public override long Seek(long offset, SeekOrigin origin)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Sets the length of the current stream.
		/// </summary>
		/// <param name="value">The desired length of the current stream in bytes.</param>
		/// <exception cref="NotSupportedException">The stream does not support seeking.</exception>
		public override void SetLength(long value)
		{
			throw new NotSupportedException();
		}

		/// <summary>
		/// Represents current state of the stream.
		/// </summary>
		private enum State
		{
			/// <summary>
			/// Next data is header.
			/// </summary>
			Header = 0,

			/// <summary>
			/// Next data is encrypted data.
			/// </summary>
			Data,

			/// <summary>
			/// Next data is footer.
			/// </summary>
			Footer,

			/// <summary>
			/// The stream has ended.
			/// </summary>
			Ended,
		}
	}
}
