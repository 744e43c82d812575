/*
 * Throttles an SshChannel separately in each direction. A limit set through GE or NE, multiplied
 * by 1024, gives bytes per second. From that, SetLimit derives a block size and the time one full
 * block may take. HE and XE then move data block by block, sleeping in WaitForSlot until the next
 * due time and advancing that time in UpdateSchedule. Times are Environment.TickCount milliseconds
 * scaled by 4294967295 to keep fractions. A limit of 0 or int.MaxValue turns throttling off,
 * leaving one direct channel call.
 */
using System;

namespace Rebex.Net
{
	internal class PBM
	{
		private enum Direction
		{
			Receive,
			Send
		}

		private const int MaxReceiveBlockSize = 65536;
		private const int MaxSendBlockSize = 65536;
		private const int MinBlockSize = 512;
		private readonly Rebex.Net.SshChannel channel;
		private int receiveLimit;
		private int sendLimit;
		/// <summary>
		/// Scaled time that one full block may take at the limit.
		/// </summary>
		private long receiveInterval;
		private long sendInterval;
		/// <summary>
		/// Scaled time at which the next block may start; 0 disables waiting.
		/// </summary>
		private long receiveNextTime;
		private long sendNextTime;
		private int receiveBlockSize;
		private int sendBlockSize;
		/// <summary>
		/// Set once a receive returns 0; after that HE returns 0 without touching the channel.
		/// </summary>
		private bool endOfStream;

		public PBM(SshChannel channel)
		{
			this.channel = channel;
		}

		public SshChannel ZE
		{
			get
			{
				return this.channel;
			}
		}

		public int GE
		{
			get
			{
				return this.receiveLimit;
			}
			set
			{
				this.SetLimit(value, PBM.Direction.Receive);
			}
		}

		public int NE
		{
			get
			{
				return this.sendLimit;
			}
			set
			{
				this.SetLimit(value, PBM.Direction.Send);
			}
		}

		/// <summary>
		/// Picks the smallest power of two, starting at iMin and doubling, that holds a quarter
		/// second of data, capped at iMax. Example: 102400 bytes/s gives 25600, so 32768; 1024
		/// bytes/s gives 256, so the minimum of 512.
		/// </summary>
		private int GetBlockSize(long lSize, int iMin, int iMax)
		{
			if (lSize > 2147483647L)
			{
				return iMax;
			}
			lSize /= 4L;
			for (int i = iMin; i < iMax; i *= 2)
			{
				if ((long)i >= lSize)
				{
					return i;
				}
			}
			return iMax;
		}

		private void SetLimit(int value, PBM.Direction side)
		{
			if (value < 0)
			{
				throw Rebex.RO.HG("value", value, "Argument is out of range of valid values.");
			}
			if (value == 0 || value == 2147483647)
			{
				switch (side)
				{
				case PBM.Direction.Receive:
					this.receiveLimit = 0;
					this.receiveNextTime = 0L;
					this.receiveInterval = 0L;
					this.receiveBlockSize = 65536;
					break;
				case PBM.Direction.Send:
					this.sendLimit = 0;
					this.sendNextTime = 0L;
					this.sendInterval = 0L;
					this.sendBlockSize = 65536;
					break;
				}
				return;
			}
			switch (side)
			{
			case PBM.Direction.Receive:
			{
				this.receiveLimit = value;
				// value is widened to long before multiplying by 1024, so large limits do not
				// overflow.
				long num = (long)value * 1024L;
				this.receiveBlockSize = this.GetBlockSize(num, PBM.MinBlockSize, 65536);
				// Example: limit 100 gives 102400 bytes/s and a block of 32768, so the interval is
				// 320 ms scaled; 32768 bytes every 320 ms is exactly 102400 bytes/s.
				this.receiveInterval = 1000L * (long)this.receiveBlockSize * 4294967295L / num;
				// Setting the next time to now lets the first block go at once.
				this.receiveNextTime = (long)System.Environment.TickCount * 4294967295L;
				break;
			}
			case PBM.Direction.Send:
			{
				this.sendLimit = value;
				long num = (long)value * 1024L;
				this.sendBlockSize = this.GetBlockSize(num, PBM.MinBlockSize, 65536);
				this.sendInterval = 1000L * (long)this.sendBlockSize * 4294967295L / num;
				this.sendNextTime = (long)System.Environment.TickCount * 4294967295L;
				break;
			}
			}
		}

