#if !IPRO && !MI && !NETCF && !MINI

using System;
using System.IO;
using System.Threading;

using Options;

namespace FtpBridge
{
	/// <summary>
	/// Limits the transfer speed of an inner stream.
	/// </summary>
	internal class ThrottledStream : Stream
	{
		private enum ThrottleDirection { Read2 = 0, Write2 = 1 }

		private const int MAX_READ_BLOCK_SIZE = 65536;
		private const int MAX_WRITE_BLOCK_SIZE = 65536;
		private const int MIN_BLOCK_SIZE = 512;

		private int _readLimit;
		private int _readBlockSize = MAX_READ_BLOCK_SIZE;
		private long _readInterval;
		private long _readNextIntervalStart;

		private int _writeLimit;
		private int _writeBlockSize = MAX_WRITE_BLOCK_SIZE;
		private long _writeInterval;
		private long _writeNextIntervalStart;


		private static int GetBlockSizeForTransferLimit(long transferLimit, int minBlockSize, int maxBlockSize)
		{
			if (transferLimit > int.MaxValue)
				return maxBlockSize;

			// 4x less frequent access.
			transferLimit /= 4;

			for (int size = minBlockSize; size < maxBlockSize; size *= 2)
			{
				if (size >= transferLimit)
					return size;
			}
			return maxBlockSize;
		}
		
		// transferLimit - limit in kilobytes per second
		private void SetTransferLimit(int transferLimit, ThrottleDirection direction)
		{
			if (transferLimit < 0)
				throw ArgumentChecks.CreateArgumentOutOfRangeException("value", transferLimit, "Argument is out of range of valid values.");

			if (transferLimit == 0 || transferLimit == int.MaxValue)
			{
				switch (direction)
				{
					case ThrottleDirection.Read2:
						_readLimit = 0;
						_readNextIntervalStart = 0;
						_readInterval = 0;
						_readBlockSize = MAX_READ_BLOCK_SIZE;
						break;
					case ThrottleDirection.Write2:
						_writeLimit = 0;
						_writeNextIntervalStart = 0;
						_writeInterval = 0;
						_writeBlockSize = MAX_WRITE_BLOCK_SIZE;
						break;
				}
				return;
			}

			switch (direction)
			{
				case ThrottleDirection.Read2:
					_readLimit = transferLimit;
					long interval = transferLimit * 1024;
					_readBlockSize = GetBlockSizeForTransferLimit(interval, MIN_BLOCK_SIZE, MAX_READ_BLOCK_SIZE);
					_readInterval = 1000 * _readBlockSize * (long)uint.MaxValue / interval;
					_readNextIntervalStart = (long)Environment.TickCount * uint.MaxValue;
					break;
				case ThrottleDirection.Write2:
					_writeLimit = transferLimit;
					interval = transferLimit * 1024;
					_writeBlockSize = GetBlockSizeForTransferLimit(interval, MIN_BLOCK_SIZE, MAX_WRITE_BLOCK_SIZE);
					_writeInterval = 1000 * _writeBlockSize * (long)uint.MaxValue / interval;
					_writeNextIntervalStart = (long)Environment.TickCount * uint.MaxValue;
					break;

			}
		}

		private long GetThreadTick(ThrottleDirection direction)
		{
			long nextStart = direction == ThrottleDirection.Read2 ? _readNextIntervalStart : _writeNextIntervalStart;
			if (nextStart == 0)
				return 0;

			while (true)
			{
				long tmp = (long)Environment.TickCount * uint.MaxValue;
				long sleepInterval = nextStart - tmp;
				if (sleepInterval <= 0)
					return tmp;

				int intervalMs = Math.Max((int)(sleepInterval / uint.MaxValue) - 1, 0);
				Thread.Sleep(intervalMs);
			}
		}

