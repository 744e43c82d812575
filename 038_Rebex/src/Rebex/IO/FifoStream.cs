using System;

namespace Rebex.IO
{
	/// <summary>
	/// Provides FIFO-based in-memory stream for Rebex products.
	/// </summary>
	/// <remarks>
	/// This class makes it easier to you to move data between various
	/// data sources without using temporary files. If some data is written
	/// via <see cref="Write"/> method, it becomes available for reading
	/// through the same <see cref="Read"/> method until it is read out.
	/// </remarks>
	/// <threadsafety static="true" instance="false" />
	internal class FifoStream
	{
		// stream buffer
		private readonly byte[] _buffer;

		// size of the stream (fixed)
		private readonly int _capacity;

		// position of stream data start
		private int _start;

		// length of used area
		private int _used;

		private readonly object _sync = new object();

		/// <summary>
		/// Initializes new instance of the <see cref="FifoStream"/>.
		/// </summary>
		/// <param name="capacity">A size of stream buffer.</param>
		public FifoStream(int capacity)
		{
			// Data occupies _used bytes from _start, wrapping past the end of _buffer. Between
			// calls, 0 <= _start < _capacity and 0 <= _used <= _capacity hold.
			_buffer = new byte[capacity];
			_capacity = capacity;
		}

		/// <summary>
		/// Resets the stream to its initial state.
		/// </summary>
		public void Clear()
		{
			_start = _used = 0;
		}

		/// <summary>
		/// Gets the size of stream buffer in bytes.
		/// </summary>
		public int Capacity
		{
			get { return _capacity; }
		}

		/// <summary>
		/// Gets the number of bytes available to write.
		/// </summary>
		public int Remaining
		{
			get { return _capacity - _used; }
		}

		/// <summary>
		/// Gets the length of used data in the buffer.
		/// </summary>
		public int Length
		{
			get { return _used; }
		}

		/// <summary>
		/// Reads data available in the stream into the specified buffer.
		/// </summary>
		/// <param name="buffer">Data buffer.</param>
		/// <param name="offset">Data offset in the buffer.</param>
		/// <param name="count">Maximum number of bytes to read.</param>
		/// <returns>Actually read number of bytes.</returns>
		public int Read(byte[] buffer, int offset, int count)
		{
			hlyiy.PlatformUtils.CheckBufferArguments(buffer, offset, count);

			if (count == 0)
			{
				return 0;
			}

			lock (_sync)
			{
				// trim to available data size
				var readSize = count = Math.Min(count, _used);

				// copy data from FIFO buffer to output
				while (count > 0)
				{
					// copy up to the end of the buffer, the rest is copied
					// from its beginning in the next pass
					var currentLen = Math.Min(count, _capacity - _start);
					// This takes at most two passes. With capacity 8, start 6 and 5 bytes to read,
					// 2 come from positions 6 and 7, then start wraps to 0 and 3 more follow.
					Array.Copy(_buffer, _start, buffer, offset, currentLen);

					offset += currentLen;
					count -= currentLen;

					// setting start to zero means that wrapping occurred
					_start = (_start + currentLen) % _capacity;
					_used -= currentLen;
				}

				return readSize;
			}
		}

		/// <summary>
		/// Writes data from the specified buffer into the stream.
		/// </summary>
		/// <param name="buffer">Data buffer.</param>
		/// <param name="offset">Data offset in the buffer.</param>
		/// <param name="count">Number of bytes to write.</param>
		public void Write(byte[] buffer, int offset, int count)
		{
			hlyiy.PlatformUtils.CheckBufferArguments(buffer, offset, count);

			if (count == 0)
			{
				return;
			}

			lock (_sync)
			{
				// All or nothing: a write that does not fit throws and leaves the buffer
				// unchanged.
				if (count > Remaining)
				{
					throw new InvalidOperationException("Not enough space in the buffer.");
				}

				// This is the first free position. For example, capacity 8, start 6 and used 2
				// give 0.
				var endChunkPos = (_start + _used) % _buffer.Length;

				while (count > 0)
				{
					var chunkLength = Math.Min(count, _capacity - endChunkPos);

					Array.Copy(buffer, offset, _buffer, endChunkPos, chunkLength);

					offset += chunkLength;
					count -= chunkLength;
					endChunkPos = (endChunkPos + chunkLength) % _capacity;
					_used += chunkLength;
				}
			}
		}

		/// <summary>
		/// Reads a single byte from the stream.
		/// </summary>
		/// <returns>Value of the byte or -1 on end of data.</returns>
		public int ReadByte()
		{
			lock (_sync)
			{
				if (_used == 0)
				{
					return -1;
				}

				// The byte is returned as 0 to 255, so -1 cannot be confused with data.
				var result = _buffer[_start];

				_start = (_start + 1) % _capacity;
				_used--;

				return result;
			}
		}
	}
}
