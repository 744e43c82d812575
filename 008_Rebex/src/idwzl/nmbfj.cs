/*
 * Wraps an SSH channel and caps its receive and send rates, given in units of 1024 bytes per
 * second, where 0 means no limit. Each direction keeps a block size and a next allowed start time.
 * WaitForSlot sleeps until that time, at most one block then moves, and UpdateSchedule pushes the
 * time forward in proportion to the bytes moved. Times are Environment.TickCount milliseconds
 * multiplied by 4294967295, so fractions of a millisecond per block are kept.
 */
using System;
namespace idwzl
{
internal class nmbfj
{
	private const int MaxReceiveBlockSize = 65536;
	private const int MaxSendBlockSize = 65536;
	private const int MinBlockSize = 512;
	private readonly Rebex.Net.SshChannel channel;
	private int maxReceiveSpeed;
	private int maxSendSpeed;
	private long receiveTicksPerBlock;
	private long sendTicksPerBlock;
	private long receiveNextTime;
	private long sendNextTime;
	private int receiveBlockSize;
	private int sendBlockSize;
	private bool endOfStream;
	private enum Direction
	{
		Receive = 0,
		Send = 1
	}
	public Rebex.Net.SshChannel jdzan
	{
		get
		{
			return channel;
		}
	}
	public int mlspz
	{
		get
		{
			return maxReceiveSpeed;
		}
		set
		{
			SetSpeed(value, Direction.Receive);
		}
	}
	public int xtuuo
	{
		get
		{
			return maxSendSpeed;
		}
		set
		{
			SetSpeed(value, Direction.Send);
		}
	}
	/// <summary>
	/// Doubles from minSize until the size covers a quarter second of traffic: 100 units is 102400
	/// bytes per second, a quarter is 25600, so the result is 32768.
	/// </summary>
	private int GetBlockSize(long bytesPerSecond, int minSize, int maxSize)
	{
		if (bytesPerSecond > int.MaxValue)
		{
			return maxSize;
		}
		bytesPerSecond /= 4L;
		for (int size = minSize; size < maxSize; size *= 2)
		{
			if (size >= bytesPerSecond)
			{
				return size;
			}
		}
		return maxSize;
	}
	private void SetSpeed(int speed, Direction direction)
	{
		if (speed < 0)
		{
			throw zezvl.qwuoi("value", speed, "Argument is out of range of valid values.");
		}
		// 0 and int.MaxValue both switch the limit off; a zero next time and zero ticks per block
		// make WaitForSlot and UpdateSchedule return at once.
		if (speed == 0 || speed == int.MaxValue)
		{
			switch (direction)
			{
			case Direction.Receive:
				maxReceiveSpeed = 0;
				receiveNextTime = 0L;
				receiveTicksPerBlock = 0L;
				receiveBlockSize = 65536;
				break;
			case Direction.Send:
				maxSendSpeed = 0;
				sendNextTime = 0L;
				sendTicksPerBlock = 0L;
				sendBlockSize = 65536;
				break;
			}
			return;
		}
		switch (direction)
		{
		case Direction.Receive:
		{
			maxReceiveSpeed = speed;
			long bytesPerSecond = speed * 1024;
			receiveBlockSize = GetBlockSize(bytesPerSecond, 512, 65536);
			// At 32768-byte blocks and 102400 bytes per second, each block is allotted 320
			// milliseconds, in scaled units.
			receiveTicksPerBlock = 1000 * receiveBlockSize * 4294967295L / bytesPerSecond;
			receiveNextTime = Environment.TickCount * 4294967295L;
			break;
		}
		case Direction.Send:
		{
			maxSendSpeed = speed;
			long bytesPerSecond = speed * 1024;
			sendBlockSize = GetBlockSize(bytesPerSecond, 512, 65536);
			sendTicksPerBlock = 1000 * sendBlockSize * 4294967295L / bytesPerSecond;
			sendNextTime = Environment.TickCount * 4294967295L;
			break;
		}
		}
	}
	private long WaitForSlot(Direction direction)
	{
		long scheduled;
		switch (direction)
		{
		case Direction.Receive:
			scheduled = receiveNextTime;
			break;
		case Direction.Send:
			scheduled = sendNextTime;
			break;
		default:
			return 0L;
		}
		if (scheduled == 0L)
		{
			return 0L;
		}
		while (true)
		{
			long now = Environment.TickCount * 4294967295L;
			long remaining = scheduled - now;
			if (remaining <= 0L)
			{
				return now;
			}
			// Sleeps one millisecond less than the whole milliseconds left, then checks again, so
			// it does not oversleep the slot.
			int sleep = Math.Max((int)(remaining / 4294967295L) - 1, 0);
			System.Threading.Thread.Sleep(sleep);
		}
	}
	private void UpdateSchedule(Direction direction, long startTime, int transferred, int blockSize)
	{
		long nextTime;
		long delay;
		switch (direction)
		{
		default:
			return;
		case Direction.Receive:
			nextTime = receiveNextTime;
			delay = receiveTicksPerBlock;
			break;
		case Direction.Send:
			nextTime = sendNextTime;
			delay = sendTicksPerBlock;
			break;
		}
		if (delay == 0L)
		{
			return;
		}
		// Charges only the part of the block actually moved, so half a block advances the time by
		// half the per-block delay.
		delay = delay * transferred / blockSize;
		nextTime += delay;
		long lag = (startTime - nextTime) / 4294967295L;
		// If the schedule lags this transfer's start by more than 500 milliseconds, it restarts
		// from that start, so idle time builds no credit for a burst.
		if (lag > 500L)
		{
			nextTime = startTime + delay;
		}
		switch (direction)
		{
		default:
			return;
		case Direction.Receive:
			receiveNextTime = nextTime;
			break;
		case Direction.Send:
			sendNextTime = nextTime;
			break;
		}
	}
	public nmbfj(Rebex.Net.SshChannel channel)
	{
		this.channel = channel;
	}
	public int pmtmd(byte[] buffer, int offset, int count)
	{
		if (endOfStream || count == 0)
		{
			return 0;
		}
		if (maxReceiveSpeed == 0)
		{
			int received = channel.Receive(buffer, offset, count);
			if (received == 0)
			{
				endOfStream = true;
			}
			return received;
		}
		int total = 0;
		while (count > 0)
		{
			long startTime = WaitForSlot(Direction.Receive);
			int chunk = Math.Min(count, receiveBlockSize);
			int read = channel.Receive(buffer, offset, chunk);
			offset += read;
			count -= read;
			total += read;
			if (read == 0)
			{
				endOfStream = true;
				break;
			}
			UpdateSchedule(Direction.Receive, startTime, read, receiveBlockSize);
			// After a chunk arrives, stops once the channel has nothing more waiting instead of
			// blocking for the full count.
			if (channel.Available == 0)
			{
				break;
			}
		}
		return total;
	}
	public int smfxc(byte[] buffer, int offset, int count)
	{
		if (count == 0)
		{
			return 0;
		}
		if (maxSendSpeed == 0)
		{
			return channel.Send(buffer, offset, count);
		}
		int total = 0;
		while (count > 0)
		{
			long startTime = WaitForSlot(Direction.Send);
			int sent = Math.Min(count, sendBlockSize);
			sent = channel.Send(buffer, offset, sent);
			total += sent;
			offset += sent;
			count -= sent;
			UpdateSchedule(Direction.Send, startTime, sent, sendBlockSize);
		}
		return total;
	}
}
}
