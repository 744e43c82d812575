/*
 * Wraps an SshChannel so that sending and receiving can each be capped at a rate given in
 * kilobytes per second. For each direction it keeps a block size, a time interval per block and
 * the time of the next allowed slot. Send and Receive wait for the slot, move at most one block,
 * then push the slot forward by the interval scaled to the bytes actually moved. Times are
 * Environment.TickCount milliseconds multiplied by 4294967295, a fixed-point form that keeps
 * sub-millisecond intervals exact enough. A rate of 0 or int.MaxValue turns throttling off for
 * that direction.
 */
using System;
using System.Threading;

namespace Rebex.Net
{
	internal class ThrottledSshChannel
	{
		public ThrottledSshChannel(SshChannel channel)
		{
			this.channel = channel;
		}

		public SshChannel Channel
		{
			get
			{
				return this.channel;
			}
		}

		public int MaxDownstreamTransmissionRate
		{
			get
			{
				return this.downstreamRate;
			}
			set
			{
				this.SetTransmissionRate(value, ThrottledSshChannel.Direction.Downstream);
			}
		}

		public int MaxUpstreamTransmissionRate
		{
			get
			{
				return this.upstreamRate;
			}
			set
			{
				this.SetTransmissionRate(value, ThrottledSshChannel.Direction.Upstream);
			}
		}

		/// <summary>
		/// Despite its name, fileSize here receives the rate in bytes per second. Starting at
		/// requestedTransmissionRate, the block size doubles until it reaches a quarter of that
		/// rate, capped at fullTransmissionRate. At 100 KB/s (102400 B/s) the quarter is 25600, so
		/// the steps 512 to 16384 are too small and 32768 is returned.
		/// </summary>
		private int GetBlockSize(long fileSize, int requestedTransmissionRate, int fullTransmissionRate)
		{
			if (fileSize > 2147483647L)
			{
				return fullTransmissionRate;
			}
			fileSize /= 4L;
			for (int i = requestedTransmissionRate; i < fullTransmissionRate; i *= 2)
			{
				if ((long)i >= fileSize)
				{
					return i;
				}
			}
			return fullTransmissionRate;
		}

		private void SetTransmissionRate(int value, ThrottledSshChannel.Direction direction)
		{
			if (value < 0)
			{
				throw ExceptionBuilder.CreateArgumentPropertyOutOfRangeException("value", value, "Argument is out of range of valid values.");
			}
			// Turning throttling off also restores the 65536-byte block size and clears the slot.
			// A zero slot is what makes WaitForNextSlot return without waiting.
			if (value == 0 || value == int.MaxValue)
			{
				if (direction != ThrottledSshChannel.Direction.Downstream)
				{
					if (direction == ThrottledSshChannel.Direction.Upstream)
					{
						this.upstreamRate = 0;
						this.upstreamNextSlot = 0L;
						this.upstreamInterval = 0L;
						this.upstreamBlockSize = 65536;
					}
				}
				else
				{
					this.downstreamRate = 0;
					this.downstreamNextSlot = 0L;
					this.downstreamInterval = 0L;
					this.downstreamBlockSize = 65536;
				}
				return;
			}
			if (direction != ThrottledSshChannel.Direction.Downstream)
			{
				if (direction == ThrottledSshChannel.Direction.Upstream)
				{
					this.upstreamRate = value;
					long fullTransmissionRate = (long)value * 1024L;
					this.upstreamBlockSize = this.GetBlockSize((long)fullTransmissionRate, ThrottledSshChannel.MinBlockSize, 65536);
					// Gives milliseconds per block in fixed point. At 102400 B/s with 32768-byte
					// blocks this is 320 ms. The first slot is set to the current time, so the
					// first block goes out without waiting.
					this.upstreamInterval = 1000L * (long)this.upstreamBlockSize * 4294967295L / (long)fullTransmissionRate;
					this.upstreamNextSlot = (long)Environment.TickCount * 4294967295L;
				}
			}
			else
			{
				this.downstreamRate = value;
				long fullTransmissionRate = (long)value * 1024L;
				this.downstreamBlockSize = this.GetBlockSize((long)fullTransmissionRate, ThrottledSshChannel.MinBlockSize, 65536);
				this.downstreamInterval = 1000L * (long)this.downstreamBlockSize * 4294967295L / (long)fullTransmissionRate;
				this.downstreamNextSlot = (long)Environment.TickCount * 4294967295L;
				return;
			}
		}

