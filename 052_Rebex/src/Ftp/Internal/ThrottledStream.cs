/*
 * Wraps another stream and caps how fast bytes are read from it or written to it, with a separate
 * kilobytes-per-second limit for each direction. Setting a limit picks a block size and a time
 * budget per full block. Read and Write then split transfers into blocks, wait before each block
 * until its scheduled time, and afterwards advance the schedule in proportion to the bytes moved.
 * Seeking, length, flushing and closing go straight to the wrapped stream.
 */
using System;
using System.IO;

// Disable the warning about ambigous references. It is by design.
#pragma warning disable 419

namespace Ftp.Internal
{
	/// <summary>
	/// Wraps stream and limits its data transfer (read and/or write) speed.
	/// </summary>
	internal class ThrottledStream : Stream
	{
		private const int MaxReadBlockSize = 64 * 1024;
		private const int MaxWriteBlockSize = 64 * 1024;
		private const int MinBlockSize = 512;

		private readonly Stream _inner;

		private int _maximumReadSpeed;
		private int _maximumWriteSpeed;
		/// <summary>
		/// Budgets and next-block times are Environment.TickCount milliseconds multiplied by the
		/// constant 4294967295, so the division that derives a budget keeps a fraction of a
		/// millisecond; a next-block time of zero means that direction has no limit.
		/// </summary>
		private long _milisecondsPerReadBlock;
		private long _milisecondsPerWriteBlock;
		private long _nextReadBlockTime;
		private long _nextWriteBlockTime;
		private int _maxReadBlockSize;
		private int _maxWriteBlockSize;

		/// <summary>
		/// Once the wrapped stream returns 0, this latch makes every later Read return 0 without
		/// calling it again.
		/// </summary>
		private bool _readEof;

		#region public Speed

		/// <summary>
		/// Gets or sets maximal read speed (KBytes per second). Zero (the default) means unlimited.
		/// </summary>
		public int MaximumReadSpeed
		{
			get { return _maximumReadSpeed; }
			set { SetMaximumSpeed(value, ThrottleDirection.Read); }
		}

		/// <summary>
		/// Gets or sets maximal write speed (KBytes per second). Zero (the default) means unlimited.
		/// </summary>
		public int MaximumWriteSpeed
		{
			get { return _maximumWriteSpeed; }
			set { SetMaximumSpeed(value, ThrottleDirection.Write); }
		}

		#endregion

		#region private SetMaximumSpeed

		/// <summary>
		/// Targets about a quarter second of data per block: the rate is divided by 4 and rounded
		/// up to a doubling of min, within [min, max]. For 100 KB/s, 102400/4 = 25600, so doubling
		/// from 512 stops at 32768; for 1 KB/s, 256 is at most 512, giving 512.
		/// </summary>
		private int CalculateMaxBlockSize(long maximumBytesPerSecond, int min, int max)
		{
			if (maximumBytesPerSecond > int.MaxValue)
				return max;
			if ((maximumBytesPerSecond /= 4) <= min)
				return min;
			
			int mask = min;
			while (mask < max)
			{
				if (mask >= maximumBytesPerSecond)
					return mask;
				mask *= 2;
			}

			return max;
		}

		private void SetMaximumSpeed(int value, ThrottleDirection mode)
		{
			if (value < 0)
				throw ArgumentChecks.CreateArgumentOutOfRangeException("value", value, "Argument is out of range of valid values.");

			// no limit?
			if (value == 0 || value == int.MaxValue)
			{
				// Both zero and int.MaxValue clear the limit: speed, budget and next-block time
				// become zero and the block size returns to 64 KB.
				switch (mode)
				{
					case ThrottleDirection.Read:
						_maximumReadSpeed = 0;
						_nextReadBlockTime = 0;
						_milisecondsPerReadBlock = 0;
						_maxReadBlockSize = MaxReadBlockSize;
						break;
					case ThrottleDirection.Write:
						_maximumWriteSpeed = 0;
						_nextWriteBlockTime = 0;
						_milisecondsPerWriteBlock = 0;
						_maxWriteBlockSize = MaxWriteBlockSize;
						break;
				}
				return;
			}

			// limit

			long maximumBytesPerSecond;
			switch (mode)
			{
				case ThrottleDirection.Read:
					_maximumReadSpeed = value;
					// Budget = 1000 ms × block size ÷ bytes per second, scaled; 100 KB/s gives
					// 1000 × 32768 ÷ 102400 = 320 ms per block. The schedule starts at the current
					// tick, so the first block does not wait.
					maximumBytesPerSecond = value*1024;
					_maxReadBlockSize = CalculateMaxBlockSize(maximumBytesPerSecond, MinBlockSize, MaxReadBlockSize);
					_milisecondsPerReadBlock = 1000*_maxReadBlockSize*4294967295L / maximumBytesPerSecond;
					_nextReadBlockTime = Environment.TickCount*4294967295L;
					break;
				case ThrottleDirection.Write:
					_maximumWriteSpeed = value;
					maximumBytesPerSecond = value*1024;
					_maxWriteBlockSize = CalculateMaxBlockSize(maximumBytesPerSecond, MinBlockSize, MaxWriteBlockSize);
					_milisecondsPerWriteBlock = 1000*_maxWriteBlockSize*4294967295L / maximumBytesPerSecond;
					_nextWriteBlockTime = Environment.TickCount*4294967295L;
					break;
			}
		}

		#endregion

		#region private WaitIfNeedThrottling

