using System;
using System.Threading;

namespace sjqkt
{
	using Rebex.Net;

	internal class ThrottledChannel
	{
		private readonly SshChannel channel;

		private int receiveLimit;
		private int sendLimit;
		private long receiveWaitTime;
		private long nextReceiveTime;
		private long sendWaitTime;
		private long nextSendTime;
		private int sendPacketSize;
		private int receivePacketSize;
		private bool endOfStream;

		private const int MaxPacketSize = ushort.MaxValue + 1;  // Upper packet size limit.
		private const int DefaultPacketSize = ushort.MaxValue + 1;  // Constants for dynamic buffering
		private const int MinPacketSize = 512;

		public SshChannel Channel => channel;

		public int MaxReceiveSpeed
		{
			get => receiveLimit;
			set => SetLimit(value, Direction.Receive);
		}

		public int MaxSendSpeed
		{
			get => sendLimit;
			set => SetLimit(value, Direction.Send);
		}

		/// <summary>
		/// Picks the smallest power of two from minBufferSize that covers a quarter second of
		/// traffic, capped at maxBufferSize.
		/// </summary>
		private int GetBufferSize(long speed, int minBufferSize, int maxBufferSize) // Calculate optimal buffer size from maximum speed.
		{
			if (speed > int.MaxValue)
				return maxBufferSize;
			// For example, 100 KB/s gives 102400 bytes, a quarter is 25600, and the loop returns
			// 32768.
			long packetsInSecond = speed / 4;
			for (int size = minBufferSize; size < maxBufferSize; size *= 2) // Buffer size is a power of a two.
				if (size >= packetsInSecond)
					return size;
			return maxBufferSize;
		}

		private void SetLimit(int value, Direction direction)
		{
			if (value < 0)
				throw new ArgumentOutOfRangeException(nameof(value), value, "Argument is out of range of valid values.");

			// Both zero and int.MaxValue mean no limit; a zeroed next time makes WaitForTransfer
			// return at once.
			if (value == 0 || value == int.MaxValue)
			{
				switch (direction)
				{
					case Direction.Receive:
						receiveLimit = 0;
						nextReceiveTime = 0;
						receiveWaitTime = 0;
						receivePacketSize = MaxPacketSize;
						return;
					case Direction.Send:
						sendLimit = 0;
						nextSendTime = 0;
						sendWaitTime = 0;
						sendPacketSize = MaxPacketSize;
						return;
				}
				return;
			}

			long bytesInSecond;
			switch (direction)
			{
				case Direction.Receive:
					receiveLimit = value;
					bytesInSecond = (long)value * 1024L;
					receivePacketSize = GetBufferSize(bytesInSecond, MinPacketSize, MaxPacketSize);
					// Times are kept as milliseconds multiplied by uint.MaxValue to keep
					// fractions. At 100 KB/s a 32768-byte packet is worth 320 ms.
					receiveWaitTime = 1000 * receivePacketSize * uint.MaxValue / bytesInSecond;	// Time in miliseconds to receive all pending data.
					// Starting the schedule now applies throttling from the first packet.
					nextReceiveTime = Environment.TickCount * uint.MaxValue;		// We at the beginning too or we receive a few bytes after connect and then throttle is applied.
					return;
				case Direction.Send:
					sendLimit = value;
					bytesInSecond = (long)value * 1024L;
					sendPacketSize = GetBufferSize(bytesInSecond, MinPacketSize, MaxPacketSize);
					sendWaitTime = 1000 * sendPacketSize * uint.MaxValue / bytesInSecond;	// Time in miliseconds to send all pending data.
					nextSendTime = Environment.TickCount * uint.MaxValue;		// We at the beginning too or we receive a few bytes after connect and then throttle is applied.
					return;
			}
		}

