using System;
using System.IO;
using System.Security.Cryptography;
using Rebex;
using Rebex.IO.Compression;
using Rebex.IO.Compression.Streams;

namespace sjqkt
{
	/// <summary>
	/// Base class for encryption algorithms.
	/// </summary>
	/// <remarks>
	/// This class is designed to handle basic encryption support features. It manages header and footer data.
	/// It is up to the underlying encryptor to provide proper header/footer data bytes for its
	/// algorithm.
	/// </remarks>
	internal abstract class tpbdr : erjmo
	{
		#region Private variables and enums

		/// <summary>
		/// Mode of this instance.
		/// </summary>
		private readonly OpenMode mode;

		/// <summary>
		/// Used for internal calculations.
		/// </summary>
		private readonly byte[] workBuffer;

		/// <summary>
		/// Number of bytes left for processing before the end of data.
		/// </summary>
		private long bytesLeft;

		/// <summary>
		/// Header data store.
		/// </summary>
		private byte[] header;

		/// <summary>
		/// Footer data store.
		/// </summary>
		private byte[] footer;

		/// <summary>
		/// Number of bytes stored in the header store.
		/// </summary>
		private int headerLength;

		/// <summary>
		/// Number of bytes stored in the footer store.
		/// </summary>
		private int footerLength;

		/// <summary>
		/// Defines the state of this instance.
		/// </summary>
		private enum ProcessingState
		{
			/// <summary>
			/// Waiting to read header data.
			/// </summary>
			Header,

			/// <summary>
			/// Waiting to encrypt data.
			/// </summary>
			Data,

			/// <summary>
			/// Waiting to read footer data.
			/// </summary>
			Footer,

			/// <summary>
			/// All processing has been done.
			/// </summary>
			Done
		}

		/// <summary>
		/// Stores the state of this instance.
		/// </summary>
		private ProcessingState currentState;

		#endregion // Private variables and enums

		#region protected abstract void eefxj(byte[] p0, int p1, int p2, byte[] p3, int p4)

		/// <summary>
		/// Encrypts/decrypts bytes in the buffer.
		/// </summary>
		/// <param name="src">Input buffer.</param>
		/// <param name="srcOffset">Input buffer offset.</param>
		/// <param name="count">Number of bytes to encrypt/decrypt.</param>
		/// <param name="dst">Output buffer.</param>
		/// <param name="dstOffset">Output buffer offset.</param>
		protected abstract void eefxj(byte[] src, int srcOffset, int count, byte[] dst, int dstOffset);

		#endregion // protected abstract void eefxj(byte[] p0, int p1, int p2, byte[] p3, int p4)

		#region protected abstract int itkwu {get;}

		/// <summary>
		/// Gets header length of this stream.
		/// </summary>
		protected abstract int itkwu {get;}

		#endregion // protected abstract int itkwu {get;}

		#region protected abstract int uszxp {get;}

		/// <summary>
		/// Gets footer length of this stream.
		/// </summary>
		protected abstract int uszxp {get;}

		#endregion // protected abstract int uszxp {get;}

		#region protected abstract void rhfqe(byte[] p0, int p1, int p2)

		/// <summary>
		/// Checks header data.
		/// </summary>
		/// <param name="data">Header data to check.</param>
		/// <param name="offset">Offset of data to check.</param>
		/// <param name="count">Length of data to check.</param>
		protected abstract void rhfqe(byte[] data, int offset, int count);

		#endregion // protected abstract void rhfqe(byte[] p0, int p1, int p2)

		#region protected abstract void jlxnd(byte[] p0, int p1, int p2);

		/// <summary>
		/// Checks footer data.
		/// </summary>
		/// <param name="data">Footer data to check.</param>
		/// <param name="offset">Offset of data to check.</param>
		/// <param name="count">Length of data to check.</param>
		protected abstract void jlxnd(byte[] data, int offset, int count);

		#endregion // protected abstract void jlxnd(byte[] p0, int p1, int p2)

		#region protected tpbdr(Stream p0, OpenMode p1, long p2, bool p3)