		private long WaitIfNeedThrottling(ThrottleDirection mode)
		{
			long nextBlockTime;
			switch (mode)
			{
				case ThrottleDirection.Read:
					nextBlockTime = _nextReadBlockTime;
					break;
				case ThrottleDirection.Write:
					nextBlockTime = _nextWriteBlockTime;
					break;
				default:
					return 0;
			}

			// no limit
			if (nextBlockTime == 0)
				return 0;

			// Sleeps one millisecond less than the remaining time, then re-reads the clock, ending
			// at or just after the scheduled tick; the returned time becomes the transfer start
			// passed to Throttle.
			while (true)
			{
				long nowTicks = Environment.TickCount*4294967295L;
				long ticksLeft = nextBlockTime - nowTicks;

				if (ticksLeft <= 0)
					return nowTicks;

				int timeToSleep = Math.Max((int) (ticksLeft/4294967295L) - 1, 0);
				System.Threading.Thread.Sleep(timeToSleep);
			}
		}

		#endregion

		#region private Throttle

		private void Throttle(ThrottleDirection mode, long transferStart, int transferSize, int maxBlockSize)
		{
			long nextBlockTime;
			long milisecondsPerBlock;
			switch (mode)
			{
				case ThrottleDirection.Read:
					nextBlockTime = _nextReadBlockTime;
					milisecondsPerBlock = _milisecondsPerReadBlock;
					break;
				case ThrottleDirection.Write:
					nextBlockTime = _nextWriteBlockTime;
					milisecondsPerBlock = _milisecondsPerWriteBlock;
					break;
				default:
					return;
			}

			// no limit
			if (milisecondsPerBlock == 0)
				return;

			// count time to wait
			milisecondsPerBlock = milisecondsPerBlock*transferSize/maxBlockSize;
			// The budget is charged in proportion to the bytes actually moved: 8192 bytes against
			// a 32768-byte block at 320 ms adds 80 ms.
			nextBlockTime += milisecondsPerBlock;

			// lost time?
			long milisecondsLost = (transferStart - nextBlockTime)/4294967295;
			// If the transfer began over 500 ms behind schedule, the schedule restarts from that
			// start, so idle time does not turn into a later burst.
			if (milisecondsLost > 500)
				nextBlockTime = transferStart + milisecondsPerBlock;

			switch (mode)
			{
				case ThrottleDirection.Read:
					_nextReadBlockTime = nextBlockTime;
					break;
				case ThrottleDirection.Write:
					_nextWriteBlockTime = nextBlockTime;
					break;
			}
		}

		#endregion

		#region public constructor

		/// <summary>
		/// Creates new instance of <see cref="ThrottledStream"/> class.
		/// </summary>
		public ThrottledStream(Stream inner)
		{
			_inner = inner;
		}

		#endregion

		#region Stream implementation

		public override bool CanRead
		{
			get { return _inner.CanRead; }
		}

		public override bool CanSeek
		{
			get { return _inner.CanSeek; }
		}

		public override bool CanWrite
		{
			get { return _inner.CanWrite; }
		}

		public override long Length
		{
			get { return _inner.Length; }
		}

		public override long Position
		{
			get { return _inner.Position; }
			set { _inner.Position = value; }
		}

		public override long Seek(long offset, SeekOrigin origin)
		{
			return _inner.Seek(offset, origin);
		}

		public override void SetLength(long value)
		{
			_inner.SetLength(value);
		}

		public override void Flush()
		{
			_inner.Flush();
		}

		public override int Read(byte[] buffer, int offset, int count)
		{
			// Do no read if we've reach the end of the stream or if
			// requested count of bytes is zero.

			if (_readEof || count == 0)
				return 0;

			// read with no limit?
			if (_maximumReadSpeed == 0)
			{
				int n = _inner.Read(buffer, offset, count);
				if (n == 0)
					_readEof = true;
				return n;
			}

			// read with limit
			int totalBytesRead = 0;
			// With a limit, reading continues block by block until count bytes arrive or the
			// stream ends, so one call may wait through several budgets; bytes got before the end
			// are still returned.
			while (count > 0)
			{
				long transferStart = WaitIfNeedThrottling(ThrottleDirection.Read);

				int bytesToRead = Math.Min(count, _maxReadBlockSize);
				int bytesRead = _inner.Read(buffer, offset, bytesToRead);
				offset += bytesRead;
				count -= bytesRead;
				totalBytesRead += bytesRead;

				if (bytesRead == 0)
				{
					_readEof = true;
					break;
				}

				Throttle(ThrottleDirection.Read, transferStart, bytesRead, _maxReadBlockSize);
			}

			return totalBytesRead;
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			if (count == 0)
				return;

			// write without limit?
			if (_maximumWriteSpeed == 0)
			{
				_inner.Write(buffer, offset, count);
				return;
			}

			// write with limit
			while (count > 0)
			{
				// Each block is written whole, and its full size is charged to the write budget.
				long transferStart = WaitIfNeedThrottling(ThrottleDirection.Write);

				int bytesToWrite = Math.Min(count, _maxWriteBlockSize);
				_inner.Write(buffer, offset, bytesToWrite);
				offset += bytesToWrite;
				count -= bytesToWrite;

				Throttle(ThrottleDirection.Write, transferStart, bytesToWrite, _maxWriteBlockSize);
			}
		}

		/// <summary>
		/// Closes this stream and then the wrapped one, so closing the wrapper also ends the inner
		/// stream.
		/// </summary>
		public override void Close()
		{
			base.Close();
			_inner.Close();
		}

		#endregion

		private enum ThrottleDirection
		{
			Read = 0,
			Write = 1,
		}
	}
}
