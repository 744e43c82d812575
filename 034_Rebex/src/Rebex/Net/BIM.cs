using System;
using System.IO;
using System.Threading;

namespace Rebex.Net
{
	/// <summary>
	/// Control throughput of the wrapped stream.
	/// </summary>
	/// <remarks>
	/// Limit the stream data throughput in both directions.
	/// </remarks>
	internal class BIM : Rebex.IO.XE, IDisposable
	{
		// minimal and maximal buffer size in bytes (without regard to the thoroughput limit)
		private const int MinBufferSize = 64 * 1024;
		/// <summary>
		/// Both bounds are the same, so the unlimited tempo is always one 64 KB chunk; the
		/// throttled path passes its own bounds (512 bytes to 64 KB) to GetChunkSize.
		/// </summary>
		private const int MaxBufferSize = 64 * 1024;

		// buffer size to sleep
		// (arrived buffer size is limited to this constant; if waiting is needed, it is 
		// based on this constant, not on the arrived buffer size; this is useful e.g. for a 
		// streaming server that sends data in big chunks; TCP technology sends the big data 
		// chunks anyway by small chunks - if you get 100KB and your limit is 10KB/sec, it
		// waits 10 sec, then decides that 100 buffer is upsupportable and sends it as ten buffers)
		private const int SleepBufferSize = 512;

		private readonly System.IO.Stream innerStream;

		private int readLimit; // inbound (read) limit in KB/sec (0 for none)
		private int writeLimit; // outbound (write) limit in KB/sec (0 for none)
		/// <summary>
		/// Delays and ticks are kept in milliseconds multiplied by uint.MaxValue, so
		/// sub-millisecond parts of a delay survive integer division.
		/// </summary>
		private long readDelay; // scaled time to ideally wait for 'readChunk' bytes
		private long writeDelay; // scaled time to ideally wait for 'writeChunk' bytes
		/// <summary>
		/// Zero means "no schedule": WaitForTurn returns immediately without sleeping.
		/// </summary>
		private long readNextTick; // tick we want to start moving inbound data at
		private long writeNextTick; // tick we want to start moving outbound data at
		private int readChunk; // inbound (read) tempo - number of bytes to wait for
		private int writeChunk; // outbound (write) tempo - number of bytes to wait for
		private bool endOfStream;
		enum Direction { Read, Write }
		//=========================================================================

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="stream">stream to wrap</param>
		public BIM(Stream stream)
		{
			innerStream = stream;
		}
		//=========================================================================

		public int EH { get { return readLimit; } set { SetLimit(value, Direction.Read); } }
		public int ZH { get { return writeLimit; } set { SetLimit(value, Direction.Write); } }
		//=========================================================================
		private int GetChunkSize(long bytesPerSecond, int minSize, int maxSize)
		{
			// Above int.MaxValue the doubling loop below could not reach the value, so the maximum
			// is used directly.
			if (bytesPerSecond > int.MaxValue)
				return maxSize;
			// The chunk aims at about a quarter second of data: 40 KB/s gives 10240 bytes, and the
			// first doubling of 512 that is at least that is 16384.
			bytesPerSecond /= 4;
			int size;
			for (size = minSize; size < maxSize; size *= 2)
			{
				if (size >= bytesPerSecond)
					return size;
			}
			return maxSize;
		}
		private void SetLimit(int value, Direction direction)
		{
			// Zero and int.MaxValue both switch the limit off; only negative values are rejected.
			if (value < 0)
				throw Rebex.RO.HG("value", value, "Argument is out of range of valid values.");
			//not in constructor because virtual member called from the constructor
			if (value == 0 || value == int.MaxValue)
			{
				switch (direction)
				{
					case Direction.Read:          // reading	
						readLimit = 0;
						readNextTick = 0;
						readDelay = 0;
						readChunk = 64 * 1024;
						break;
					case Direction.Write:         // writing							
						writeLimit = 0;
						writeNextTick = 0;
						writeDelay = 0;
						writeChunk = 64 * 1024;
						break;
				}
				return;
			}
			long bytesPerSecond;
			switch (direction)
			{
				case Direction.Read:
					readLimit = value;
					// value * 1024 is computed in int, so a limit above about 2 million KB/s
					// overflows before it is widened to long.
					bytesPerSecond = (value * 1024);
					readChunk = GetChunkSize(bytesPerSecond, 512, 0x00010000);
					// Example: a 40 KB/s limit gives a 16384-byte chunk, so the delay is
					// 1000*16384/40960 = 400 ms, stored scaled by uint.MaxValue.
					readDelay = (1000 * readChunk * uint.MaxValue) / bytesPerSecond;
					// Starts the schedule at the current time, so the first chunk is not delayed.
					readNextTick = Environment.TickCount * uint.MaxValue;
					break;
				case Direction.Write:
					writeLimit = value;
					bytesPerSecond = (value * 1024);
					writeChunk = GetChunkSize(bytesPerSecond, 512, 0x00010000);
					writeDelay = (1000 * writeChunk * uint.MaxValue) / bytesPerSecond;
					writeNextTick = Environment.TickCount * uint.MaxValue;
					break;
			}
		}
		private long WaitForTurn(Direction direction)
		{
			long next;
			switch (direction)
			{
				case Direction.Read:
					next = readNextTick;
					break;
				case Direction.Write:
					next = writeNextTick;
					break;
				default:
					return 0;
			}
			long now;
			if (next == 0)
				return 0;
			for (; ; )
			{
				// TickCount wraps about every 24.9 days, and a wrap makes the scaled "now" jump.
				now = Environment.TickCount * uint.MaxValue;
				long remaining = next - now;
				if (remaining <= 0)
					return now;
				// Sleeps one millisecond less than the remaining time and loops, so the wait ends
				// near the target tick instead of past it.
				int sleep = Math.Max((int)(remaining / uint.MaxValue) - 1, 0);
				Thread.Sleep(sleep);
			}
		}
		private void Advance(Direction direction, long startTick, int bytes, int chunk)
		{
			long next, delay = 0, lag;
			switch (direction)
			{
				case Direction.Read:
					next = readNextTick;
					delay = readDelay;
					break;
				case Direction.Write:
					next = writeNextTick;
					delay = writeDelay;
					break;
				default:
					return;
			}
			if (delay == 0)
				return;
			// Scales the chunk delay to the bytes actually moved; a short read of half a chunk
			// costs half the delay.
			delay = (delay * bytes) / chunk;
			next += delay;
			// Lag is the time in milliseconds by which the transfer is behind schedule.
			lag = (startTick - next) / uint.MaxValue;
			// After more than 500 ms behind, the schedule restarts from this chunk's start, so
			// idle time is not spent as a burst at full speed.
			if (lag > 500)
				next = startTick + delay; //500ms=?half of n sec?
			switch (direction)
			{
				case Direction.Read:
					readNextTick = next;
					break;
				case Direction.Write:
					writeNextTick = next;
					break;
			}
		}
		//=========================================================================

