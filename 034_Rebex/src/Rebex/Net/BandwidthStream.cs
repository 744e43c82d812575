using System;
using System.IO;
using Rebex;
using Rebex.IO;
using Rebex.Net;

namespace Rebex.Net
{
	/// <summary>
	/// Bandwidth limiting stream.
	/// </summary>
	internal class BandwidthStream : StreamExt, IDisposable
	{
		#region Constants

		/// <summary>
		/// Read and write limits are kept independent.
		/// </summary>
		private enum Direction
		{
			/// <summary>
			/// Reading
			/// </summary>
			Read,
			/// <summary>
			/// Writing
			/// </summary>
			Write
		}

		// max. count of bytes read/written at one call of Read()/Write() method 
		// (large chunks improve efficiency, small chunks enable proper bandwidth management so set
		// the values appropriatly to the intended bandwidth)
		private const int MaxReadBlockSize = 65536;
		/// <summary>
		/// Caps the block size only when no limit is set. Under a limit, GetNiceBlockSize picks a
		/// smaller block.
		/// </summary>
		private const int MaxWriteBlockSize = 65536;

		/// <summary>
		/// Smallest block used under a limit, even at very low speeds.
		/// </summary>
		private const int MinBlockSize = 512;

		#endregion Constants

		#region Fields

		/// <summary>
		/// Inner stream.
		/// </summary>
		private readonly Stream _inner;

		/// <summary>
		/// Maximum read speed.
		/// </summary>
		private int _maximumReadSpeed;

		/// <summary>
		/// Maximum write speed.
		/// </summary>
		private int _maximumWriteSpeed;

		/// <summary>
		/// Miliseconds per read block.
		/// </summary>
		private long _milisecondsPerReadBlock;

		/// <summary>
		/// Miliseconds per write block
		/// </summary>
		private long _milisecondsPerWriteBlock;

		/// <summary>
		/// Scaled tick times. 0 means no limit, so Wait returns at once.
		/// </summary>
		private long _nextReadBlockTime;
		private long _nextWriteBlockTime;
		private int _maxReadBlockSize;
		private int _maxWriteBlockSize;
		private bool _readEof;
		#endregion Fields

		#region Properties

		/// <summary>
		/// Gets or sets the maximum reading speed in kilobytes per second. A 0 value means there is no limit.
		/// </summary>
		public int MaximumReadKilobytesPerSecond
		{
			get { return _maximumReadSpeed; }
			set { SetSpeed(value, Direction.Read); }
		}

		/// <summary>
		/// Gets or sets the maximum writing speed in kilobytes per second. A 0 value means there is no limit.
		/// </summary>
		public int MaximumWriteKilobytesPerSecond
		{
			get { return _maximumWriteSpeed; }
			set { SetSpeed(value, Direction.Write); }
		}

		#endregion Properties

		/// <summary>
		/// Gets a nice block size corresponding to the 
		/// specified speed.
		/// </summary>
		private int GetNiceBlockSize(long value, int min, int max)
		{
			if(value > Int32.MaxValue)
				return max;

			value /= 4;
			for(int i = min; i < max; i *= 2)
				if(i >= value)
					return i;

			return max;
		}

		#region SetSpeed

		private void SetSpeed(int value, Direction direction)
		{
			// Negative values are rejected. Both 0 and Int32.MaxValue mean no limit.
			if(value < 0)
				throw Messages.CreateArgumentOutOfRangeException("value", value, "Argument is out of range of valid values.");

			// removing speed limit?
			if(value == 0 || value == Int32.MaxValue)
			{
				if(direction == Direction.Read)
				{
					_maximumReadSpeed = 0;
					_nextReadBlockTime = 0;
					_milisecondsPerReadBlock = 0;
					_maxReadBlockSize = MaxReadBlockSize;
				}
				else if(direction == Direction.Write)
				{
					_maximumWriteSpeed = 0;
					_nextWriteBlockTime = 0;
					_milisecondsPerWriteBlock = 0;
					_maxWriteBlockSize = MaxWriteBlockSize;
				}

				return;
			}

			// setting speed limit
			if(direction == Direction.Read)
			{
				_maximumReadSpeed = value;
				long bytesPerSecond = value * 1024;

				_maxReadBlockSize = GetNiceBlockSize(bytesPerSecond, MinBlockSize, MaxReadBlockSize);
				// Block duration in milliseconds, kept in the same scaled units as the tick times.
				// At 10 KB/s with 4096-byte blocks this is 1000*4096/10240 = 400 ms.
				_milisecondsPerReadBlock = 1000 * _maxReadBlockSize * 0xFFFFFFFFL / bytesPerSecond;
				// Starts the schedule at the current time, so the first block goes out at once.
				_nextReadBlockTime = Environment.TickCount * 0xFFFFFFFFL;
			}
			else if(direction == Direction.Write)
			{
				_maximumWriteSpeed = value;
				long bytesPerSecond = value * 1024;

				_maxWriteBlockSize = GetNiceBlockSize(bytesPerSecond, MinBlockSize, MaxWriteBlockSize);
				_milisecondsPerWriteBlock = 1000 * _maxWriteBlockSize * 0xFFFFFFFFL / bytesPerSecond;
				_nextWriteBlockTime = Environment.TickCount * 0xFFFFFFFFL;
			}
		}

		#endregion SetSpeed

		#region Wait, Schedule

