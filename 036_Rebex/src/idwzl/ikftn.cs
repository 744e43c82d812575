/*
 * Base for streams that turn plain data into an encrypted layout of start tag, transformed data
 * and end tag. In write mode the caller writes plain bytes and the encrypted layout goes to the
 * inner stream. In read mode plain bytes are pulled from the inner stream and Read returns the
 * encrypted layout. One State value moves forward through StartTag, Data, EndTag and Ended in both
 * directions. Derived classes supply the tags through wofuv and walfn and transform data through
 * hljtj. In write mode their constructors call uvxoq once to emit the start tag, and closing emits
 * the end tag.
 */
using System;
using System.IO;

using Rebex.IO.Compression.Streams;

namespace idwzl
{
	/// <summary>
	/// Represents an abstract base class for encrypting streams.
	/// </summary>
	/// <threadsafety static="true" instance="false" />
	internal abstract class ikftn : gmawh
	{
		private readonly OpenMode mode;
		/// <summary>
		/// Scratch buffer of 512 bytes. It bounds every data step and holds tag bytes or
		/// transformed data before they go to the inner stream.
		/// </summary>
		private readonly byte[] chunk;

		/// <summary>
		/// Fetched lazily from wofuv and walfn on first use and cached, so each tag is requested at
		/// most once per stream. The position fields count how many tag bytes were already copied
		/// out.
		/// </summary>
		private byte[] startTag;
		private byte[] endTag;
		private int startTagPosition;
		private int endTagPosition;
		private State state;

		/// <summary>
		/// True between Write calls and false only while a Write is running. If a Write throws
		/// midway it stays false, and closing then skips the end tag.
		/// </summary>
		private bool writeCompleted;

		/// <summary>
		/// Keeps the end tag from being written twice when jemsa is called more than once.
		/// </summary>
		private bool closed;

		/// <summary>
		/// Encrypts <paramref name="inputCount"/> bytes from <paramref name="inputBuffer"/> into <paramref name="outputBuffer"/>.
		/// </summary>
		/// <param name="inputBuffer">The input to encrypt.</param>
		/// <param name="inputOffset">The offset in the input from which to begin encryption.</param>
		/// <param name="inputCount">The number of bytes to encrypt.</param>
		/// <param name="outputBuffer">The output to which to write the encrypted data.</param>
		/// <param name="outputOffset">The offset in the output at which to begin writing.</param>
		protected abstract void hljtj(byte[] inputBuffer, int inputOffset, int inputCount, byte[] outputBuffer, int outputOffset);

		/// <summary>
		/// Gets the start tag data.
		/// </summary>
		/// <returns>Start tag data.</returns>
		protected abstract byte[] wofuv();

		/// <summary>
		/// Gets the end tag data.
		/// </summary>
		/// <returns>End tag data.</returns>
		protected abstract byte[] walfn();

		/// <summary>
		/// Initializes a new instance of the <see cref="ikftn"/> class.
		/// </summary>
		/// <param name="inner">The underlying stream.</param>
		/// <param name="mode">A value indicating whether to open the stream for reading or for writing.</param>
		/// <param name="ownsInner"><b>true</b> to indicate that the <see cref="gmawh"/> object owns the
		/// underlying stream, so closing it will also close the inner stream; otherwise, <b>false</b>.</param>
		/// <exception cref="ArgumentNullException"><paramref name="inner"/> is <b>null</b>.</exception>
		/// <exception cref="ArgumentException"><paramref name="mode"/> is invalid.</exception>
		public ikftn(Stream inner, OpenMode mode, bool ownsInner)
		: base(inner, ownsInner)
		{
			if (inner == null)
				throw new ArgumentNullException(nameof(inner), "Stream cannot be null.");

			// Only Read and Write are accepted; any other mode throws through zezvl.qwuoi.
			switch (mode)
			{
				case OpenMode.Read:
				case OpenMode.Write:
					this.mode = mode;
					this.chunk = new byte[512];
					// Starts true so that a stream closed without any Write still gets its end
					// tag, which yields an empty encrypted entry.
					this.writeCompleted = true;
					break;

				default:
					throw zezvl.qwuoi(nameof(mode), mode, "Specified mode is invalid.");
			}
		}

