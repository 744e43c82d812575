/*
 * Wraps another socket and throttles its synchronous Receive and Send to a per-direction rate in
 * kilobytes per second, forwarding most other members to the inner socket. Setting a rate picks a
 * block size and the time one full block should take. Each throttled transfer first blocks in Wait
 * until that direction's scheduled time and moves at most one block; Schedule then pushes the next
 * time forward in proportion to the bytes actually moved. Times are Environment.TickCount
 * milliseconds multiplied by uint.MaxValue, so fractions of a millisecond survive integer
 * division. A rate of zero leaves the direction unthrottled.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Rebex.Net
{
	/// <summary>
	/// Provides control over socket transfers (restrict outgoing or incoming bytes per second).
	/// </summary>
	internal class BandwidthSocket : ISocket
	{
		/// <summary>
		/// GetNiceBlockSize picks a block size between MinBlockSize and these maximums.
		/// </summary>
		private const int MaxReadBlockSize = 65536;
		private const int MaxWriteBlockSize = 65536;
		private const int MinBlockSize = 512;

		enum Direction
		{
			Read, Write
		}

		private readonly ISocket _inner;
		public ISocket Inner
		{
			get
			{
				return _inner;
			}
		}

		private int _maximumReadSpeed;
		public int MaximumReadKilobytesPerSecond
		{
			get
			{
				return _maximumReadSpeed;
			}
			set
			{
				SetSpeed(value, Direction.Read);
			}
		}

		private int _maximumWriteSpeed;
		public int MaximumWriteKilobytesPerSecond
		{
			get
			{
				return _maximumWriteSpeed;
			}
			set
			{
				SetSpeed(value, Direction.Write);
			}
		}

		/// <summary>
		/// Scaled time (milliseconds times uint.MaxValue) that one full block should take; 0 when
		/// the direction is unlimited.
		/// </summary>
		private long _milisecondsPerReadBlock;
		private long _milisecondsPerWriteBlock;
		/// <summary>
		/// Scaled tick at which the next block may start; 0 makes Wait return at once.
		/// </summary>
		private long _nextReadBlockTime;
		private long _nextWriteBlockTime;
		/// <summary>
		/// Most bytes requested from the inner socket per call while throttled.
		/// </summary>
		private int _maxReadBlockSize;
		private int _maxWriteBlockSize;

		/// <summary>
		/// Returns the first of min, 2·min, 4·min and so on that reaches a quarter of value, or max
		/// if none does. Example: 100 KB/s gives value 102400, a quarter is 25600, and doubling
		/// from 512 stops at 32768.
		/// </summary>
		private int GetNiceBlockSize(long value, int min, int max)
		{
			if (value > int.MaxValue)
				return max;
			value /= 4;
			for (int i = min; i < max; i *= 2)
			{
				if (i >= value)
					return i;
			}
			return max;
		}

		private void SetSpeed(int value, Direction direction)
		{
			if (value < 0)
				throw Messages.CreateArgumentOutOfRangeException("value", value, "Argument is out of range of valid values.");

			// Both 0 and int.MaxValue switch throttling off for the direction, and the getter then
			// reports 0.
			if (value == 0 || value == int.MaxValue)
			{
				switch (direction)
				{
					case Direction.Read:
						_maximumReadSpeed = 0;
						_nextReadBlockTime = 0;
						_milisecondsPerReadBlock = 0;
						_maxReadBlockSize = MaxReadBlockSize;
						break;

					case Direction.Write:
						_maximumWriteSpeed = 0;
						_nextWriteBlockTime = 0;
						_milisecondsPerWriteBlock = 0;
						_maxWriteBlockSize = MaxWriteBlockSize;
						break;
				}
			}
			else
			{
				switch (direction)
				{
					case Direction.Read:
						{
							_maximumReadSpeed = value;
							// Bytes per second.
							long mps = value * 1024;

							_maxReadBlockSize = GetNiceBlockSize(mps, MinBlockSize, MaxReadBlockSize);
							// Example: 100 KB/s with a 32768-byte block gives 1000·32768/102400 =
							// 320 ms per block, stored as 320·uint.MaxValue.
							_milisecondsPerReadBlock = 1000 * _maxReadBlockSize * (long)uint.MaxValue / mps; // period = 1000 ms/sec * #bytes / (bytes/sec)

							// Starting the schedule at the current tick means the first transfer
							// after a change does not wait.
							_nextReadBlockTime = Environment.TickCount * (long)uint.MaxValue;
							break;
						}

					case Direction.Write:
						{
							_maximumWriteSpeed = value;
							long mps = value * 1024;

							_maxWriteBlockSize = GetNiceBlockSize(mps, MinBlockSize, MaxWriteBlockSize);
							_milisecondsPerWriteBlock = 1000 * _maxWriteBlockSize * (long)uint.MaxValue / mps;

							_nextWriteBlockTime = Environment.TickCount * (long)uint.MaxValue;
							break;
						}
				}
			}
		}

		/// <summary>
		/// Sleeps in steps of one millisecond less than the remaining whole milliseconds until the
		/// scheduled time passes, then returns the scaled current time for Schedule. When the
		/// direction is unthrottled, it returns 0 without waiting.
		/// </summary>
		private long Wait(Direction direction)
		{
			long nextBlockTime;
			switch (direction)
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

			if (nextBlockTime == 0)
				return 0;

			while (true)
			{
				long now = Environment.TickCount * (long)uint.MaxValue;
				long delay = nextBlockTime - now;
				if (delay <= 0)
					return now;
				int sleepTime = Math.Max((int)(delay / (long)uint.MaxValue) - 1, 0); // micro-margin of safety
				Thread.Sleep(sleepTime);
			}
		}

		/// <summary>
		/// Advances the next allowed time by the block period scaled by mul/div, that is, bytes
		/// moved over block size. Example: 16384 bytes of a 32768-byte block at 320 ms adds 160 ms.
		/// </summary>
		private void Schedule(Direction direction, long time, int mul, int div)
		{
			long nextBlockTime;
			long milisecondsPerBlock;

			switch (direction)
			{
				case Direction.Read:
					nextBlockTime = _nextReadBlockTime;
					milisecondsPerBlock = _milisecondsPerReadBlock;
					break;

				case Direction.Write:
					nextBlockTime = _nextWriteBlockTime;
					milisecondsPerBlock = _milisecondsPerWriteBlock;
					break;

				default:
					return;
			}

			if (milisecondsPerBlock == 0)
				return;

			milisecondsPerBlock = milisecondsPerBlock * mul / div;
			nextBlockTime += milisecondsPerBlock;

			// This is how far, in whole milliseconds, the caller's time lies past the new slot.
			// Beyond 500 ms the schedule restarts from that time, so a long pause does not bank
			// unused slots that would let later blocks through without waiting.
			long rem = (time - nextBlockTime) / (long)uint.MaxValue;
			if (rem > 500)
			{
				nextBlockTime = time + milisecondsPerBlock;
			}

			switch (direction)
			{
				case Direction.Read:
					_nextReadBlockTime = nextBlockTime;
					break;

				case Direction.Write:
					_nextWriteBlockTime = nextBlockTime;
					break;

				default:
					return;
			}
		}

		public BandwidthSocket(ISocket inner)
		{
			_inner = inner;
		}

		#region receiving

		/// <summary>
		/// Returns 0 without calling the inner socket for a zero count, or once an earlier receive
		/// returned 0.
		/// </summary>
		public int Receive(byte[] buffer, int offset, int count, SocketFlags flags)
		{
			// do not block
			if (_readEof || count == 0)
				return 0;

			if (_maximumReadSpeed == 0)
			{
				int ret = _inner.Receive(buffer, offset, count, flags);
				if (ret == 0)
					_readEof = true;
				return ret;
			}

			// With a limit set, this waits for the next scheduled slot and then, like the unlimited
			// path, receives once: at most one block.
			long now = Wait(Direction.Read);
			int num = _inner.Receive(buffer, offset, Math.Min(count, _maxReadBlockSize), flags);
			// A 0 result marks end of stream and advances no schedule.
			if (num == 0)
				_readEof = true;
			else
				Schedule(Direction.Read, now, num, _maxReadBlockSize);
			return num;
		}

		/// <summary>
		/// Set once the inner socket reports end of stream and never cleared.
		/// </summary>
		private bool _readEof;

		#endregion

		#region sending

		/// <summary>
		/// An unthrottled send makes one inner call. A throttled send loops, waiting before each
		/// chunk of at most _maxWriteBlockSize bytes, until the count is used up, and returns the
		/// total the inner socket accepted.
		/// </summary>
		public int Send(byte[] buffer, int offset, int count, SocketFlags flags)
		{
			if (count == 0)
				return 0;

			if (_maximumWriteSpeed == 0)
				return _inner.Send(buffer, offset, count, flags);

			int num = 0;
			while (count > 0)
			{
				long now = Wait(Direction.Write);
				int cnt = Math.Min(count, _maxWriteBlockSize);
				cnt = _inner.Send(buffer, offset, cnt, flags);
				num += cnt;
				offset += cnt;
				count -= cnt;
				// The schedule is charged only for the bytes the inner socket accepted.
				Schedule(Direction.Write, now, cnt, _maxWriteBlockSize);
			}

			return num;
		}

		#endregion

		#region closing

		public void Close()
		{
			_inner.Close();
		}

		#endregion

		#region properties

		/// <summary>
		/// Factory, connecting, listening, accepting and every Begin/End method throw
		/// NotSupportedException; only synchronous transfer over the wrapped socket is offered.
		/// </summary>
		public ISocketFactory Factory
		{
			get
			{
				throw new NotSupportedException();
			}
		}

		public int Timeout
		{
			get
			{
				return _inner.Timeout;
			}
			set
			{
				_inner.Timeout = value;
			}
		}

		public int Available
		{
			get
			{
				return _inner.Available;
			}
		}

		public bool Connected
		{
			get
			{
				return _inner.Connected;
			}
		}

		public EndPoint LocalEndPoint
		{
			get
			{
				return _inner.LocalEndPoint;
			}
		}

		public EndPoint RemoteEndPoint
		{
			get
			{
				return _inner.RemoteEndPoint;
			}
		}

		public SocketState GetConnectionState()
		{
			return _inner.GetConnectionState();
		}

		public bool Poll(int microSeconds, SocketSelectMode mode)
		{
			return _inner.Poll(microSeconds, mode);
		}
		#endregion

		#region connecting

		public void Connect(EndPoint remoteEP)
		{
			throw new NotSupportedException();
		}

		public void Connect(string serverName, int serverPort)
		{
			throw new NotSupportedException();
		}

		public IAsyncResult BeginConnect(EndPoint remoteEP, AsyncCallback callback, object state)
		{
			throw new NotSupportedException();
		}

		public IAsyncResult BeginConnect(string serverName, int serverPort, AsyncCallback callback, object state)
		{
			throw new NotSupportedException();
		}

		public void EndConnect(IAsyncResult asyncResult)
		{
			throw new NotSupportedException();
		}

		#endregion

		#region listening

		public EndPoint Listen(ISocket controlSocket)
		{
			throw new NotSupportedException();
		}

		public IAsyncResult BeginListen(ISocket controlSocket, AsyncCallback callback, object state)
		{
			throw new NotSupportedException();
		}

		public EndPoint EndListen(IAsyncResult asyncResult)
		{
			throw new NotSupportedException();
		}

		public ISocket Accept()
		{
			throw new NotSupportedException();
		}

		public IAsyncResult BeginAccept(AsyncCallback callback, object state)
		{
			throw new NotSupportedException();
		}

		public ISocket EndAccept(IAsyncResult asyncResult)
		{
			throw new NotSupportedException();
		}

		#endregion

		#region asynchronnous API

		public IAsyncResult BeginSend(byte[] buffer, int offset, int count, SocketFlags socketFlags, AsyncCallback callback, object state)
		{
			throw new NotSupportedException();
		}

		public int EndSend(IAsyncResult asyncResult)
		{
			throw new NotSupportedException();
		}

		public IAsyncResult BeginReceive(byte[] buffer, int offset, int count, SocketFlags socketFlags, AsyncCallback callback, object state)
		{
			throw new NotSupportedException();
		}

		public int EndReceive(IAsyncResult asyncResult)
		{
			throw new NotSupportedException();
		}

		#endregion

		#region cleanup

		public void Shutdown(SocketShutdown how)
		{
			_inner.Shutdown(how);
		}

		#endregion
	}
}