		/// <summary>
		/// Initializes a new instance of the <see cref="tpbdr"/> class.
		/// </summary>
		/// <param name="inner">Stream to read data from.</param>
		/// <param name="mode">Mode of the stream.</param>
		/// <param name="dataLength">Number of bytes to read.</param>
		/// <param name="leaveOpen">Whether to leave internal stream open.</param>
		/// <exception cref="ArgumentNullException">Thrown when stream is null.</exception>
		/// <exception cref="ArgumentException">Thrown when access option is invalid.</exception>
		protected tpbdr(Stream inner, OpenMode mode, long dataLength, bool leaveOpen) : base(inner, leaveOpen)
		{
			// Checked here even though the base constructor has already received the stream.
			if (inner == null)
				throw new ArgumentNullException("inner", "Stream cannot be null.");
			// Relies on OpenMode values being contiguous from zero up to Write.
			if ((int)mode < 0 || (int)mode > (int)OpenMode.Write)
				throw pljdr.ynlkj("mode", mode, "Specified mode is invalid.");

			this.mode = mode;
			// Counts header, payload and footer together; header and footer lengths are subtracted
			// once the header is processed.
			this.bytesLeft = dataLength;
			// Caps each data step at 512 bytes, so a large Read or Write is split into several
			// passes.
			this.workBuffer = new byte[512];
		}

		#endregion // protected tpbdr(Stream p0, OpenMode p1, long p2, bool p3)

		#region protected void uwfxb(byte[] p0, int p1, int p2)

		/// <summary>
		/// Reads a block of bytes from internal stream, ensures their length.
		/// </summary>
		/// <param name="buffer">Buffer to read bytes into.</param>
		/// <param name="offset">Offset in buffer to begin pasting data.</param>
		/// <param name="count">Number of bytes to read.</param>
		protected void uwfxb(byte[] buffer, int offset, int count)
		{
			// A short read from the inner stream means the entry was truncated, which is reported
			// as a cryptographic error rather than as end of stream.
			if (smfbc.djgkf(this.oqamr(), buffer, offset, count) < count)
				throw new CryptographicException("Not enough data within the encrypted stream.");
		}

		#endregion // protected void uwfxb(byte[] p0, int p1, int p2)

		#region private: ProcessHeader
		private void ProcessHeader()
		{
			// Subclasses derive keys or check the password here, so this must run before any
			// payload byte is transformed.
			this.rhfqe(this.header, 0, this.header.Length);
			this.currentState = ProcessingState.Data;
		}
		#endregion // private: ProcessHeader

		#region private: ProcessFooter
		private void ProcessFooter()
		{
			this.jlxnd(this.footer, 0, this.footer.Length);
			this.currentState = ProcessingState.Done;
		}
		#endregion // private: ProcessFooter

		#region private: ReadHeader
		private void ReadHeader()
		{
			// The header length is queried when it is read, so subclasses may fix it in their
			// constructor before this runs.
			this.header = new byte[this.itkwu];
			this.uwfxb(this.header, 0, this.header.Length);
			this.headerLength = this.header.Length;
		}
		#endregion // private: ReadHeader

		#region private: ReadFooter
		private void ReadFooter()
		{
			this.footer = new byte[this.uszxp];
			this.uwfxb(this.footer, 0, this.footer.Length);
			this.footerLength = this.footer.Length;
		}
		#endregion // private: ReadFooter

		#region private: FillHeader
		/// <summary>
		/// Copies bytes from the specified buffer into the header buffer.
		/// </summary>
		/// <param name="buffer">Source buffer.</param>
		/// <param name="offset">Source data offset.</param>
		/// <param name="count">Number of bytes to copy.</param>
		/// <returns>Number of bytes copied.</returns>
		private int FillHeader(byte[] buffer, int offset, int count)
		{
			if (this.header == null)
				this.header = new byte[this.itkwu];

			// Copies only what is still missing, so the header can be filled across several Write
			// calls; any surplus goes on to the next state.
			int t = Math.Min(this.header.Length - this.headerLength, count);
			Array.Copy(buffer, offset, this.header, this.headerLength, t);
			this.headerLength += t;
			return t;
		}
		#endregion // private: FillHeader

		#region private: FillFooter
		/// <summary>
		/// Copies bytes from the specified buffer into the footer buffer.
		/// </summary>
		/// <param name="buffer">Source buffer.</param>
		/// <param name="offset">Source data offset.</param>
		/// <param name="count">Number of bytes to copy.</param>
		/// <returns>Number of bytes copied.</returns>
		private int FillFooter(byte[] buffer, int offset, int count)
		{
			if (this.footer == null)
				this.footer = new byte[this.uszxp];

			// Same partial-fill rule as the header; bytes beyond the footer length stay in the
			// caller's buffer.
			int t = Math.Min(this.footer.Length - this.footerLength, count);
			Array.Copy(buffer, offset, this.footer, this.footerLength, t);
			this.footerLength += t;
			return t;
		}
		#endregion // private: FillFooter

		#region public override int Read(byte[] buffer, int offset, int count)