		/// <summary>
		/// Reads bytes from the start tag.
		/// </summary>
		/// <param name="buffer">The byte array to write the data to.</param>
		/// <param name="offset">The location in <paramref name="buffer"/> to begin writing the data to.</param>
		/// <param name="count">The number of bytes to read from the stream.</param>
		/// <returns>The number of bytes actually read.</returns>
		private int ReadStartTag(byte[] buffer, int offset, int count)
		{
			if (this.startTag == null)
				this.startTag = this.wofuv();

			// Copies at most count bytes, and repeated calls continue where the last one stopped.
			// Example: an 18-byte tag read with count 10 copies bytes 0..9, the next call copies
			// 10..17, and later calls copy 0 bytes.
			int bytesToCopy = Math.Min(this.startTag.Length - this.startTagPosition, count);
			Array.Copy(this.startTag, this.startTagPosition, buffer, offset, bytesToCopy);
			this.startTagPosition += bytesToCopy;
			return bytesToCopy;
		}

		/// <summary>
		/// Reads bytes from the end tag.
		/// </summary>
		/// <param name="buffer">The byte array to write the data to.</param>
		/// <param name="offset">The location in <paramref name="buffer"/> to begin writing the data to.</param>
		/// <param name="count">The number of bytes to read from the stream.</param>
		/// <returns>The number of bytes actually read.</returns>
		private int ReadEndTag(byte[] buffer, int offset, int count)
		{
			if (this.endTag == null)
				this.endTag = this.walfn();

			// Same partial-copy scheme as ReadStartTag, applied to the end tag from walfn.
			int bytesToCopy = Math.Min(this.endTag.Length - this.endTagPosition, count);
			Array.Copy(this.endTag, this.endTagPosition, buffer, offset, bytesToCopy);
			this.endTagPosition += bytesToCopy;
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

			// A zero count returns at once, so it never advances the state machine.
			if (count == 0)
				return 0;

			int readNow;
			int bytesRead = 0;

			// Each pass fills as much of the request as the current state allows and moves to the
			// next state when its part is used up. One call can therefore return the end of the
			// start tag, some data and the start of the end tag together.
			while (count > 0)
			{
				switch (this.state)
				{
					case State.StartTag:
						readNow = this.ReadStartTag(buffer, offset, count);
						offset += readNow;
						count -= readNow;
						bytesRead += readNow;

						if (this.startTagPosition == this.startTag.Length)
							this.state = State.Data;

						break;

					case State.Data:
						// Data is pulled at most 512 bytes at a time and transformed from chunk
						// straight into the caller's buffer. The derived hljtj throws unless every
						// byte is transformed, so the bytes returned equal the plain bytes read.
						readNow = Math.Min(this.chunk.Length, count);
						readNow = base.Read(this.chunk, 0, readNow);

						if (readNow > 0)
						{
							this.hljtj(this.chunk, 0, readNow, buffer, offset);
							offset += readNow;
							count -= readNow;
							bytesRead += readNow;
						}
						else
						{
							// A zero read from the inner stream marks the end of plain data. Only
							// then is the end tag produced, so a MAC-based tag covers every data
							// byte.
							this.state = State.EndTag;
						}

						break;

					case State.EndTag:
						readNow = this.ReadEndTag(buffer, offset, count);
						offset += readNow;
						count -= readNow;
						bytesRead += readNow;

						if (this.endTagPosition == this.endTag.Length)
							this.state = State.Ended;

						break;

					// Once Ended, the call returns what it has gathered so far, and later calls
					// return 0.
					case State.Ended:
						return bytesRead;
				}
			}

			return bytesRead;
		}

		/// <summary>
		/// Writes a sequence of bytes to the current stream and advances the current position within this stream by
		/// the number of bytes written. Data is encrypted before it is written to the underlying stream.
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

