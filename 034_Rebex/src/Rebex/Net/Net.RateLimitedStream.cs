/*
 * Wraps another stream and throttles Read and Write so each direction stays under its own
 * kilobytes-per-second cap, while seeking, length, position and flushing pass straight through.
 * Setting a limit picks a chunk size and the time one full chunk should take. Each limited
 * transfer then waits in GetReevaluated until its direction's scheduled start, moves at most one
 * chunk, and moves the schedule forward in UpdateNextThreadTicks in proportion to the bytes moved.
 * Times are Environment.TickCount milliseconds multiplied by 4294967295, and a stored start time
 * of zero marks a direction as unlimited.
 */
using System.IO;
using System.Threading;

namespace Rebex.Net
{
	/// <summary>
	/// Forwards reading and writing to underlying stream,
	/// limiting transfer throughput as required.
	/// </summary>
	class RateLimitedStream : Stream
	{
		#region limiting

		enum RateLimitedDirection
		{
			Download,
			Upload
		}

		int limitDownload; // KB/s, 0-no limit
		int limitUpload; // KB/s, 0-no limit

		int bufferDownload;
		int bufferUpload;

		/// <summary>
		/// Despite the name, this is the time one full buffer may take, in milliseconds times
		/// 4294967295; it is scaled down for partial chunks.
		/// </summary>
		long limitTicksPerByteDownload;
		long limitTicksPerByteUpload;

		/// <summary>
		/// Scaled tick at which the next chunk may start; zero means unlimited and makes
		/// GetReevaluated return at once.
		/// </summary>
		long nextTransferTicksDownload;
		long nextTransferTicksUpload;


		/// <summary>
		/// Returns the smallest size, doubling from minSize, that is at least a quarter of transferSize.
		/// The result never exceeds maxSize.
		/// </summary>
		static int FindBufferSize(long transferSize, int minSize, int maxSize)
		{
			// Sizes too large for an int skip the division and the loop and take maxSize directly.
			if (transferSize > int.MaxValue)
				return maxSize;

			transferSize /= 4;
			// Example: 102400 bytes gives a target of 25600, and 512 doubles up to 32768, the
			// first value at least that large.
			for (int i = minSize; i < maxSize; i *= 2)
				if (i >= transferSize)
					return i;

			return maxSize;
		}

		/// <exception cref="System.ArgumentOutOfRangeException" />
		void SetLimit(int value, RateLimitedDirection direction)
		{
			if (value < 0)
				throw new System.ArgumentOutOfRangeException("value", value, "Argument is out of range of valid values.");

			// int.MaxValue is treated like zero, as no limit; the 65536 buffer is then not used by
			// Read and Write, which bypass chunking.
			if (value == 0 || value == int.MaxValue)
			{
				switch (direction)
				{
					case RateLimitedDirection.Download:
						limitDownload = 0;
						nextTransferTicksDownload = 0;
						limitTicksPerByteDownload = 0;
						bufferDownload = 65536;
						break;

					case RateLimitedDirection.Upload:
						limitUpload = 0;
						nextTransferTicksUpload = 0;
						limitTicksPerByteUpload = 0;
						bufferUpload = 65536;
						break;
				}
			}
			else
			{
				long x;
				switch (direction)
				{
					case RateLimitedDirection.Download:
						limitDownload = value;
						x = value * 1024L;
						bufferDownload = FindBufferSize(x, 512, 65536);
						// Example at 100 KB/s: a 32768-byte buffer against 102400 bytes per second
						// gives 320 ms per buffer.
						limitTicksPerByteDownload = 1000 * bufferDownload * 4294967295L / x;
						// Starting the schedule at the current time lets the first chunk go
						// without waiting.
						nextTransferTicksDownload = System.Environment.TickCount * 4294967295L;
						break;

					case RateLimitedDirection.Upload:
						limitUpload = value;
						x = value * 1024L;
						bufferUpload = FindBufferSize(x, 512, 65536);
						limitTicksPerByteUpload = 1000 * bufferUpload * 4294967295L / x;
						nextTransferTicksUpload = System.Environment.TickCount * 4294967295L;
						break;
				}
			}
		}

		/// <exception cref="System.ArgumentOutOfRangeException" />
		public int DownloadLimit
		{
			get { return limitDownload; }
			set { SetLimit(value, RateLimitedDirection.Download); }
		}

		/// <exception cref="System.ArgumentOutOfRangeException" />
		public int UploadLimit
		{
			get { return limitUpload; }
			set { SetLimit(value, RateLimitedDirection.Upload); }
		}


		/// <summary>
		/// Blocks until the direction's scheduled start, then returns the scaled current tick as
		/// the base for the next schedule update, or 0 when unlimited.
		/// </summary>
		long GetReevaluated(RateLimitedDirection direction)
		{
			long nextTicks;
			switch (direction)
			{
				case RateLimitedDirection.Download:
					nextTicks = nextTransferTicksDownload;
					break;
				case RateLimitedDirection.Upload:
					nextTicks = nextTransferTicksUpload;
					break;
				default:
					return 0;
			}
			if (nextTicks == 0)
				return 0;

			while (true)
			{
				long reevaluatedTicks = System.Environment.TickCount * 4294967295L;
				long deltaTicks = nextTicks - reevaluatedTicks;
				if (deltaTicks <= 0)
					return reevaluatedTicks;
				// The schedule is never ahead by more than one slot unless the tick counter wrapped;
				// in that case the schedule restarts from the current time.
				if (deltaTicks > (direction == RateLimitedDirection.Download ? limitTicksPerByteDownload : limitTicksPerByteUpload))
				{
					if (direction == RateLimitedDirection.Download)
						nextTransferTicksDownload = reevaluatedTicks;
					else
						nextTransferTicksUpload = reevaluatedTicks;
					return reevaluatedTicks;
				}

				// Sleeps the remaining milliseconds less one, then loops to recheck, so the wait
				// ends at or just after the scheduled tick.
				System.Threading.Thread.Sleep(System.Math.Max((int)(deltaTicks / 4294967295L) - 1, 0));
			}
		}


