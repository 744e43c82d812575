/*
 * Wraps an SshChannel and can cap the receive and send rates, set in units of 1024 bytes per
 * second, with each direction scheduled on its own. A rate becomes a block size and a per-block
 * interval. Before each block WaitForSlot sleeps until that direction's scheduled time, and
 * UpdateSchedule then advances the time in proportion to the bytes actually moved. Times are
 * Environment.TickCount milliseconds multiplied by 4294967295, which keeps fractions of a
 * millisecond in integer arithmetic. A scheduled time of 0 means the direction is unthrottled.
 */
#pragma warning disable 1591
namespace aymjo
{
	using Rebex.Net;
	using System;
	using System.Threading;
	internal class ThrottledChannel
    {
        private enum Direction
        {
            Receive,
            Send
        }

        private readonly SshChannel channel;

        /// <summary>
        /// 0 means unlimited; setting either 0 or int.MaxValue stores 0.
        /// </summary>
        private int maxReceiveSpeed;

        private int maxSendSpeed;

        /// <summary>
        /// Scaled time that one full block is allowed to take; 0 when unthrottled.
        /// </summary>
        private long receiveInterval;

        private long sendInterval;

        /// <summary>
        /// Earliest scaled time at which the next receive block may start; 0 turns off waiting.
        /// </summary>
        private long nextReceiveTime;

        private long nextSendTime;

        private int receiveBlockSize;

        private int sendBlockSize;

        /// <summary>
        /// Once a receive returns 0 this stays true, and every later Receive returns 0 without
        /// touching the channel.
        /// </summary>
        private bool endOfStream;

        private const int DefaultReceiveBlockSize = 65536;

        private const int DefaultSendBlockSize = 65536;

        private const int MinBlockSize = 512;

        public SshChannel Channel
        {
            get
            {
                return channel;
            }
        }

        public int MaxReceiveSpeed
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

        public int MaxSendSpeed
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
        /// Picks the smallest power-of-two multiple of minSize that is at least a quarter of the
        /// rate, capped at maxSize. Example: 102400 bytes/s gives a quarter of 25600, and doubling
        /// 512 stops at 32768.
        /// </summary>
        private int GetBlockSize(long bytesPerSecond, int minSize, int maxSize)
        {
            if (bytesPerSecond > 2147483647L)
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

        private void SetSpeed(int value, Direction direction)
        {
            if (value < 0)
            {
                // Negative values throw the exception built by cxpeb.lpyeq.
                throw cxpeb.lpyeq("value", value, "Argument is out of range of valid values.");
            }
            if (value == 0 || value == int.MaxValue)
            {
                if (direction == Direction.Receive)
                {
                    maxReceiveSpeed = 0;
                    nextReceiveTime = 0L;
                    receiveInterval = 0L;
                    receiveBlockSize = 65536;
                    return;
                }
                maxSendSpeed = 0;
                nextSendTime = 0L;
                sendInterval = 0L;
                sendBlockSize = 65536;
                return;
            }
            if (direction == Direction.Receive)
            {
                maxReceiveSpeed = value;
                // Example: value 100 gives 102400 bytes/s and a block size of 32768. The interval
                // then works out to 320 ms in scaled units, one full block every 320 ms.
                long bytesPerSecond = (long)value * 1024L;
                receiveBlockSize = GetBlockSize(bytesPerSecond, 512, 65536);
                receiveInterval = 1000 * receiveBlockSize * 4294967295L / bytesPerSecond;
                // The schedule starts at the current time, so the first block is not delayed.
                nextReceiveTime = (long)Environment.TickCount * 4294967295L;
                return;
            }
            maxSendSpeed = value;
            long sendBytesPerSecond = (long)value * 1024L;
            sendBlockSize = GetBlockSize(sendBytesPerSecond, 512, 65536);
            sendInterval = 1000 * sendBlockSize * 4294967295L / sendBytesPerSecond;
            nextSendTime = (long)Environment.TickCount * 4294967295L;
        }

        /// <summary>
        /// Returns 0 without waiting when unthrottled; otherwise returns the scaled time at which
        /// the wait ended, which callers pass to UpdateSchedule as the block's start.
        /// </summary>
        private long WaitForSlot(Direction direction)
        {
            long scheduled = (direction == Direction.Receive) ? nextReceiveTime : nextSendTime;
            if (scheduled == 0)
            {
                return 0L;
            }
            long now;
            while (true)
            {
                now = (long)Environment.TickCount * 4294967295L;
                long remaining = scheduled - now;
                if (remaining <= 0)
                {
                    break;
                }
                // Sleeps one millisecond less than the remaining whole milliseconds, at least 0,
                // and then rechecks, so the loop ends close to the slot time.
                Thread.Sleep(Math.Max((int)(remaining / 4294967295L) - 1, 0));
            }
            return now;
        }

        private void UpdateSchedule(Direction direction, long startTime, int transferred, int blockSize)
        {
            long scheduled = (direction == Direction.Receive) ? nextReceiveTime : nextSendTime;
            long interval = (direction == Direction.Receive) ? receiveInterval : sendInterval;
            if (interval == 0)
            {
                return;
            }
            // A partial block only uses up its share of the interval: receiving 16384 bytes with a
            // 32768-byte block and a 320 ms interval advances the schedule by 160 ms.
            interval = interval * transferred / blockSize;
            scheduled += interval;
            // If the block started more than 500 ms after its slot, the schedule is rebased on
            // startTime, so idle time is not repaid as a burst of unthrottled blocks.
            if ((startTime - scheduled) / 4294967295L > 500L)
            {
                scheduled = startTime + interval;
            }
            if (direction == Direction.Receive)
            {
                nextReceiveTime = scheduled;
            }
            else
            {
                nextSendTime = scheduled;
            }
        }

        public ThrottledChannel(SshChannel channel)
        {
            this.channel = channel;
        }

        /// <summary>
        /// A throttled read may span several blocks but stops once channel.Available is 0, so it
        /// returns what has arrived instead of blocking for the full count.
        /// </summary>
        public int Receive(byte[] buffer, int offset, int count)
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
                int received = channel.Receive(buffer, offset, chunk);
                offset += received;
                count -= received;
                total += received;
                if (received == 0)
                {
                    endOfStream = true;
                    break;
                }
                UpdateSchedule(Direction.Receive, startTime, received, receiveBlockSize);
                if (channel.Available == 0)
                {
                    break;
                }
            }
            return total;
        }

        /// <summary>
        /// A throttled send loops until all count bytes have gone out, each block waiting for its
        /// slot; the unthrottled path returns channel.Send's result directly.
        /// </summary>
        public int Send(byte[] buffer, int offset, int count)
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
                int chunk = Math.Min(count, sendBlockSize);
                chunk = channel.Send(buffer, offset, chunk);
                total += chunk;
                offset += chunk;
                count -= chunk;
                UpdateSchedule(Direction.Send, startTime, chunk, sendBlockSize);
            }
            return total;
        }
	}
}
