namespace anqtx {
using System;
using System.IO;
using Rebex.IO.Compression.Streams;

/// <summary>
/// Provides read/write access to Decryption or Encryption stream.
/// </summary>
internal abstract partial class EncryptionStream: eukeo {
	// header/trailer reconstruction
	enum State {
		Header = 0,
		Content = 1,
		Trailer = 2,
		Finished = 3,
	};
	
	readonly OpenMode mode;
	readonly byte[] block;
	private byte[] header;
	private byte[] trailer;
	private int headerPosition;
	private int trailerPosition;
	private State state;
	private bool consistent;
	private bool closed;
	
	/// <summary>
	/// Output must have the same length as input, because Read and WriteCore advance both sides by
	/// the same count.
	/// </summary>
	protected abstract void TransformData(byte[] input, int inputOffset, int count, byte[] output, int outputOffset);
	protected abstract byte[] CreateHeader();
	protected abstract byte[] CreateTrailer();
	
	/// <summary>
	/// The header is created lazily on first use, so a subclass can prepare it in its constructor
	/// before the first call.
	/// </summary>
	int CopyHeader(byte[] buffer, int offset, int count)
	{
		if (header == null)
		{
			header = this.CreateHeader();
		}
		
		int read = Math.Min(header.Length - headerPosition, count);
		Array.Copy(header, headerPosition, buffer, offset, read);
		headerPosition += read;
		return read;
	}
	
	/// <summary>
	/// The trailer is created only when first needed, after all content has been transformed, so it
	/// can depend on that content, such as a MAC over the output.
	/// </summary>
	int CopyTrailer(byte[] buffer, int offset, int count)
	{
		if (trailer == null)
		{
			trailer = this.CreateTrailer();
		}

		int read = Math.Min(trailer.Length - trailerPosition, count);
		Array.Copy(trailer, trailerPosition, buffer, offset, read);
		trailerPosition += read;
		return read;
	}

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
		if (count == 0) {
			return 0;
		}

		int totalRead = 0;
		int read;
		// One call can span states: for example, with a 12-byte header and a count of 20, it
		// copies the header and then up to 8 content bytes.
		do {
			switch (state)
			{
			// first - copy header
			case State.Header:
				read = this.CopyHeader(buffer, offset, count);
				offset += read;
				count -= read;
				totalRead += read;
				
				if (headerPosition == this.header.Length)
				{
					this.state = State.Content;
				}
				
				break;

			// second - copy content
			case State.Content:
				read = Math.Min(this.block.Length, count);
				read = base.Read(this.block, 0, read);
				
				if (read > 0) {
					this.TransformData(this.block, 0, read, buffer, offset);
					offset += read;
					count -= read;
					totalRead += read;
				}
				else {
					// Zero bytes from the inner stream ends the content; the trailer follows in
					// the same call if count still allows it.
					this.state = State.Trailer;
				}
				
				break;

			// third - copy trailer & finish
			case State.Trailer:
				read = this.CopyTrailer(buffer, offset, count);
				offset += read;
				count -= read;
				totalRead += read;
				
				if (trailerPosition == this.trailer.Length) {
					this.state = State.Finished;
				}
				
				break;

			case State.Finished:
				return totalRead;
			}
		}
		while (count > 0);
		
		return totalRead;
	}

	/// <summary>
	/// Writes data to the stream.
	/// </summary>
	/// <param name="buffer">
	/// An array of unsigned bytes. The <paramref name="buffer"/> parameter contains
	/// the block of bytes to be written to the stream.
	/// </param>
	/// <param name="offset">
	/// A zero-based byte offset in <paramref name="buffer"/> from which to begin
	/// copying bytes to the stream.
	/// </param>
	/// <param name="count">
	/// Number of bytes to be written from the buffer.
	/// </param>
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
		
		// If a write throws partway, consistent stays false, and close then skips the trailer so
		// no MAC is written over partial data.
		this.consistent = false;
		while (count > 0)
		{
			int read = this.WriteCore(buffer, offset, count);
			offset += read;
			count -= read;
		}
		this.consistent = true;
	}
	
	/// <summary>
	/// Performs stream write operation without checking parameters
	/// </summary>
	protected int WriteCore(byte[] buffer, int offset, int count)
	{
		int r = 0;
		switch (state)
		{
		// first - write header
		case State.Header:
			// The header state writes the whole header in one step and returns its length, so
			// Write's loop counts header bytes against the caller's count.
			r = this.CopyHeader(this.block, 0, this.block.Length);
			base.Write(this.block, 0, r);
			this.state = State.Content;
			break;
		
		// second - write content
		case State.Content:
			r = Math.Min(count, this.block.Length);
			TransformData(buffer, offset, r, this.block, 0);
			base.Write(this.block, 0, r);
			
			offset += r;
			count -= r;
			break;

		// third - write trailer & finish
		case State.Trailer:
			r = this.CopyTrailer(this.block, 0, this.block.Length);
			base.Write(this.block, 0, r);
			this.state = State.Finished;
			break;
		
		// After the trailer no more data is accepted, including a second close trailer attempt.
		case State.Finished:
			throw new InvalidOperationException(
				"Unable to accept more data because the stream has already been closed.");
		}
		return r;
	}
	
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
	/// It is <see langword="true"/> for input streams and <see langword="false"/> for output streams.
	/// </summary>
	public override bool CanRead
	{
		get { return (base.CanRead && mode == OpenMode.Read); }
	}

	/// <summary>
	/// Gets a value that indicates whether the current stream supports seeking. It is always <see langword="false"/>.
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
	/// It is <see langword="false"/> for input streams and <see langword="true"/> for output streams.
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

	protected override void ssddx()
	{
		if (!this.closed) {
			this.closed = true;
			// The trailer is emitted once, only for writing streams whose last Write finished; the
			// forced Trailer state writes it whatever state the stream had reached.
			if (this.CanWrite && this.consistent) {
				this.state = State.Trailer;
				this.WriteCore(this.block, 0, 0);
			}
		}
		base.ssddx();
	}
}
}