		private long WaitForSlot(PBM.Direction side)
		{
			long num;
			switch (side)
			{
			case PBM.Direction.Receive:
				num = this.receiveNextTime;
				break;
			case PBM.Direction.Send:
				num = this.sendNextTime;
				break;
			default:
				return 0L;
			}
			if (num == 0L)
			{
				return 0L;
			}
			long tickNow;
			while (true)
			{
				// Any int TickCount multiplied by the factor stays inside long range, negative
				// values included.
				tickNow = (long)System.Environment.TickCount * 4294967295L;
				long num2 = num - tickNow;
				if (num2 <= 0L)
				{
					break;
				}
				// Sleeps whole milliseconds one short of the due time, never below 0, so the loop
				// ends with short waits and rechecks instead of oversleeping.
				int millisecondsTimeout = System.Math.Max((int)(num2 / 4294967295L) - 1, 0);
				System.Threading.Thread.Sleep(millisecondsTimeout);
			}
			// The time after waiting becomes timeThen for UpdateSchedule.
			return tickNow;
		}

		private void UpdateSchedule(PBM.Direction side, long timeThen, int bytesProcessed, int bufferLen)
		{
			long num;
			long num2;
			switch (side)
			{
			default:
				return;
			case PBM.Direction.Receive:
				num = this.receiveNextTime;
				num2 = this.receiveInterval;
				break;
			case PBM.Direction.Send:
				num = this.sendNextTime;
				num2 = this.sendInterval;
				break;
			}
			if (num2 == 0L)
			{
				return;
			}
			// A partial block advances the schedule in proportion: 16384 bytes of a 32768-byte
			// block at a 320 ms interval adds 160 ms.
			num2 = num2 * (long)bytesProcessed / (long)bufferLen;
			num += num2;
			// If the new due time lags more than 500 ms behind timeThen, it restarts from
			// timeThen, so an idle stretch does not let a later burst run unthrottled.
			long num3 = (timeThen - num) / 4294967295L;
			if (num3 > 500L)
			{
				num = timeThen + num2;
			}
			switch (side)
			{
			case PBM.Direction.Receive:
				this.receiveNextTime = num;
				break;
			case PBM.Direction.Send:
				this.sendNextTime = num;
				break;
			}
		}

		public int HE(byte[] buffer, int offset, int count)
		{
			if (this.endOfStream || count == 0)
			{
				return 0;
			}
			if (this.receiveLimit == 0)
			{
				// With no limit this is a single channel call, and a 0 result marks end of stream.
				int num = this.channel.Receive(buffer, offset, count);
				if (num == 0)
				{
					this.endOfStream = true;
				}
				return num;
			}
			int num2 = 0;
			while (count > 0)
			{
				long timeThen = this.WaitForSlot(PBM.Direction.Receive);
				// Each pass waits for a slot and then reads at most one block.
				int count2 = System.Math.Min(count, this.receiveBlockSize);
				int num3 = this.channel.Receive(buffer, offset, count2);
				offset += num3;
				count -= num3;
				num2 += num3;
				if (num3 == 0)
				{
					this.endOfStream = true;
					break;
				}
				this.UpdateSchedule(PBM.Direction.Receive, timeThen, num3, this.receiveBlockSize);
				// Stops once nothing is buffered, so a call that already has data does not block
				// waiting for more; the total may be less than count.
				if (this.channel.Available == 0)
				{
					break;
				}
			}
			return num2;
		}

		public int XE(byte[] buffer, int offset, int count)
		{
			if (count == 0)
			{
				return 0;
			}
			if (this.sendLimit == 0)
			{
				// With no limit the whole range goes to the channel in one call.
				return this.channel.Send(buffer, offset, count);
			}
			int num = 0;
			// Throttled sends loop until all count bytes are handed over, one block per slot.
			while (count > 0)
			{
				long timeThen = this.WaitForSlot(PBM.Direction.Send);
				int num2 = System.Math.Min(count, this.sendBlockSize);
				num2 = this.channel.Send(buffer, offset, num2);
				num += num2;
				offset += num2;
				count -= num2;
				this.UpdateSchedule(PBM.Direction.Send, timeThen, num2, this.sendBlockSize);
			}
			return num;
		}
	}
}