		/// <summary>
		/// Reads a sequence of bytes from the current stream and advances the position within this stream
		/// by the number of bytes read.
		/// </summary>
		/// <param name="buffer">Destination buffer for read operation.</param>
		/// <param name="offset">Offset within the buffer to read data into.</param>
		/// <param name="count">Number of bytes to read.</param>
		/// <returns>
		/// Number of bytes actually read.
		/// </returns>
		public override int Read(byte[] buffer, int offset, int count)
		{
			this.hzrec();
			if (this.mode != OpenMode.Read)
				throw new NotSupportedException("The stream is not opened for reading.");

			if (buffer == null)
				throw new ArgumentNullException("buffer", "Output buffer cannot be null.");
			if (offset < 0 || offset > buffer.Length)
				throw pljdr.ynlkj("offset", offset, "Offset is outside the bounds of an array.");
			if (count < 0 || offset + count > buffer.Length)
				throw new ArgumentException("Count is outside the bounds of an array.", "count");

			int result = 0;
			// Stops as soon as the footer is verified; a request past the end returns fewer bytes,
			// or 0 when nothing is left.
			while (count > 0 && this.currentState != ProcessingState.Done)
			{
				// May return 0 when only a header or footer was consumed; the loop keeps going
				// until the state reaches Done.
				int done = this.mkyyo(buffer, offset, count);
				offset += done;
				count -= done;
				result += done;
			}

			return result;
		} // Read()
		#endregion // public override int Read(byte[] buffer, int offset, int count)

		#region protected int mkyyo(byte[] p0, int p1, int p2);

		/// <summary>
		/// Reads more data from inner stream.
		/// </summary>
		/// <returns>
		/// Number of bytes read.
		/// </returns>
		protected int mkyyo(byte[] buffer, int offset, int count)
		{
			int result = 0;
			switch (this.currentState)
			{
				case ProcessingState.Header:		// waiting for header
					this.ReadHeader();			// read header
					this.ProcessHeader();			// process header
					// Example: AES-256 with dataLength 100 has a header of 16+2=18 and a footer of
					// 10, leaving 72 payload bytes.
					this.bytesLeft -= this.itkwu + this.uszxp;
					// With no payload the entry goes straight to footer verification, so the MAC
					// is checked even for empty data.
					if (this.bytesLeft != 0)
						break;
					this.currentState = ProcessingState.Footer;
					goto case ProcessingState.Footer;

				case ProcessingState.Data:		// running
					// Never reads past the payload into the footer, since bytesLeft excludes the
					// footer bytes.
					result = (int)Math.Min(Math.Min(count, this.workBuffer.Length), this.bytesLeft);
					result = base.Read(this.workBuffer, 0, result); // fill the buffer
					// Reaching end of stream before the declared length is treated as truncated
					// ciphertext.
					if (result <= 0)
						throw new CryptographicException("Not enough data within the encrypted stream.");

					this.eefxj(this.workBuffer, 0, result, buffer, offset);
					this.bytesLeft -= result;
					if (this.bytesLeft != 0)
						break;
					this.currentState = ProcessingState.Footer;
					// The footer is read and verified in the same call that finishes the payload,
					// so corruption surfaces before the final bytes are returned.
					goto case ProcessingState.Footer;

				case ProcessingState.Footer:		// waiting for footer
					this.ReadFooter();			// read footer
					this.ProcessFooter();			// process footer
					break;
			} // switch (state)

			return result;
		} // mkyyo()
		#endregion // protected int mkyyo(byte[] p0, int p1, int p2);

		#region public override void Write(byte[] buffer, int offset, int count)