		#region Rebex.Stream overrides

		/// <summary>
		/// This property depends on wrapped stream.
		/// </summary>
		public override bool CanRead { get { return innerStream.CanRead; } }
		/// <summary>
		/// This property depends on wrapped stream.
		/// </summary>
		public override bool CanSeek { get { return innerStream.CanSeek; } }
		/// <summary>
		/// This property depends on wrapped stream.
		/// </summary>
		public override bool CanWrite { get { return innerStream.CanWrite; } }

		/// <summary>
		/// This property depends on wrapped stream.
		/// </summary>
		public override long Length { get { return innerStream.Length; } }

		/// <summary>
		/// This property depends on wrapped stream.
		/// </summary>
		public override long Position { get { return innerStream.Position; } set { innerStream.Position = value; } }

		/// <summary>
		/// Calls Seek of the wrapped stream.
		/// </summary>
		/// <param name="offset"></param>
		/// <param name="origin"></param>
		/// <returns></returns>
		public override long Seek(long offset, System.IO.SeekOrigin origin)
		{
			long result = innerStream.Seek(offset, origin);
			return result;
		}

		/// <summary>
		/// Calls SetLength of the wrapped stream.
		/// </summary>
		/// <param name="value"></param>
		public override void SetLength(long value)
		{
			innerStream.SetLength(value);
		}

		/// <summary>
		/// Clears all buffers for the stream and causes any buffered data to be written.
		/// </summary>
		public override void Flush()
		{
			innerStream.Flush();
		}

		/// <summary>
		/// Reads a sequence of bytes from the stream and advances the position
		/// within the stream by the number of bytes read.
		/// </summary>
		public override int Read(byte[] buffer, int offset, int count)
		{
			// After a zero-byte read the inner stream is not read again.
			if (endOfStream || count == 0)
				return 0;	//standard stream object has to return zero

			// inbound limit is disabled, call wrapped stream directly
			if (readLimit == 0)
			{
				int read = innerStream.Read(buffer, offset, count);
				if (read == 0)
					endOfStream = true;
				return read;
			}

			// limited, read in smaller chunks
			int total = 0;
			while (count > 0)
			{
				long start = WaitForTurn(Direction.Read);
				int chunk = Math.Min(count, readChunk);
				// A partial read is accepted; the loop keeps asking until count is met or the
				// inner stream returns zero.
				int read = innerStream.Read(buffer, offset, chunk);

				offset += read;
				count -= read;
				total += read;
				if (read == 0)
				{
					endOfStream = true;
					break;
				}
				// Advance uses the full chunk as the base, so the delay matches the bytes actually
				// read.
				Advance(Direction.Read, start, read, readChunk);
			}
			return total;
		}

		/// <summary>
		/// Writes a sequence of bytes to the stream and advances the current position
		/// within this stream by the number of bytes written.
		/// </summary>
		public override void Write(byte[] buffer, int offset, int count)
		{
			if (count == 0)
			{
				return;
			}

			// outbound limit is disabled, call wrapped stream directly
			if (writeLimit == 0)
			{
				innerStream.Write(buffer, offset, count);
				return;
			}

			// limited, write in smaller chunks
			while (count > 0)
			{
				long start = WaitForTurn(Direction.Write);
				int chunk = Math.Min(count, writeChunk);
				// Writes are always whole chunk pieces, so the delay is charged for exactly the
				// bytes written.
				innerStream.Write(buffer, offset, chunk);
				offset += chunk;
				count -= chunk;
				Advance(Direction.Write, start, chunk, writeChunk);
			}
		}

		protected override void VY()
		{
			base.VY();
			// Disposing the wrapper closes the wrapped stream as well.
			innerStream.Close();
		}

		#endregion
	}
}