			// Cleared for the duration of the loop, so a Write that throws partway leaves
			// writeCompleted false and jemsa won't append an end tag to incomplete data.
			this.writeCompleted = false;

			// Write expects the Data state, which derived constructors reach by calling uvxoq with
			// a null buffer. Each uvxoq call consumes up to 512 bytes, so 1300 bytes take three
			// calls of 512, 512 and 276. A zero count writes nothing.
			while (count > 0)
			{
				int bytesWritten = this.uvxoq(buffer, offset, count);
				offset += bytesWritten;
				count -= bytesWritten;
			}

			this.writeCompleted = true;
		}

		/// <summary>
		/// Writes one chunk of data to the stream and returns a number of bytes processed from the original buffer.
		/// </summary>
		/// <param name="buffer">The buffer containing data to write to the stream.</param>
		/// <param name="offset">The zero-based byte offset in <paramref name="buffer"/> at which to begin copying bytes to the stream.</param>
		/// <param name="count">The maximum number of bytes to be written to the stream.</param>
		/// <returns>The number of bytes processed from the original buffer.</returns>
		/// <exception cref="InvalidOperationException">The stream has already ended.</exception>
		protected int uvxoq(byte[] buffer, int offset, int count)
		{
			int bytesProcessed = 0;

			// One step of the write-side state machine. In StartTag and EndTag it writes the whole
			// tag, ignores buffer (which may be null) and returns the number of tag bytes written,
			// not caller bytes consumed. In Data it transforms and writes up to 512 caller bytes
			// and returns that count.
			switch (this.state)
			{
				case State.StartTag:
					// The whole tag goes into chunk in one step, and the state then moves to Data.
					bytesProcessed = this.ReadStartTag(this.chunk, 0, this.chunk.Length);
					base.Write(this.chunk, 0, bytesProcessed);
					this.state = State.Data;
					break;

				case State.Data:
					bytesProcessed = Math.Min(count, this.chunk.Length);
					this.hljtj(buffer, offset, bytesProcessed, this.chunk, 0);
					base.Write(this.chunk, 0, bytesProcessed);
					offset += bytesProcessed;
					count -= bytesProcessed;
					break;

				case State.EndTag:
					bytesProcessed = this.ReadEndTag(this.chunk, 0, this.chunk.Length);
					base.Write(this.chunk, 0, bytesProcessed);
					// After the end tag nothing more may be written; a later call reaches Ended
					// and throws.
					this.state = State.Ended;
					break;

				case State.Ended:
					throw new InvalidOperationException("Unable to accept more data because the stream has already been closed.");
			}

			return bytesProcessed;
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
			// Depends on both the inner stream and the open mode. A read-mode stream therefore
			// reports CanWrite false even over a writable inner stream.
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
			// Neither the total size nor a position is tracked, so Length, Position, Seek and
			// SetLength all throw.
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
		/// Closes the current stream and releases any resources (such as sockets and file handles) associated with the current stream.
		/// </summary>
		protected override void jemsa()
		{
			// Runs once. closed is set before the end tag is written, so a second call goes
			// straight to base.jemsa.
			if (!this.closed)
			{
				this.closed = true;

				// close encryption stream
				if (this.CanWrite && this.writeCompleted)
				{
					// The state is forced to EndTag so the end tag is emitted even if no data was
					// written, and uvxoq then writes walfn's bytes and moves to Ended. This
					// happens only in write mode, only when no Write failed midway, and before
					// base.jemsa().
					this.state = State.EndTag;
					this.uvxoq(this.chunk, 0, 0);
				}
			}

			base.jemsa();
		}

		/// <summary>
		/// Represents current state of the stream.
		/// </summary>
		private enum State
		{
			/// <summary>
			/// Start tag follows (if there is any).
			/// </summary>
			StartTag = 0,

			/// <summary>
			/// Encrypted buffer follows.
			/// </summary>
			Data,

			/// <summary>
			/// End tag follows (if there is any).
			/// </summary>
			EndTag,

			/// <summary>
			/// The stream has ended.
			/// </summary>
			Ended,
		}
	}
}
