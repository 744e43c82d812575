namespace idwzl
{
	using System;
	using System.Collections.Generic;
	using System.IO;
	using System.Threading.Tasks;

	/// <summary>
	/// Contains an in-memory chunked stream.
	/// </summary>
	/// <remarks>
	/// Similar to <see cref="MemoryStream" /> except that the buffer is chunked into pieces and the class does not depend on finite array.
	/// </remarks>
	internal class ChunkedMemoryStream : przdo.rxelc, cvvhw<byte>, cjugm<byte>, bmdcm
	{
		/// <summary>
		/// Size of two chunk size options.
		/// </summary>
		public const int ChunkSize1 = 1024;

		/// <summary>
		/// Size of two chunk size options.
		/// </summary>
		public const int ChunkSize2 = 65536;

		/// <summary>
		/// Min chunk size.
		/// </summary>
		private const int MinChunkSize = 1;

		/// <summary>
		/// Internal buffer.
		/// </summary>
		private readonly List<byte[]> buffer;

		/// <summary>
		/// Chunk size.
		/// </summary>
		private readonly int chunkSize;

		/// <summary>
		/// Written stream size (can differ from buffer length).
		/// </summary>
		private long writteInStreamSize;

		/// <summary>
		/// Actual stream position.
		/// </summary>
		private long position;

		/// <summary>
		/// Initializes a new instance of the <see cref="ChunkedMemoryStream" /> class.
		/// </summary>
		public ChunkedMemoryStream()
			: this(ChunkSize2)
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ChunkedMemoryStream" /> class with the specified chunk size.
		/// </summary>
		/// <param name="chunkSize">Chunk size.</param>
		/// <exception cref="ArgumentException">Thrown when <paramref name="chunkSize"/> is non-positive, not a multiple of <see cref="ChunkSize1"/> or not a power of 2.</exception>
		public ChunkedMemoryStream(int chunkSize)
		{
			// The chunk size must be a power of two and at least 1024, so 1024, 2048 and 65536
			// pass. 1536 fails the power-of-two test and 512 fails the multiple test. The explicit
			// zero check matters because IsPowerOfTwo returns true for 0.
			if (chunkSize <= 0 || chunkSize % ChunkSize1 != 0 || !IsPowerOfTwo(chunkSize))
				throw new ArgumentException(nameof(chunkSize));

			this.chunkSize = chunkSize;
			this.buffer = new List<byte[]>();
			this.position = 0;
			this.writteInStreamSize = 0;
		}

		/// <summary>
		/// When overridden in a derived class, gets a value indicating whether the current stream supports reading.
		/// </summary>
		/// <returns>
		/// True if the stream supports reading; otherwise, false.
		/// </returns>
		public override bool CanRead
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// When overridden in a derived class, gets a value indicating whether the current stream supports seeking.
		/// </summary>
		/// <returns>
		/// True if the stream supports seeking; otherwise, false.
		/// </returns>
		public override bool CanSeek
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// When overridden in a derived class, gets a value indicating whether the current stream supports writing.
		/// </summary>
		/// <returns>
		/// True if the stream supports writing; otherwise, false.
		/// </returns>
		public override bool CanWrite
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// The actual capacity of the stream.
		/// </summary>
		public long Capacity
		{
			// The count is cast to long before multiplying, so 40000 chunks of 65536 bytes
			// (2,621,440,000) do not overflow int.
			get { return (long)this.buffer.Count * this.chunkSize; }
		}

		/// <summary>
		/// When overridden in a derived class, gets or sets the position within the current stream.
		/// </summary>
		/// <returns>
		/// The current position within the stream.
		/// </returns>
		public override long Position
		{
			get { return this.position; }

			set
			{
				// Only negative values are rejected, so Position may lie past Length. A later
				// Write extends the stream up to that point.
				if (value < 0L)
					throw Rebex.ExceptionUtils.CreateArgumentOutOfRangeException(nameof(value), value, "Argument is out of range of valid values.");

				this.position = value;
			}
		}

		/// <summary>
		/// When overridden in a derived class, gets the length in bytes of the stream.
		/// </summary>
		/// <returns>
		/// A long value representing the length of the stream in bytes.
		/// </returns>
		public override long Length
		{
			get { return this.writteInStreamSize; }
		}

		/// <summary>
		/// When overridden in a derived class, clears all buffers for this stream and causes any buffered data to be written to the underlying device.
		/// </summary>
		public override void Flush()
		{
			// no need, kept here for just "overriden" completeness
		}

		/// <summary>
		/// When overridden in a derived class, sets the position within the current stream.
		/// </summary>
		/// <returns>
		/// The new position within the current stream.
		/// </returns>
		/// <param name="offset">A byte offset relative to the <paramref name="origin"/> parameter.</param>
		/// <param name="origin">A value of type <see cref="T:System.IO.SeekOrigin"/> indicating the reference point used to obtain the new position.</param>
		public override long Seek(long offset, SeekOrigin origin)
		{
			switch (origin)
			{
				case SeekOrigin.Begin:
					this.Position = offset;
					break;
				case SeekOrigin.Current:
					this.Position += offset;
					break;
				case SeekOrigin.End:
					this.Position = this.Length + offset;
					break;
			}

			// Positions past Length are allowed here just as in the setter.
			if (this.Position < 0L)
				throw Rebex.ExceptionUtils.CreateArgumentOutOfRangeException(nameof(offset), offset, "Argument is out of range of valid values.");

			return this.Position;
		}

		/// <summary>
		/// When overridden in a derived class, sets the length of the current stream.
		/// </summary>
		/// <param name="value">The desired length of the current stream in bytes.</param>
		public override void SetLength(long value)
		{
			if (value < 0L)
				throw Rebex.ExceptionUtils.CreateArgumentOutOfRangeException(nameof(value), value, "Argument is out of range of valid values.");

			if (value == 0)
			{
				// Clear drops only the chunks. The size and position are set below, so neither
				// branch runs when value is 0.
				this.Clear();
			}

			// get upper bound of chunk count
			if (value > this.Capacity)
			{
				var wantedLength = value - this.Capacity;
				// This adds one chunk more than an exact fit whenever the shortfall is a whole
				// number of chunks. With an empty buffer, chunk size 1024 and value 2048, three
				// chunks are added.
				var chunks = wantedLength / this.chunkSize + 1; // might be smaller for most of the cases, but we need an upper bound
				this.AddChunks(chunks);
			}

			// shrink the buffer
			if (value < this.Capacity)
			{
				var unwantedLength = this.Capacity - value;
				// Only whole unused chunks are removed, so a partly used tail chunk stays. With
				// capacity 3072, chunk size 1024 and value 1500, one chunk goes and capacity
				// becomes 2048.
				var index = unwantedLength / this.chunkSize;
				this.RemoveChunks(index);

				var tailIndex = this.GetIndexInChunk(value);
				if (tailIndex > 0)
					System.Array.Clear(this.GetChunk(value), tailIndex, this.chunkSize - tailIndex);
			}

			// Length can stay below Capacity. Later code relies on Length, not on the chunk count,
			// to know where the data ends.
			this.writteInStreamSize = value;

			// Correct position if needed
			if (this.Position > this.Length)
				this.Position = this.Length;
		}

		/// <summary>
		/// Gets byte at specified index.
		/// </summary>
		/// <param name="index">Index.</param>
		/// <returns>Byte at index.</returns>
		public virtual byte GetByte(long index)
		{
			// Valid indexes are 0 to Length - 1. For an empty stream every index throws.
			if (index < 0L || index > this.Length - 1)
				throw Rebex.ExceptionUtils.CreateArgumentOutOfRangeException(nameof(index), index, "Argument is out of range of valid values.");

			// The chunk is index / chunkSize and the offset within it is index % chunkSize. With
			// chunk size 1024, index 2500 maps to chunk 2, offset 452.
			var chunk = this.GetChunk(index);
			var indexInChunk = this.GetIndexInChunk(index);
			return chunk[indexInChunk];
		}

		/// <summary>
		/// When overridden in a derived class, reads a sequence of bytes from the current stream and advances the position within the stream by the number of bytes read.
		/// </summary>
		/// <returns>
		/// The total number of bytes read into the buffer. This can be less than the number of bytes requested if that many bytes are not currently available, or zero (0) if the end of the stream has been reached.
		/// </returns>
		/// <param name="buffer">An array of bytes. When this method returns, the buffer contains the specified byte array with the values between <paramref name="offset"/> and (<paramref name="offset"/> + <paramref name="count"/> - 1) replaced by the bytes read from the current source.</param>
		/// <param name="offset">The zero-based byte offset in <paramref name="buffer"/> at which to begin storing the data read from the current stream.</param>
		/// <param name="count">The maximum number of bytes to be read from the current stream.</param>
		/// <exception cref="T:System.ArgumentException">Thrown when <paramref name="offset"/> is less then zero.</exception>
		/// <exception cref="T:System.ArgumentException">Thrown when <paramref name="count"/> is less then zero.</exception>
		/// <exception cref="T:System.ArgumentException">Thrown when given arguments would be out of buffer range.</exception>
		public override int Read(byte[] buffer, int offset, int count)
		{
			if (buffer == null)
				throw new ArgumentNullException(nameof(buffer));

			if (offset < 0)
				throw new ArgumentException(nameof(offset));

			if (count < 0)
				throw new ArgumentException(nameof(count));

			if (!this.IsBufferEnough(buffer, offset, count))
				throw new ArgumentException(nameof(buffer));

			var wantedLength = count;
			var wantedOffset = offset;
			var wantReadLength = 0;

			// no need to read
			if (!this.IsNewStreamWrittenBefore() || this.position >= this.writteInStreamSize)
				return wantReadLength;

			var chunk = this.GetActualChunk();
			var indexInChunk = this.GetCurrentStreamPosIndexInChunk();

			// The loop stops when the request is filled, when Length is reached, or when position
			// passes the last allocated chunk.
			for (var actualLength = this.Length - this.Position; chunk != null && wantedLength > 0 && actualLength > 0L; chunk = this.GetActualChunk())
			{
				var chunkSize = chunk.Length - indexInChunk;
				// The remaining length is applied only when it fits in int, because
				// Convert.ToInt32 throws above int.MaxValue. Above that, the chunk end is the
				// smaller limit anyway.
				chunkSize = (actualLength > int.MaxValue) ? chunkSize : Math.Min(chunkSize, Convert.ToInt32(actualLength));
				var readLength = Math.Min(wantedLength, chunkSize);
				System.Array.Copy(chunk, indexInChunk, buffer, wantedOffset, readLength);
				wantReadLength += readLength;
				wantedLength -= readLength;
				wantedOffset += readLength;
				this.position += readLength;
				actualLength -= readLength;
				// Only the first chunk is entered mid-way. Every later chunk is read from its
				// start.
				indexInChunk = 0;
			}
			return wantReadLength;
		}

		/// <summary>
		/// When overridden in a derived class, writes a sequence of bytes to the current stream and advances the current position within this stream by the number of bytes written.
		/// </summary>
		/// <param name="buffer">An array of bytes. This method copies <paramref name="count"/> bytes from <paramref name="buffer"/> to the current stream.</param>
		/// <param name="offset">The zero-based byte offset in buffer at which to begin copying bytes to the current stream.</param>
		/// <param name="count">The number of bytes to be written to the current stream.</param>
		/// <exception cref="T:System.ArgumentException">Thrown when <paramref name="offset"/> is less then zero.</exception>
		/// <exception cref="T:System.ArgumentException">Thrown when <paramref name="count"/> is less then zero.</exception>
		public override void Write(byte[] buffer, int offset, int count)
		{
			if (buffer == null)
				throw new ArgumentNullException(nameof(buffer));

			if (offset < 0)
				throw new ArgumentException(nameof(offset));

			if (count < 0)
				throw new ArgumentException(nameof(count));

			// extend the underlying buffer, if stream would write behind capacity
			if (this.Position > this.Length)
			{
				// Position + 1 makes Position equal Length - 1, so the clamp in SetLength leaves
				// Position unchanged. It also allocates chunks up to and including Position's
				// chunk. The gap before Position becomes part of Length.
				this.SetLength(this.Position + 1);
			}

			var newOffset = offset;
			var wantedLength = count;
			var indexInChunk = this.GetCurrentStreamPosIndexInChunk();

			while (wantedLength > 0)
			{
				// A new chunk is only ever appended, so this relies on position being at most one
				// chunk past the last allocated one. The extension above and the chunk-by-chunk
				// advance keep that true.
				var chunk = this.GetActualChunkCreateIfNotExist();
				var remainingBufferSize = chunk.Length - indexInChunk;
				var chunkSize = Math.Min(wantedLength, remainingBufferSize);
				System.Array.Copy(buffer, newOffset, chunk, indexInChunk, chunkSize);
				wantedLength -= chunkSize;
				newOffset += chunkSize;

				// update size
				var writtenStreamSize = this.position + chunkSize;
				// Overwriting inside the existing data keeps Length. Only writing past the end
				// grows it.
				if (this.writteInStreamSize < writtenStreamSize)
					this.writteInStreamSize = writtenStreamSize;

				this.position = writtenStreamSize;
				indexInChunk = 0;
			}
		}

		/// <summary>
		/// Writes the content of this instance to the given <paramref name="stream"/>.
		/// </summary>
		/// <param name="stream">The stream.</param>
		/// <exception cref="ArgumentNullException">is thrown when <paramref name="stream"/> is <see langword="null"/></exception>
		public void WriteToStream(Stream stream)
		{
			if (stream == null)
				throw new ArgumentNullException(nameof(stream));

			// Through ForEach this resets position to 0 and leaves it there.
			this.ForEach((chunk, actualChunkSize) => stream.Write(chunk, 0, actualChunkSize));
		}

		/// <summary>
		/// Iterates over actual having chunk with a delegate action.
		/// </summary>
		/// <param name="action">The action.</param>
		/// <exception cref="ArgumentNullException">is thrown when <paramref name="action"/> is <see langword="null"/></exception>
		public virtual void ForEach(Action<byte[], int> action)
		{
			if (action == null)
				throw new ArgumentNullException(nameof(action));

			// Position is reset and not restored, so callers see position 0 afterwards.
			this.ResetPosition();
			var length = this.Length;
			var actualChunkSize = this.chunkSize;

			foreach (var chunk in this.buffer)
			{
				// Each chunk is passed with the part that lies within Length. With Length 2500 and
				// chunk size 1024, the lengths are 1024, 1024 and 452. Any surplus chunks from
				// SetLength get 0.
				var len = Convert.ToInt32(Math.Min(length, actualChunkSize));
				action(chunk, len);
				length -= len;
			}
		}

		/// <summary>
		/// Asynchronous implementation of <see cref="ForEach(Action{byte[], int})"/> method using await.
		/// </summary>
		/// <param name="func">The function.</param>
		/// <param name="state">The state.</param>
		/// <returns>Void task.</returns>
		/// <exception cref="ArgumentNullException">is thrown when <paramref name="func"/> is <see langword="null"/></exception>
		public virtual async Task ForEachAsync(Func<byte[], int, object, Task> func, object state)
		{
			if (func == null)
				throw new ArgumentNullException("action");

			this.ResetPosition();
			var length = this.Length;
			var actualChunkSize = this.chunkSize;

			foreach (var chunk in this.buffer)
			{
				var len = Convert.ToInt32(Math.Min(length, actualChunkSize));
				// Each callback's task is awaited before the next chunk is handed out, so chunks
				// are processed one at a time and in order.
				await func(chunk, len, state).ConfigureAwait(false);
				length -= len;
			}
		}

		/// <summary>
		/// Iterates over actual having chunk with a delegate action.
		/// </summary>
		/// <param name="action">The action.</param>
		/// <exception cref="ArgumentNullException">is thrown when <paramref name="action"/> is <see langword="null"/></exception>
		public void ForEach(Action<ArraySegment<byte>> action)
		{
			if (action == null)
				throw new ArgumentNullException(nameof(action));

			this.ForEach((chunk, actualChunkSize) => action(new ArraySegment<byte>(chunk, 0, actualChunkSize)));
		}

		/// <summary>
		/// Asynchronous implementation of <see cref="ForEach(Action{ArraySegment{byte}})"/> method using await.
		/// </summary>
		/// <param name="func">The function.</param>
		/// <param name="state">The state.</param>
		/// <returns>Void task.</returns>
		/// <exception cref="ArgumentNullException">is thrown when <paramref name="func"/> is <see langword="null"/></exception>
		public async Task ForEachAsync(Func<ArraySegment<byte>, object, Task> func, object state)
		{
			if (func == null)
				throw new ArgumentNullException(nameof(func));

			this.ResetPosition();
			var length = this.Length;
			var actualChunkSize = this.chunkSize;

			foreach (var chunk in this.buffer)
			{
				var len = Convert.ToInt32(Math.Min(length, actualChunkSize));
				await func(new ArraySegment<byte>(chunk, 0, len), state).ConfigureAwait(false);
				length -= len;
			}
		}

		/// <summary>
		/// Gets internal buffer as the array.
		/// </summary>
		public virtual byte[] GetBuffer()
		{
			// With no chunks allocated, an empty array is returned and position is not touched.
			if (!this.IsNewStreamWrittenBefore())
				return new byte[0];

			// Read starts at the current position, so the position is rewound first. After the
			// copy it equals Length.
			this.ResetPosition();
			var length = this.Length;
			var wholeBuffer = new byte[length];
			var actualLength = 0;

			while (length > 0)
			{
				// Read takes an int count, so each pass asks for at most int.MaxValue bytes. The
				// loop continues while Read returns less than the rest.
				var wantedLength = length > int.MaxValue ? int.MaxValue : Convert.ToInt32(length);
				var currLength = this.Read(wholeBuffer, actualLength, wantedLength);
				actualLength += currLength;
				length -= currLength;
			}

			return wholeBuffer;
		}

		/// <summary>
		/// Creates a read-only view of this stream from the specific position with the specified length.
		/// </summary>
		public iccww CreateReadOnlyView(long position, long length)
		{
			return new iccww(this, position, length, iccww.dfoxs.tcsly);
		}

		/// <summary>
		/// Creates a read-write view of this stream from the specific position with the specified length.
		/// </summary>
		public iccww CreateReadWriteView(long position, long length)
		{
			return new iccww(this, position, length, iccww.dfoxs.ggmzu);
		}

		/// <summary>
		/// Resets the position to the start, position = 0
		/// </summary>
		private void ResetPosition()
		{
			this.position = 0;
		}

		/// <summary>
		/// Removes the chunks.
		/// </summary>
		/// <param name="index">The index.</param>
		private void RemoveChunks(long index)
		{
			// chunks are removed from the end of the list, so no items are shifted
			for (var i = 0; i < index; i++)
			{
				this.buffer.RemoveAt(this.buffer.Count - 1);
			}
		}

		/// <summary>
		/// Clears this instance.
		/// </summary>
		private void Clear()
		{
			// Only the chunk list is emptied. SetLength, the only caller, sets the size and
			// position afterwards.
			this.buffer.Clear();
		}

		/// <summary>
		/// Adds the chunks.
		/// </summary>
		/// <param name="count">The wanted count.</param>
		private void AddChunks(long count)
		{
			for (var i = 0; i < count; i++)
			{
				// New chunks are zero-filled by the runtime.
				this.buffer.Add(new byte[this.chunkSize]);
			}
		}

		/// <summary>
		/// Gets the actual chunk or create a new one and returns it.
		/// </summary>
		/// <returns>The chunk.</returns>
		private byte[] GetActualChunkCreateIfNotExist()
		{
			var chunk = this.GetActualChunk();

			if (chunk != null)
				return chunk;

			// The chunk just appended is the one for position, because position is at most one
			// chunk past the previous end.
			AddChunks(1); // write and create new if not exists
			return this.buffer[this.buffer.Count - 1];
		}

		/// <summary>
		/// Determines whether a given int is a power of two.
		/// </summary>
		/// <param name="x">The x.</param>
		/// <returns>True, if number is power of two.</returns>
		private bool IsPowerOfTwo(int x)
		{
			// check if first bit is a leading bit of two base exponential number
			// (that means it is in form of 2^x) for example:
			// x = 4 - 100 = 4 = 2^2
			// x = 0 - 000
			// x = 1 - 001 = 1 = 2^0
			// x = 2 - 010 = 2 = 2^1
			// x = 3 - 011 = 3 = 2^1+2^0
			// there has to be only one bit to mark the number as the power of two
			return (x & (x - 1)) == 0;
		}

		/// <summary>
		/// Gets the index of position in the chunk.
		/// </summary>
		/// <returns>Index of position in the chunk.</returns>
		private int GetCurrentStreamPosIndexInChunk()
		{
			return this.GetIndexInChunk(this.position);
		}

		/// <summary>
		/// Gets the index in the chunk for given index in the buffer.
		/// </summary>
		/// <param name="index">Index.</param>
		/// <returns>Index in the chunk.</returns>
		private int GetIndexInChunk(long index)
		{
			// The result is below chunkSize, so it always fits in int for non-negative indexes.
			return Convert.ToInt32(index % this.chunkSize);
		}

		/// <summary>
		/// Gets the actual chunk.
		/// </summary>
		private byte[] GetActualChunk()
		{
			return this.GetChunk(this.position);
		}

		/// <summary>
		/// Gets the chunk by index.
		/// </summary>
		private byte[] GetChunk(long index)
		{
			if (!this.IsNewStreamWrittenBefore())
				return null;

			var chunkAtIndex = index / this.chunkSize;

			// A null result here means "past the allocated chunks". Read stops on it and Write
			// appends a chunk.
			if (chunkAtIndex >= this.buffer.Count)
				return null;

			return this.buffer[Convert.ToInt32(chunkAtIndex)];
		}

		/// <summary>
		/// Determines whether new stream was written before, e.g. has at least one chunk.
		/// </summary>
		private bool IsNewStreamWrittenBefore()
		{
			// This is true once any chunk exists, even if Length is 0 after SetLength, so it is
			// not the same as Length > 0.
			return this.buffer.Count > 0;
		}

		/// <summary>
		/// Determines whether the given byte[] is enough to fit all the new data which would otherwise be read from at the specified offset.
		/// </summary>
		/// <param name="buffer">The buffer.</param>
		/// <param name="offset">The offset.</param>
		/// <param name="count">The count.</param>
		/// <returns>True, if given buffer is big enough to read all the data from stream.</returns>
		private bool IsBufferEnough(byte[] buffer, int offset, int count)
		{
			return buffer.Length >= offset + count;
		}

		int cvvhw<byte>.gecka
		{
			get { return (int)this.Length; }
		}

		/// <summary>
		/// Indexing goes through GetByte, so the same 0 to Length - 1 range check applies.
		/// </summary>
		byte cvvhw<byte>.this[int index] => this.GetByte(index);

		Task cjugm<byte>.yuhrx(Func<ArraySegment<byte>, object, Task> callback, object state) => this.ForEachAsync(callback, state);

		byte[] bmdcm.xjoxr() => this.GetBuffer();

		void bmdcm.jjzjv(Stream stream) => this.WriteToStream(stream);

		byte bmdcm.ybjhk(long position) => this.GetByte(position);

		long bmdcm.zpksi => this.Length;
	}
}
