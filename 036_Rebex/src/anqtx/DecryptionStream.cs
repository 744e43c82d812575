namespace anqtx {
using System;
using System.IO;
using Rebex.IO.Compression.Streams;

/// <summary>
/// <see cref="Stream"/> abstract class for decrypt/encrypt algorithms on the zip stream basis.
/// </summary>
internal abstract partial class DecryptionStream: eukeo {
	// header/trailer reconstruction
	enum State {
		Header = 0,
		Content = 1,
		Trailer = 2,
		Finished = 3,
	};
	
	readonly
	OpenMode mode;
	readonly
	byte[] block;
	long remaining;
	private byte[] header;
	private byte[] trailer;
	private int headerPosition;
	private int trailerPosition;
	private State state;
	
	protected abstract void TransformData(byte[] input, int inputOffset, int count, byte[] output, int outputOffset);
	protected abstract int HeaderLength { get; }
	protected abstract int TrailerLength { get; }
	protected abstract void ProcessHeader(byte[] buffer, int offset, int count);
	protected abstract void ProcessTrailer(byte[] buffer, int offset, int count);
	
	protected void ReadExactly(byte[] buffer, int offset, int count)
	{
		// A short read of the header or trailer is an error, so a truncated stream is reported
		// instead of parsing partial metadata.
		int read = fbcuz.ljjtm(base.ogvfz, buffer, offset, count);
		if (read < count)
		{
			throw new System.Security.Cryptography.CryptographicException("Not enough data within the encrypted stream.");
		}
	}

	#region header/trailer reconstruction

	private void FinishHeader()
	{
		ProcessHeader(header, 0, header.Length);
		state = State.Content;
	}

	private void FinishTrailer()
	{
		ProcessTrailer(trailer, 0, trailer.Length);
		state = State.Finished;
	}

	private void ReadHeader()
	{
		header = new byte[HeaderLength];
		ReadExactly(header, 0, header.Length);
		headerPosition = header.Length;
	}

	private void ReadTrailer()
	{
		trailer = new byte[TrailerLength];
		ReadExactly(trailer, 0, trailer.Length);
		trailerPosition = trailer.Length;
	}

	private int CopyToHeader(byte[] buffer, int offset, int count)
	{
		if (header == null) header = new byte[HeaderLength];
		int read = Math.Min(header.Length - headerPosition, count);
		Array.Copy(buffer, offset, header, headerPosition, read);
		headerPosition += read;
		return read;
	}

	private int CopyToTrailer(byte[] buffer, int offset, int count)
	{
		if (trailer == null) trailer = new byte[TrailerLength];
		int read = Math.Min(trailer.Length - trailerPosition, count);
		Array.Copy(buffer, offset, trailer, trailerPosition, read);
		trailerPosition += read;
		return read;
	}

	#endregion

	public override int Read(byte[] buffer, int offset, int count)
	{
		base.kjdrl();
		if (mode != OpenMode.Read)
		{
			throw new NotSupportedException(
				"The stream is not opened for reading.");
		}
		if (buffer == null)
		{
			throw new ArgumentNullException("buffer",
				"Output buffer cannot be null.");
		}
		if (offset < 0 || offset > buffer.Length)
		{
			throw hqopd.hjosu("offset", offset,
				"Offset is outside the bounds of an array.");
		}

		if (count < 0 || offset + count > buffer.Length)
		{
			throw new ArgumentException(
				"Count is outside the bounds of an array.", "count");
		}

		int totalRead = 0;

		while (count > 0 && state != State.Finished)
		{
			int read = this.ReadCore(buffer, offset, count);
			offset += read;
			count -= read;

			totalRead += read;
		}
		return totalRead;
	}
	
	protected int ReadCore(byte[] buffer, int offset, int count)
	{
		int read = 0;
		switch (state)
		{
		case State.Header:
			// prepare header and trailer
			this.ReadHeader();
			FinishHeader();
			// Header and trailer lengths are subtracted once so remaining counts only content;
			// with no content, the trailer is read at once.
			remaining -= this.HeaderLength + this.TrailerLength;
			if (remaining == 0L)
			{
				state = State.Trailer;
				this.ReadTrailer();
				this.FinishTrailer();
			}
			break;

		case State.Content:
			// Reads never exceed remaining, so trailer bytes are never passed to TransformData.
			read = (int)Math.Min((long)Math.Min(count, this.block.Length), this.remaining);
			read = base.Read(this.block, 0, read);
			// End of input before remaining reaches zero means the encrypted data was cut short.
			if (read <= 0)
			{
				throw new System.Security.Cryptography.CryptographicException("Not enough data within the encrypted stream.");
			}
			this.TransformData(this.block, 0, read, buffer, offset);
			this.remaining -= (long)read;
			if (this.remaining == 0L)
			{
				this.state = State.Trailer;
				this.ReadTrailer();
				this.FinishTrailer();
			}
			break;

		case State.Trailer:
			this.ReadTrailer();
			this.FinishTrailer();
			break;
		}
		// Header and trailer steps return zero, so Read loops until content arrives or the stream
		// finishes.
		return read;
	}
	
	public override void Write(byte[] buffer, int offset, int count)
	{
		base.kjdrl();
		if (mode != OpenMode.Write)
		{
			throw new NotSupportedException(
				"The stream is not opened for writing.");
		}
		if (buffer == null)
		{
			throw new ArgumentNullException("buffer",
				"Input buffer cannot be null.");
		}
		if (offset < 0 || offset > buffer.Length)
		{
			throw hqopd.hjosu("offset", offset,
				"Offset is outside the bounds of an array.");
		}
		if (count < 0 || offset + count > buffer.Length)
		{
			throw new ArgumentException(
				"Count is outside the bounds of an array.", "count");
		}
		while (count > 0)
		{
			switch (state)
			{
			case State.Header:
				int ptBytesCopied = this.CopyToHeader(buffer, offset, count);
				offset += ptBytesCopied;
				count -= ptBytesCopied;

				// header is complete, process it
				if (headerPosition == header.Length)
				{
					FinishHeader();
					
					// header and trailer are not part of the content
					remaining -= this.HeaderLength + this.TrailerLength;
				}

				if (this.remaining == 0L)
				{
					// emitted content has exactly specified length, produce trailer
					this.state = State.Trailer;
				}
				break;
			
			case State.Content:
				// Writes are capped at remaining, and the rest of the same buffer goes to the
				// trailer state in the next loop turn.
				int num = (int)Math.Min((long)Math.Min(count, this.block.Length), this.remaining);
				this.TransformData(buffer, offset, num, this.block, 0);
				offset += num;
				count -= num;
				this.remaining -= (long)num;
				base.Write(this.block, 0, num);
				if (this.remaining == 0L)
				{
					// emitted content has exactly specified length, produce trailer
					this.state = State.Trailer;
				}
				break;
			
			case State.Trailer:
				int trBytesCopied = this.CopyToTrailer(buffer, offset, count);
				count -= trBytesCopied;

				// trailer is complete, process it
				if (trailerPosition == trailer.Length)
				{
					FinishTrailer();
				}
				break;
			
			case State.Finished:
				throw new InvalidOperationException(
					"Unable to accept more data because the encrypted data has already ended.");
			}
		}
	}

	/// <summary>
	/// Clears all buffers for this stream and causes any buffered data to be written to the underlying device.
	/// </summary>
	public override void Flush()
	{
		base.kjdrl();
		if (mode == OpenMode.Write)
		{
			base.Flush();
		}
	}

	/// <summary>
	/// Gets a value that indicates whether the current stream supports reading.
	/// It is <b>true</b> for input streams and <b>false</b> for output streams.
	/// </summary>
	public override bool CanRead
	{
		get { return (base.CanRead && mode == OpenMode.Read); }
	}

	/// <summary>
	/// Gets a value that indicates whether the current stream supports seeking. It is always <b>false</b>.
	/// </summary>
	public override bool CanSeek
	{
		get
		{
			base.kjdrl();
			return false;
		}
	}

	/// <summary>
	/// Gets a value that indicates whether the current stream supports writing.
	/// It is <b>false</b> for input streams and <b>true</b> for output streams.
	/// </summary>
	public override bool CanWrite
	{
		get { return (base.CanWrite && mode == OpenMode.Write); }
	}

	/// <summary>
	/// Gets the length of the stream in bytes. This property is not supported.
	/// </summary>
	public override long Length
	{
		get { throw new NotSupportedException(); }
	}

	/// <summary>
	/// Gets or sets the current position within the stream. This property is not supported.
	/// </summary>
	public override long Position
	{
		get { throw new NotSupportedException(); }
		set { throw new NotSupportedException(); }
	}

	/// <summary>
	/// Sets the position within the current stream. This method is not supported.
	/// </summary>
	/// <param name="offset"> A byte offset relative to the origin parameter.</param>
	/// <param name="origin">A value of type SeekOrigin indicating the reference point
	/// used to obtain the new position.</param>
	/// <returns>The new position within the current stream.</returns>
	public override long Seek(long offset, SeekOrigin origin)
	{
		throw new NotSupportedException();
	}

	/// <summary>
	/// Sets the length of the current stream. This method is not supported.
	/// </summary>
	/// <param name="value">The desired length of the current stream in bytes.</param>
	public override void SetLength(long value)
	{
		throw new NotSupportedException();
	}
}
}
