namespace Rebex.Net
{
    using System;
    using System.Threading;
    using Rebex;

    /// <summary>
    /// Provides means to limit reading and sending speed for SSH channel.
    /// </summary>
	internal class BandwidthChannel
    {
		private enum Direction
		{
			Read,
			Write
		}

		private readonly SshChannel _inner;

        private int _maximumReadSpeed;
		private int _maximumWriteSpeed;

		private long _milisecondsPerReadBlock;
		private long _milisecondsPerWriteBlock;

		// next scheduled block time in mis * 2^32 (4.2 mil.sec per increment)
		private long _nextReadBlockTime;
		private long _nextWriteBlockTime;

		private int _maxReadBlockSize;
		private int _maxWriteBlockSize;

        private bool _readEof;

        /// <summary>
        /// Upper limit of one block, used as-is when no speed limit is set.
        /// </summary>
        private const int MaxReadBlockSize = 65536;
        private const int MaxWriteBlockSize = 65536;
        private const int MinBlockSize = 512; // 512B
        /// <summary>
        /// Scale factor for fixed-point times: one millisecond equals TimeFactor units.
        /// </summary>
        private const long TimeFactor = 4294967295L;

        /// <summary>
        /// Gets underlying SSH channel.
        /// </summary>
        public SshChannel Inner
		{
			get { return _inner; }
		}

        /// <summary>
        /// Gets or sets the maximum reading speed.
        /// </summary>
		public int MaximumReadKilobytesPerSecond
        {
            get { return _maximumReadSpeed; }
            set { SetSpeed(value, Direction.Read); }
        }

        /// <summary>
        /// Gets or sets the maximum writing speed.
        /// </summary>
        public int MaximumWriteKilobytesPerSecond
        {
            get { return _maximumWriteSpeed; }
            set { SetSpeed(value, Direction.Write); }
        }

		/// <summary>
		/// Picks a power-of-two block size from min up to a quarter of the byte rate, capped at
		/// max; for 100 KB/s (102400 B/s) a quarter is 25600, giving 32768.
		/// </summary>
		private int GetNiceBlockSize(long value, int min, int max)
		{
			if (value > Int32.MaxValue)
				return max;

			// A quarter of a second's worth of data per block spreads the transfer over about four
			// blocks per second.
			value /= 4; // for horse ;-)

			for (int r = min; r < max; r *= 2)
			{
				if (r >= value)
					return r;
			}

			return max;
		}

		private void SetSpeed(int value, Direction direction)
		{
			if (value < 0)
			{
				throw Messages.CreateArgumentOutOfRangeException(nameof(value), value, "Argument is out of range of valid values.");
			}
			else if (value == 0 || value == Int32.MaxValue)
			{
				// No limit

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
				long speed;

				switch (direction)
				{
					case Direction.Read:
						_maximumReadSpeed = value;

						// The kilobyte value times 1024 is computed in int before widening, so
						// very large limits overflow before reaching speed.
						speed = value * 1024;
						_maxReadBlockSize = GetNiceBlockSize(speed, MinBlockSize, MaxReadBlockSize);
						// Fixed-point duration of one full block; 32768 bytes at 102400 B/s gives
						// 320 ms, stored as 320 * TimeFactor.
						_milisecondsPerReadBlock = (1000 * _maxReadBlockSize * TimeFactor) / speed;
						// Starts the schedule at the current tick so the first block is allowed
						// right away.
						_nextReadBlockTime = Environment.TickCount * TimeFactor;
						break;

					case Direction.Write:
						_maximumWriteSpeed = value;

						speed = value * 1024;
						_maxWriteBlockSize = GetNiceBlockSize(speed, MinBlockSize, MaxWriteBlockSize);
						_milisecondsPerWriteBlock = (1000 * _maxWriteBlockSize * TimeFactor) / speed;
						_nextWriteBlockTime = Environment.TickCount * TimeFactor;
						break;
				}
			}
		}