		private long WaitForTransfer(Direction direction) // Wait until another packet of data can be transfered.
		{
			long nextTransTime;
			switch (direction)
			{
				case Direction.Receive:
					nextTransTime = nextReceiveTime;
					break;
				case Direction.Send:
					nextTransTime = nextSendTime;
					break;
				default:
					return 0;
			}
			// Zero means this direction is unthrottled.
			if (nextTransTime == 0)
				return 0;

			while (true)
			{
				long now = Environment.TickCount * uint.MaxValue;
				long delta = nextTransTime - now;
				if (delta <= 0)
					return now;
				// The schedule is never ahead by more than one packet time unless the tick counter
				// wrapped; in that case the schedule restarts from the current time.
				if (delta > (direction == Direction.Receive ? receiveWaitTime : sendWaitTime))
				{
					if (direction == Direction.Receive)
						nextReceiveTime = now;
					else
						nextSendTime = now;
					return now;
				}
				// Sleeps one millisecond short of the target and then polls again, so it never
				// oversleeps the slot.
				Thread.Sleep(Math.Max((int)(delta / uint.MaxValue) - 1, 0));
			}
		}

		private void ScheduleNextTransfer(Direction direction, long lastTransTime, int transferred, int bufferSize) // Measure the speed and calculate when the next packet can be transfered.
		{
			long delta, waitTime; // Measured in tics.
			switch (direction)
			{
				case Direction.Receive:
					delta = nextReceiveTime;
					waitTime = receiveWaitTime;
					break;
				case Direction.Send:
					delta = nextSendTime;
					waitTime = sendWaitTime;
					break;
				default:
					return;
			}
			if (waitTime == 0)
				return;

			// Scales the full-packet time to the bytes actually moved, so a short packet earns a
			// shorter wait.
			waitTime = waitTime * transferred / bufferSize; // Time needed for the transfer of the packet.
			delta += waitTime; // Scheduled - expected time of the end of processing of the previous packet.
			// A lag over 500 ms is not caught up in a burst; the schedule restarts from the
			// packet's start time.
			if ((lastTransTime - delta) / uint.MaxValue > 500) // Allow and forget the delay caused by other processes for up to 500 ticks.
				delta = lastTransTime + waitTime; // The transfer should be accounted from the current time.
			switch (direction)
			{
				case Direction.Receive:
					nextReceiveTime = delta;
					return;
				case Direction.Send:
					nextSendTime = delta;
					return;
			}
		}

		public ThrottledChannel(SshChannel channel)
		{
			this.channel = channel;
		}

		public int Receive(byte[] buffer, int offset, int count)
		{
			// Once the channel returned 0, later reads return 0 without touching the channel.
			if (endOfStream || count == 0)
				return 0;

			if (receiveLimit == 0) // No limit.
			{
				int read = channel.Receive(buffer, offset, count);
				if (read == 0)
					endOfStream = true;
				return read;
			}

			int totalCount = 0;
			while (count > 0)
			{
				// Returns the start time used for scheduling, or 0 when unthrottled.
				long packetReceiveStart = WaitForTransfer(Direction.Receive);
				int packetSize = Math.Min(count, receivePacketSize);
				int transferred = channel.Receive(buffer, offset, packetSize);
				offset += transferred;
				count -= transferred;
				totalCount += transferred;
				// A zero-byte receive marks the end of the stream and stops the loop.
				if (transferred == 0)
				{
					endOfStream = true;
					break;
				}
				ScheduleNextTransfer(Direction.Receive, packetReceiveStart, transferred, receivePacketSize);
				// Read again only until all pending data is processed.
				if (channel.Available == 0)
					break;
			}

			return totalCount;
		}

		public int Send(byte[] buffer, int offset, int count)
		{
			if (count == 0)
				return 0;

			if (sendLimit == 0) // No limit.
				return channel.Send(buffer, offset, count);

			// With limit, split the package into pieces of effective packet size and send one by one.
			int transferred = 0;
			// Loops until every byte is sent, waiting for a slot before each packet.
			while (count > 0)
			{
				long packetSendStart = WaitForTransfer(Direction.Send);
				int packetSize = Math.Min(count, sendPacketSize);
				packetSize = channel.Send(buffer, offset, packetSize);
				transferred += packetSize;
				offset += packetSize;
				count -= packetSize;
				ScheduleNextTransfer(Direction.Send, packetSendStart, packetSize, sendPacketSize);
			}
			return transferred;
		}

		private enum Direction
		{
			Receive,
			Send,
		}
	}
}
