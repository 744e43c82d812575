/*
 * Wraps an SSH channel and limits its read and write speeds separately by pacing transfers in
 * blocks. Setting a speed picks a block size and a time per block. Before each block the caller
 * waits until the scheduled time; after it, the schedule moves forward in proportion to the bytes
 * actually moved. Times are TickCount milliseconds multiplied by 0xFFFFFFFF, so fractional block
 * times add up without rounding. A speed of 0 or int.MaxValue turns limiting off and passes calls
 * straight to the channel.
 */
using System;
using System.Threading;
using Rebex.Net;

namespace wWGvS {

    // Speed-limited SSH channel wrapper
    class ThrottledChannel {

        private enum Direction {
            Read,
            Write
        }

        const int MaxReadBlockSize = 65536;   // protocol limit
        const int MaxWriteBlockSize = 65536;  // protocol limit
        const int MinBlockSize = 512;

        private readonly SshChannel _inner;

        // speed
        private int _maximumReadSpeed;
        private int _maximumWriteSpeed;
        /// <summary>
        /// The scaled time one full block takes at the set speed. 0 means unlimited.
        /// </summary>
        private long _milisecondsPerReadBlock;
        private long _milisecondsPerWriteBlock;
        /// <summary>
        /// The scaled time at which the next block may start. 0 means there is no schedule, and
        /// WaitForNextBlock returns at once.
        /// </summary>
        private long _nextReadBlockTime;
        private long _nextWriteBlockTime;
        private int _maxReadBlockSize;
        private int _maxWriteBlockSize;

        /// <summary>
        /// Set once Receive returns 0. Later reads then return 0 without calling the channel.
        /// </summary>
        private bool _readEof;

        // SSH channel
        public SshChannel Channel {
            get { return _inner; }
        }

        // Maximum read speed in kbps
        public int MaxReadSpeed {
            get { return _maximumReadSpeed; }
            set { SetSpeed(value, Direction.Read); }
        }

        // Maximum write speed in kbps
        public int MaxWriteSpeed {
            get { return _maximumWriteSpeed; }
            set { SetSpeed(value, Direction.Write); }
        }

        /// <summary>
        /// Returns the first value, doubling from minimalSize, that covers a quarter second of
        /// traffic, capped at maxBlockSize. Example: 100 kbps is 102400 bytes/s, a quarter of that
        /// is 25600, and doubling from 512 stops at 32768.
        /// </summary>
        private int GetBlockSize(long fullSpeed, int minimalSize, int maxBlockSize) {

            if (fullSpeed > int.MaxValue)
                return maxBlockSize;

            // a quarter of the full speed
            fullSpeed /= 4;
            for (int i = minimalSize; i < maxBlockSize; i *= 2) {
                if (i >= fullSpeed)
                    return i;
            }
            return maxBlockSize;
        }