		/// <summary>
		/// Writes a sequence of bytes to the current stream and advances the current position
		/// within this stream by the number of bytes written.
		/// </summary>
		/// <param name="buffer">The buffer to write data from.</param>
		/// <param name="offset">The zero-based byte offset in buffer at which to begin copying bytes to the current stream.</param>
		/// <param name="count">The number of bytes to be written to the current stream.</param>
		public override void Write(byte[] buffer, int offset, int count)
		{
			this.hzrec();
			if (this.mode != OpenMode.Write)
				throw new NotSupportedException("The stream is not opened for writing.");

			if (buffer == null)
				throw new ArgumentNullException("buffer", "Input buffer cannot be null.");
			if (offset < 0 || offset > buffer.Length)
				throw pljdr.ynlkj("offset", offset, "Offset is outside the bounds of an array.");
			if (count < 0 || offset + count > buffer.Length)
				throw new ArgumentException("Count is outside the bounds of an array.", "count");

			if (count == 0)
				return;

			int done;
			while (count > 0)
			{
				switch (this.currentState)
				{
					case ProcessingState.Header:	// fill header buffer
						done = this.FillHeader(buffer, offset, count);
						offset += done;
						count -= done;
						if (this.headerLength == this.header.Length)
						{
							this.ProcessHeader(); // process the buffer
							// Subtracted once, when the header completes; if the header was only
							// partly filled, bytesLeft is unchanged.
							this.bytesLeft -= this.itkwu + this.uszxp;
						}
						// An entry with no payload goes straight from header to footer.
						if (this.bytesLeft == 0)
							this.currentState = ProcessingState.Footer;
						break;

					case ProcessingState.Data:	// encrypt and write data
						done = (int)Math.Min(Math.Min(count, this.workBuffer.Length), this.bytesLeft);
						// Encrypts into the work buffer, so the caller's buffer is never modified.
						this.eefxj(buffer, offset, done, this.workBuffer, 0);
						offset += done;
						count -= done;
						this.bytesLeft -= done;
						base.Write(this.workBuffer, 0, done);
						if (this.bytesLeft == 0)
							this.currentState = ProcessingState.Footer;
						break;

					case ProcessingState.Footer:	// fill footer buffer
						done = this.FillFooter(buffer, offset, count);
						// offset is not advanced here; this is only correct because FillFooter
						// copies all it needs from the current position and the footer is filled
						// in the same pass.
						count -= done;
						if (this.footerLength == this.footer.Length)
							this.ProcessFooter(); // process the buffer
						break;

					case ProcessingState.Done:	// no more writing allowed
						throw new InvalidOperationException(
							"Unable to accept more data because the encrypted data has already ended.");
				} // switch (state)
			} // while(bytes left)

		} // Write()
		#endregion // public override void Write(byte[] buffer, int offset, int count)

		#region public override void Flush()

		/// <summary>
		/// Clears buffers for this stream and causes any buffered data to be written to the underlying device.
		/// </summary>
		public override void Flush()
		{
			this.hzrec();
			if (this.mode == OpenMode.Write)
				base.Flush();
		}

		#endregion // public override void Flush()

		#region public override bool CanRead

		/// <summary>
		/// Gets a value indicating whether the current stream supports reading.
		/// </summary>
		/// <returns>
		/// true if this instance is open and reading is supported; otherwise, false.
		/// </returns>
		public override bool CanRead
		{
			// A closed inner stream or the wrong mode both report false.
			get { return base.CanRead && this.mode == OpenMode.Read; }
		}

		#endregion // public override bool CanRead

		#region public override bool CanSeek

		/// <summary>
		/// Gets a value indicating whether the current stream supports seeking.
		/// </summary>
		/// <returns>Always false.</returns>
		public override bool CanSeek
		{
			get
			{
				// Throws if the stream is closed, even though the answer is constant.
				this.hzrec();
				return false;
			}
		}

		#endregion // public override bool CanSeek

		#region public override bool CanWrite

		/// <summary>
		/// Gets a value indicating whether the current stream supports writing.
		/// </summary>
		/// <returns>
		/// true if this instance is open and writing is supported; otherwise, false.
		/// </returns>
		public override bool CanWrite
		{
			get { return base.CanWrite && this.mode == OpenMode.Write;}
		}

		#endregion // public override bool CanWrite

		#region public override long Length

		/// <summary>
		/// Gets the length in bytes of the stream.
		/// </summary>
		/// <returns>
		/// A long value representing the length of the stream in bytes.
		/// </returns>
		public override long Length
		{
			get { throw new NotSupportedException(); }
		}

		#endregion // public override long Length

		#region public override long Position

		/// <summary>
		/// Gets or sets the position within the current stream.
		/// </summary>
		/// <returns>
		/// The current position within the stream.
		/// </returns>
		public override long Position
		{
			get { throw new NotSupportedException(); }
			set { throw new NotSupportedException(); }
		}

		#endregion // public override long Position

		#region public override long Seek(long offset, SeekOrigin origin)

		/// <summary>
		/// Not supported.
		/// </summary>
		/// <param name="offset">Not used.</param>
		/// <param name="origin">Not used.</param>
		/// <returns>Not used.</returns>
		public override long Seek(long offset, SeekOrigin origin)
		{
			throw new NotSupportedException();
		}

		#endregion // public override long Seek(long offset, SeekOrigin origin)

		#region public override void SetLength(long value)

		/// <summary>
		/// Not supported.
		/// </summary>
		/// <param name="value">Not used.</param>
		public override void SetLength(long value)
		{
			throw new NotSupportedException();
		}

		#endregion // public override void SetLength(long value)
	}
}