		/// <summary>
		/// Blocks until the next block of the given direction may go, then returns the current time
		/// in fixed-point units; 0 means no limit.
		/// </summary>
		private long Wait(Direction direction)
		{
			long nextTime;

			switch (direction)
			{
				case Direction.Read:
					nextTime = _nextReadBlockTime;
					break;

				case Direction.Write:
					nextTime = _nextWriteBlockTime;
					break;

				default:
					return 0;
			}

			if (nextTime == 0)
				return 0; // identify unlimited speed

			for (; ; )
			{
				// What about the number of mils. stored in 'now'? How does it become
				// to overflow (once in approx. 49.7 days) ? Simply said: Don't care in
				// assumption that all operations will last 50 days. The overflow will
				// cause negative value, therefore will be computed as with infinite speed.

				long now = Environment.TickCount * TimeFactor;
				long ticks = nextTime - now;
				if (ticks <= 0)
					return now; // [ticks] == 0 is sufficient, checking negative just for completeness

				// Sleeps one millisecond less than the remaining time so the loop wakes early and
				// re-checks instead of oversleeping.
				int msToWait = Math.Max((int)(ticks / TimeFactor) - 1, 0);
				Thread.Sleep(msToWait); // NOTE: Thread.Sleep(0) can lead to 100% usage
			}
		}

		/// <summary>
		/// Moves the next allowed time forward by the share of a block actually transferred,
		/// mul/div of a full block duration.
		/// </summary>
		private void Schedule(Direction direction, long time, int mul, int div)
		{
			long nextTime;
			long ms;

			switch (direction)
			{
				case Direction.Read:
					nextTime = _nextReadBlockTime;
					ms = _milisecondsPerReadBlock;
					break;

				case Direction.Write:
					nextTime = _nextWriteBlockTime;
					ms = _milisecondsPerWriteBlock;
					break;

				default:
					return;
			}

			if (ms == 0)
				return; // identify unlimited speed

			// A partial block costs proportionally less; 16384 of 32768 bytes adds half of the
			// block duration.
			ms = (ms * mul) / div;
			nextTime = nextTime + ms;

			// Avoid adding 'saving time' on slow channels.
			// nextTime is the latest (the latest + time - nextTime) is the newest.
			// Therefore, (time - nextTime)/TimeFactor is milliseconds behind.
			long behindInMilliseconds = (time - nextTime) / TimeFactor;
			// If the channel fell more than half a second behind, the schedule restarts from now
			// instead of letting a burst catch up on the lost time.
			if (behindInMilliseconds > 500)
			{
				// (we want to be over 0.5 seconds behind to avoid false behind case)
				nextTime = time + ms;
			}

			switch (direction)
			{
				case Direction.Read:
					_nextReadBlockTime = nextTime;
					break;

				case Direction.Write:
					_nextWriteBlockTime = nextTime;
					break;
			}
		}

        /// <summary>
        /// Creates instance.
        /// </summary>
        /// <param name="inner">Underlying SSH channel.</param>
		public BandwidthChannel(SshChannel inner)
        {
            _inner = inner;
        }

        /// <summary>
        /// Receive data from the channel.
        /// </summary>
        /// <returns>Returns data received from channel.</returns>
        public int Receive(byte[] buffer, int offset, int count)
        {
            // Once the inner channel has returned 0, every later call returns 0 without touching
            // the channel again.
            if (_readEof || count == 0)
                return 0;

            if (_maximumReadSpeed == 0)
            {
                int received = _inner.Receive(buffer, offset, count);
                if (received == 0)
                    _readEof = true;
                return received;
            }

            int totalReceived = 0;

            while (count > 0)
            {
                // wait util we can receive...
                long time = Wait(Direction.Read);

                int countToReceive = Math.Min(count, _maxReadBlockSize);

                int received = _inner.Receive(buffer, offset, countToReceive);

                offset += received;
                count -= received;
                totalReceived += received;

                if (received == 0)
                {
                    _readEof = true;
                    break;
                }

                // schedule if we have read anything...
                Schedule(Direction.Read, time, received, _maxReadBlockSize);

                // break if there was not enough data available...
                if (_inner.Available == 0)
                    break;
            }

            return totalReceived;
        }

        /// <summary>
        /// Send data to the channel.
        /// </summary>
        public int Send(byte[] buffer, int offset, int count)
        {
            if (count == 0)
                return 0;

            if (_maximumWriteSpeed == 0)
                return _inner.Send(buffer, offset, count);

            int totalSent = 0;

            // Unlike Receive, this keeps going until all bytes are sent, waiting between blocks.
            while (count > 0)
            {
                // wait util we can send...
                long time = Wait(Direction.Write);

                int countToSend = Math.Min(count, _maxWriteBlockSize);
                countToSend = _inner.Send(buffer, offset, countToSend);

                totalSent += countToSend;
                offset += countToSend;
                count -= countToSend;

                // schedule for next send...
                Schedule(Direction.Write, time, countToSend, _maxWriteBlockSize);
            }

            return totalSent;
        }
    }
}