        private void SetSpeed(int value, Direction direction) {
            // Negative speeds are rejected. Both 0 and int.MaxValue mean no limit.
            if (value < 0)
                throw Rebex.ExceptionUtils.CreateArgumentOutOfRangeException("value", value, "Argument is out of range of valid values.");
            if (value == 0 || value == int.MaxValue) {
                switch (direction) {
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
            } else {
                switch (direction) {
                    case Direction.Read:
                        _maximumReadSpeed = value;
                        // The speed unit is 1024 bytes per second. The long cast keeps large
                        // speeds from overflowing int.
                        long bytesPerSecond = (long)value * 1024L;
                        _maxReadBlockSize = GetBlockSize(bytesPerSecond, MinBlockSize, MaxReadBlockSize);
                        // At 100 kbps the block is 32768 bytes, so 1000*32768/102400 = 320 ms per
                        // block, stored scaled. The schedule starts at the current time, so the
                        // first block does not wait.
                        _milisecondsPerReadBlock = 1000 * _maxReadBlockSize * 0xFFFFFFFFL / bytesPerSecond;
                        _nextReadBlockTime = Environment.TickCount * 0xFFFFFFFFL;
                        break;
                    case Direction.Write:
                        _maximumWriteSpeed = value;
                        bytesPerSecond = (long)value * 1024L;
                        _maxWriteBlockSize = GetBlockSize(bytesPerSecond, MinBlockSize, MaxWriteBlockSize);
                        _milisecondsPerWriteBlock = 1000 * _maxWriteBlockSize * 0xFFFFFFFFL / bytesPerSecond;
                        _nextWriteBlockTime = Environment.TickCount * 0xFFFFFFFFL;
                        break;
                }
            }
        }

        /// <summary>
        /// Blocks until the scheduled time for the direction and returns the scaled current time.
        /// UpdateNextBlockTime then uses that value as the block's start.
        /// </summary>
        private long WaitForNextBlock(Direction direction) {
            long nextBlockTime;
            switch (direction) {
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

            // wait until given time
            while (true) {
                long now = Environment.TickCount * 0xFFFFFFFFL;
                long value = nextBlockTime - now;
                if (value <= 0)
                    return now;
                // The schedule is never ahead by more than one block time unless the tick counter
                // wrapped; in that case the schedule restarts from the current time.
                if (value > (direction == Direction.Read ? _milisecondsPerReadBlock : _milisecondsPerWriteBlock)) {
                    if (direction == Direction.Read)
                        _nextReadBlockTime = now;
                    else
                        _nextWriteBlockTime = now;
                    return now;
                }
                // Sleeps one millisecond less than the whole milliseconds left (at least 0), then
                // loops to check again, so the wait ends close to the scheduled time.
                Thread.Sleep(Math.Max((int)(value / 0xFFFFFFFFL) - 1, 0));
            }
        }


        // Times are milliseconds scaled by 0xFFFFFFFF, so partial blocks
        // can be added to the next block time without losing precision.

        // When the transfer is more than half a second late, the next block time is reset.

        private void UpdateNextBlockTime(Direction direction, long beganWait, int count, int blockSize) {
            long nextBlockTime;
            long milisecondsPerBlock;
            switch (direction) {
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

            // An unlimited direction has no schedule to advance.
            if (milisecondsPerBlock == 0)
                return;

            // update timeout for next write
            milisecondsPerBlock = milisecondsPerBlock * count / blockSize;
            nextBlockTime += milisecondsPerBlock;

            // when time is late (more than half a second) set the new next block time
            long lateTime = (beganWait - nextBlockTime) / 0xFFFFFFFFL;
            if (lateTime > 500)
                nextBlockTime = beganWait + milisecondsPerBlock;

            switch (direction) {
                case Direction.Read:
                    _nextReadBlockTime = nextBlockTime;
                    break;
                case Direction.Write:
                    _nextWriteBlockTime = nextBlockTime;
                    break;
            }
        }

        // Initializes a new instance wrapping the given channel.
        public ThrottledChannel(SshChannel inner) {
            _inner = inner;
        }

        // Reads data
        public int Read(byte[] buffer, int offset, int count) {
            if (_readEof || count == 0)
                return 0;

            // no speed limit
            if (_maximumReadSpeed == 0) {
                // Unlimited mode makes a single Receive with no splitting into blocks.
                int c = _inner.Receive(buffer, offset, count);
                if (c == 0)
                    _readEof = true;
                return c;
            }

            int result = 0;
            // Loops block by block until count is filled, the channel reaches end of data, or the
            // channel has nothing more available, so a read that already has data does not block
            // waiting for more.
            while (count > 0) {
                long now = WaitForNextBlock(Direction.Read);

                // read
                int maxCount = Math.Min(count, _maxReadBlockSize);
                // Asks for at most one block per Receive. Receive may return fewer bytes, and the
                // schedule advances only by what arrived.
                int read = _inner.Receive(buffer, offset, maxCount);

                // move to next data
                offset += read;
                count -= read;
                result += read;

                // Zero bytes means end of data. Bytes read in earlier rounds are still returned.
                if (read == 0) {
                    _readEof = true;
                    break;
                }

                // update timeout
                UpdateNextBlockTime(Direction.Read, now, read, _maxReadBlockSize);

                // do not wait if no data are ready
                if (_inner.Available == 0)
                    break;
            }
            return result;
        }

        // Writes data
        public int Write(byte[] buffer, int offset, int count) {

            if (count == 0)
                return 0;

            // Unlimited mode passes the whole buffer to a single Send.
            if (_maximumWriteSpeed == 0)
                return _inner.Send(buffer, offset, count);

            int result = 0;
            // Unlike Read, keeps sending paced blocks until all of count has been sent.
            while (count > 0) {
                long now = WaitForNextBlock(Direction.Write);

                // write
                int maxCount = Math.Min(count, _maxWriteBlockSize);
                int wrote = _inner.Send(buffer, offset, maxCount);

                // move to next data
                result += wrote;
                offset += wrote;
                count -= wrote;

                // update timeout
                UpdateNextBlockTime(Direction.Write, now, wrote, _maxWriteBlockSize);
            }
            return result;
        }




        public void Close() {
            _inner.Close();
        }
    }
}