		/// <summary>
		/// Sleeps one millisecond less than the time left and then checks again, looping until the
		/// slot has arrived. It returns the current scaled time, or 0 when unthrottled.
		/// </summary>
		private long WaitForNextSlot(ThrottledSshChannel.Direction direction)
		{
			long nextSlot;
			if (direction != ThrottledSshChannel.Direction.Downstream)
			{
				if (direction != ThrottledSshChannel.Direction.Upstream)
				{
					return 0L;
				}
				nextSlot = this.upstreamNextSlot;
			}
			else
			{
				nextSlot = this.downstreamNextSlot;
			}
			if (nextSlot == 0L)
			{
				return 0L;
			}
			for (;;)
			{
				long now = (long)Environment.TickCount * 4294967295L;
				long remaining = nextSlot - now;
				if (remaining <= 0L)
				{
					return now;
				}
				int millisecondsTimeout = Math.Max((int)(remaining / 4294967295L) - 1, 0);
				Thread.Sleep(millisecondsTimeout);
			}
		}

		private void UpdateNextSlot(ThrottledSshChannel.Direction direction, long ticks, int requestedBuffer, int buffer)
		{
			long interval;
			long nextSlot;
			if (direction != ThrottledSshChannel.Direction.Downstream)
			{
				if (direction != ThrottledSshChannel.Direction.Upstream)
				{
					return;
				}
				nextSlot = this.upstreamNextSlot;
				interval = this.upstreamInterval;
			}
			else
			{
				nextSlot = this.downstreamNextSlot;
				interval = this.downstreamInterval;
			}
			if (interval == 0L)
			{
				return;
			}
			// The interval is scaled by the fraction of a block actually moved, so 16384 bytes of
			// a 32768-byte block at 320 ms advance the slot by 160 ms.
			interval = interval * (long)requestedBuffer / (long)buffer;
			nextSlot += interval;
			long delay = (ticks - nextSlot) / 4294967295L;
			// If the slot has fallen more than 500 ms behind, it is re-based on the current time.
			// Otherwise an idle period would allow a long burst at full speed.
			if (delay > 500L)
			{
				nextSlot = ticks + interval;
			}
			if (direction != ThrottledSshChannel.Direction.Downstream)
			{
				if (direction == ThrottledSshChannel.Direction.Upstream)
				{
					this.upstreamNextSlot = nextSlot;
				}
			}
			else
			{
				this.downstreamNextSlot = nextSlot;
				return;
			}
		}

		public int Receive(byte[] buffer, int offset, int count)
		{
			// Once a receive has returned 0, every later call returns 0 without touching the
			// channel.
			if (this.endOfStream || count == 0)
			{
				return 0;
			}
			if (this.downstreamRate == 0)
			{
				int received = this.channel.Receive(buffer, offset, count);
				if (received == 0)
				{
					this.endOfStream = true;
				}
				return received;
			}
			int total = 0;
			while (count > 0)
			{
				long ticks = this.WaitForNextSlot(ThrottledSshChannel.Direction.Downstream);
				int chunk = Math.Min(count, this.downstreamBlockSize);
				int received = this.channel.Receive(buffer, offset, chunk);
				offset += received;
				count -= received;
				total += received;
				if (received == 0)
				{
					this.endOfStream = true;
					break;
				}
				this.UpdateNextSlot(ThrottledSshChannel.Direction.Downstream, ticks, received, this.downstreamBlockSize);
				// The loop stops once nothing more is available, so one call returns what has
				// arrived instead of blocking until count bytes are filled.
				if (this.channel.Available == 0)
				{
					break;
				}
			}
			return total;
		}

		public int Send(byte[] buffer, int offset, int count)
		{
			if (count == 0)
			{
				return 0;
			}
			if (this.upstreamRate == 0)
			{
				return this.channel.Send(buffer, offset, count);
			}
			int total = 0;
			// Unlike Receive, Send keeps going block by block until the whole count has been
			// passed to the channel.
			while (count > 0)
			{
				long ticks = this.WaitForNextSlot(ThrottledSshChannel.Direction.Upstream);
				int sent = Math.Min(count, this.upstreamBlockSize);
				sent = this.channel.Send(buffer, offset, sent);
				total += sent;
				offset += sent;
				count -= sent;
				this.UpdateNextSlot(ThrottledSshChannel.Direction.Upstream, ticks, sent, this.upstreamBlockSize);
			}
			return total;
		}

		private const int MaxDownstreamBlockSize = 65536;

		private const int MaxUpstreamBlockSize = 65536;

		private const int MinBlockSize = 512;

		private readonly SshChannel channel;

		private int downstreamRate;

		private int upstreamRate;

		private long downstreamInterval;

		private long downstreamNextSlot;

		private long upstreamInterval;

		private long upstreamNextSlot;

		private int downstreamBlockSize;

		private int upstreamBlockSize;

		private bool endOfStream;

		private enum Direction
		{
			Downstream,
			Upstream
		}
	}
}