		/// <summary>
		/// Waits until the next block can be processed.
		/// </summary>
		private long Wait(Direction direction)
		{
			long nextBlockTime;
			switch(direction)
			{
				case Direction.Read:
					nextBlockTime = _nextReadBlockTime;
					break;
				case Direction.Write:
					nextBlockTime = _nextWriteBlockTime;
					break;
				default:
					return 0;
			}

			if(nextBlockTime == 0)
				return 0;

			while(true)
			{
				// Tick counts are scaled by the same factor as the scheduled times, so the two can
				// be subtracted directly.
				long time = Environment.TickCount * 0xFFFFFFFFL;
				long diff = nextBlockTime - time;

				if(diff <= 0)
					return time;

				// Sleeps one millisecond less than the gap and loops again, so it overshoots less.
				int timeout = Math.Max((int)(diff / 0xFFFFFFFFL) - 1, 0);
				System.Threading.Thread.Sleep(timeout);
			}
		}

		/// <summary>
		/// Calculates the time when the next block can be 
		/// processed (start using the stream).
		/// </summary>
		private void Schedule(Direction direction, long time, int mul, int div)
		{
			long nextBlockTime;
			long delta;

			switch(direction)
			{
				case Direction.Read:
					nextBlockTime = _nextReadBlockTime;
					delta = _milisecondsPerReadBlock;
					break;
				case Direction.Write:
					nextBlockTime = _nextWriteBlockTime;
					delta = _milisecondsPerWriteBlock;
					break;
				default:
					return;
			}

			if(delta == 0)
				return;

			// delta = milisecond read per one block
			// if a smaller block was read, 
			// correcting delta value
			delta = delta * mul / div;

			// new time when function Wait() will return
			nextBlockTime += delta;

			// largest allowed diff
			long maxDiff = 500;

			// if BandwidthStream thread has been waiting 
			// more then maxDiff ms, releasing it immediately
			long curDiff = (time - nextBlockTime) / 0xFFFFFFFFL;
			// After a stall of more than 500 ms the schedule restarts from now, so missed time is
			// not spent as a burst.
			if(curDiff > maxDiff)
				nextBlockTime = time + delta;

			switch(direction)
			{
				case Direction.Read:
					_nextReadBlockTime = nextBlockTime;
					break;
				case Direction.Write:
					_nextWriteBlockTime = nextBlockTime;
					break;
			}
		}
		#endregion Wait, Schedule

		#region Constructor

		/// <summary>
		/// Constructor.
		/// </summary>
		public BandwidthStream(Stream inner)
		{
			_inner = inner;
		}

		#endregion Constructor

		#region Stream members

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
			long position = _inner.Seek(offset, origin);

			return position;
		}

		public override void SetLength(long value)
		{
			_inner.SetLength(value);
		}

		public override void Flush()
		{
			_inner.Flush();
		}

		#region Read

		public override int Read(byte[] buffer, int offset, int count)
		{
			// return immediatelly if reading is at the end or no bytes were requested
			if(_readEof || count == 0) // must return 0 because of the 'faking EOF' (see the next line)
				return 0;

			// No limiting => use inner stream
			if(_maximumReadSpeed == 0)
			{
				int res = _inner.Read(buffer, offset, count);
				if(res == 0)
					_readEof = true;

				return res;
			}

			// Limited reading
			int bytesRead = 0;
			// The loop keeps reading until count is satisfied, so a read can block across many
			// rate-limited blocks instead of returning early.
			while(count > 0)
			{
				long time = Wait(Direction.Read);

				// read next block
				int curMaxBytes = Math.Min(count, _maxReadBlockSize);
				int curBytesRead = _inner.Read(buffer, offset, curMaxBytes);

				// update next block time
				offset += curBytesRead;
				count -= curBytesRead;
				bytesRead += curBytesRead;

				// fake an EOF to release NetworkStream's pending Begin-End BeginRead/EndRead pair to prevent
				// the copying methods (StreamExt.CopyContentTo...) from waiting for data that never arrive on the
				// source stream because they wait for no-longer-waiting BeginRead->EndRead pair.
				if(curBytesRead == 0)
				{
					_readEof = true;
					break;
				}

				// Charged for the bytes actually read, not the bytes requested.
				Schedule(Direction.Read, time, curBytesRead, _maxReadBlockSize);
			}

			return bytesRead;
		}

		#endregion Read

		#region Write

		public override void Write(byte[] buffer, int offset, int count)
		{
			// return immediatelly if just 0 bytes will be written 
			if(count == 0)
				return;

			// No limiting => use inner stream
			if(_maximumWriteSpeed == 0)
			{
				_inner.Write(buffer, offset, count);
				return;
			}

			// Limited writing
			while(count > 0)
			{
				long time = Wait(Direction.Write);

				// write next block
				int curMaxBytes = Math.Min(count, _maxWriteBlockSize);
				// Each chunk is at most one block, so writes are paced per block.
				_inner.Write(buffer, offset, curMaxBytes);

				offset += curMaxBytes;
				count -= curMaxBytes;

				Schedule(Direction.Write, time, curMaxBytes, _maxWriteBlockSize);
			}
		}

		#endregion Write

		protected override void OnClosing()
		{
			base.OnClosing();

			// Closing this stream also closes the inner stream it owns.
			_inner.Close();
		}

		#endregion Stream members
	}
}