		/// <summary>
		/// ticksBase is the time taken before the chunk moved, so the burst check compares the
		/// schedule with the start of that slot.
		/// </summary>
		void UpdateNextThreadTicks(RateLimitedDirection direction, long ticksBase, int actual, int optimal)
		{
			long nextTicks;
			long tickLimit;
			switch (direction)
			{
				case RateLimitedDirection.Download:
					nextTicks = nextTransferTicksDownload;
					tickLimit = limitTicksPerByteDownload;
					break;
				case RateLimitedDirection.Upload:
					nextTicks = nextTransferTicksUpload;
					tickLimit = limitTicksPerByteUpload;
					break;
				default:
					return;
			}
			if (tickLimit == 0)
				return;

			// Partial chunks advance the schedule proportionally: 16384 bytes of a 32768-byte
			// buffer at 320 ms adds 160 ms.
			tickLimit = tickLimit * actual / optimal;

			// Adding to the previous schedule rather than to the current time lets short stalls be
			// made up afterwards by chunks that need no wait.
			nextTicks += tickLimit;
			// Prevent bursts after the transfer has been suspended for a long time.
			if ((ticksBase - nextTicks) / 4294967295L > 500) // half a second undelay
				nextTicks = ticksBase + tickLimit;

			switch (direction)
			{
				case RateLimitedDirection.Download:
					nextTransferTicksDownload = nextTicks;
					break;
				case RateLimitedDirection.Upload:
					nextTransferTicksUpload = nextTicks;
					break;
			}
		}

		#endregion

		#region wrapping

		readonly System.IO.Stream underlyingStream;
		/// <summary>
		/// Set once the underlying stream returns zero; later reads then return 0 without calling
		/// it.
		/// </summary>
		bool isEofReached;


		public RateLimitedStream(System.IO.Stream underlyingStream)
		{
			this.underlyingStream = underlyingStream;
		}


		#region overrides

		public override bool CanRead
		{
			get { return underlyingStream.CanRead; }
		}

		public override bool CanSeek
		{
			get { return underlyingStream.CanSeek; }
		}

		public override bool CanWrite
		{
			get { return underlyingStream.CanWrite; }
		}

		public override long Length
		{
			get { return underlyingStream.Length; }
		}

		public override long Position
		{
			get { return underlyingStream.Position; }
			set { underlyingStream.Position = value; }
		}

		public override long Seek(long offset, System.IO.SeekOrigin origin)
		{
			return underlyingStream.Seek(offset, origin);
		}

		public override void SetLength(long value)
		{
			underlyingStream.SetLength(value);
		}

		public override void Flush()
		{
			underlyingStream.Flush();
		}


		public override int Read(byte[] buffer, int offset, int count)
		{
			if (isEofReached || count == 0)
				return 0;

			if (limitDownload == 0)
			{
				int read = underlyingStream.Read(buffer, offset, count);
				if (read == 0)
				{
					isEofReached = true;
				}

				return read;
			}
			else
			{
				// Unlike the unlimited path, this returns fewer than count bytes only at end of
				// stream.
				int bytesRead = 0;
				// block until entire amount read
				while (count > 0)
				{
					// ensure current time slot
					long reevaluatedTicks = GetReevaluated(RateLimitedDirection.Download);

					// submit size determined according to throughput limit
					int size = System.Math.Min(count, bufferDownload);

					// read from underlying stream
					int read = underlyingStream.Read(buffer, offset, size);

					// update counters
					offset += read;
					count -= read;
					bytesRead += read;

					// A zero read ends the loop before the schedule is advanced, so reaching end
					// of stream adds no delay.
					if (read == 0)
					{
						isEofReached = true;
						break;
					}

					// delay after the transfer
					UpdateNextThreadTicks(RateLimitedDirection.Download, reevaluatedTicks, read, bufferDownload);
				}

				return bytesRead;
			}
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			if (count == 0)
				return;

			// Unlimited writes go through in one call; limited ones are split into buffer-sized
			// chunks, each waiting for its slot.
			if (limitUpload == 0)
			{
				underlyingStream.Write(buffer, offset, count);
			}
			else
			{
				// block until entire amount written
				while (count > 0)
				{
					// ensure current time slot
					long reevaluatedTicks = GetReevaluated(RateLimitedDirection.Upload);

					// submit size determined according to throughput limit
					int size = System.Math.Min(count, bufferUpload);

					// write to underlying stream
					underlyingStream.Write(buffer, offset, size);

					// update counters
					offset += size;
					count -= size;

					// delay after the transfer
					UpdateNextThreadTicks(RateLimitedDirection.Upload, reevaluatedTicks, size, bufferUpload);
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			// The underlying stream is closed whatever disposing is, so it cannot be used after
			// this wrapper is disposed.
			underlyingStream.Close();
		}

		#endregion

		#endregion
	}
}