		private void UpdateTransferLimit(ThrottleDirection direction, long threadTicks, int bytesLength, int blockSize)
		{
			long nextStart;
			long interval;
			switch (direction)
			{
				case ThrottleDirection.Read2:
					nextStart = _readNextIntervalStart;
					interval = _readInterval;
					break;
				case ThrottleDirection.Write2:
					nextStart = _writeNextIntervalStart;
					interval = _writeInterval;
					break;
				default:
					return;
			}

			if (interval == 0)
				return;

			interval = interval * bytesLength / blockSize;

			nextStart += interval;

			long resultInterval = (threadTicks - nextStart) / uint.MaxValue;
						
			if (resultInterval > 500)
			{
				nextStart = threadTicks + interval;
			}

			switch (direction)
			{
				case ThrottleDirection.Read2:
					_readNextIntervalStart = nextStart;
					break;
				case ThrottleDirection.Write2:
					_writeNextIntervalStart = nextStart;
					break;
				default:
					return;
			}
		}

		#region TransferLimit Properties

		/// <summary>
		/// Maximum amount of kilobytes to download per second.
		/// </summary>
		public int ReadLimitKBps
		{
			get { return _readLimit; }
			set { SetTransferLimit(value, ThrottleDirection.Read2); }
		}

		/// <summary>
		/// Maximum amount of kilobytes to upload per second.
		/// </summary>
		public int WriteLimitKBps
		{
			get { return _writeLimit; }
			set { SetTransferLimit(value, ThrottleDirection.Write2); }
		}

		#endregion

		#region Construct

		public ThrottledStream(Stream inner)
		{
			_innerStream = inner;
		}

		#endregion

		#region Stream Overrides


		public override bool CanRead
		{
			get { return _innerStream.CanRead; }
		}

		public override bool CanSeek
		{
			get { return _innerStream.CanSeek; }
		}

		public override bool CanWrite
		{
			get { return _innerStream.CanWrite; }
		}

		public override long Length
		{
			get { return _innerStream.Length; }
		}

		public override long Position
		{
			get { return _innerStream.Position; }
			set { _innerStream.Position = value; }
		}
      
      private readonly Stream _innerStream;

		public override long Seek(long offset, SeekOrigin origin)
		{
			long ret;
			ret = _innerStream.Seek(offset, origin);

			return ret;
		}

		public override void SetLength(long value)
		{
			_innerStream.SetLength(value);
		}

		public override  void Flush()
		{
			_innerStream.Flush();
		}

		private bool _eof;

		public override int Read(byte[] buffer, int offset, int count)
		{
			if (_eof || count == 0)
				return 0;

			// transfer limit unset
			if (_readLimit == 0)
			{
				int cnt = _innerStream.Read(buffer, offset, count);
				if (cnt == 0)
					_eof = true;

				return cnt;
			}

			// transfer limit set
			int totalBytesRead = 0;

			while (count > 0)
			{
				long threadTicks = GetThreadTick(ThrottleDirection.Read2);
				int lengthToRead = Math.Min(count, _readBlockSize);
				int bytesRead = _innerStream.Read(buffer, offset, lengthToRead);
				offset += bytesRead;
				count -= bytesRead;
				totalBytesRead += bytesRead;

				if (bytesRead == 0)
				{
					_eof = true;
					break;
				}
				UpdateTransferLimit(ThrottleDirection.Read2, threadTicks, bytesRead, _readBlockSize);
			}
			return totalBytesRead;
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			if (count == 0)
				return;
 
			// transfer limit unset
			if (_writeLimit == 0)
			{
				_innerStream.Write(buffer, offset, count);
				return;
			}
						
			// transfer limit set
			while (count > 0)
			{
				long threadTicks = GetThreadTick(ThrottleDirection.Write2);
				int lengthToWrite = Math.Min(count, _writeBlockSize);
				_innerStream.Write(buffer, offset, lengthToWrite);

				offset += lengthToWrite;
				count -= lengthToWrite;

				UpdateTransferLimit(ThrottleDirection.Write2, threadTicks, lengthToWrite, _writeBlockSize);
			}
		}

		public override void Close()
		{
			base.Close();
			_innerStream.Close();
		}

		#endregion
	}
}
#endif
