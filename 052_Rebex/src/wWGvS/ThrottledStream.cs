/*
 * Wraps another stream and caps read and write rates separately, while position, length, seek and
 * flush go straight to the inner stream. Setting a speed chooses a block size and a time per
 * block. Read and Write then split requests into blocks and wait in WaitForNextBlock for each
 * slot. UpdateNextBlockTime then pushes the schedule forward by the share of block time the moved
 * bytes used. Times are Environment.TickCount milliseconds multiplied by 4294967295, so per-block
 * durations keep a fraction. A speed of zero, the default, means no throttling.
 */
using System;
using System.IO;
using System.Threading;

namespace wWGvS
{
    internal class ThrottledStream : Stream, IDisposable
    {
        private enum Direction
        {
            Read,
            Write
        }

        private const int MaxReadBlockSize = 64 * 1024;
        private const int MaxWriteBlockSize = 64 * 1024;
        private const int MinBlockSize = 512;

        private readonly Stream _inner;
        private int _maximumReadSpeed;
        private int _maximumWriteSpeed;
        private long _milisecondsPerReadBlock;
        private long _milisecondsPerWriteBlock;
        private long _nextReadBlockTime;
        private long _nextWriteBlockTime;
        private int _maxReadBlockSize;
        private int _maxWriteBlockSize;
        /// <summary>
        /// Set once the inner stream returns zero bytes; after that, reads return zero without
        /// calling it again.
        /// </summary>
        private bool _readEof;

        public int MaximumReadSpeed
        {
            get { return _maximumReadSpeed; }
            set { SetSpeed(value, Direction.Read); }
        }

        public int MaximumWriteSpeed
        {
            get { return _maximumWriteSpeed; }
            set { SetSpeed(value, Direction.Write); }
        }

        /// <summary>
        /// Doubles from minSize until the value reaches a quarter of bytesPerSecond, capped at
        /// maxSize, so unless capped one block lasts at least about a quarter second. Example: 100
        /// KB/s is 102400 bytes, a quarter is 25600, and doubling from 512 stops at 32768.
        /// </summary>
        private int GetBlockSize(long bytesPerSecond, int minSize, int maxSize)
        {
            if (bytesPerSecond > Int32.MaxValue)
            {
                return maxSize;
            }
            bytesPerSecond /= 4;
            for (var i = minSize; i < maxSize; i *= 2)
            {
                if (i >= bytesPerSecond)
                {
                    return i;
                }
            }
            return maxSize;
        }

        /// <summary>
        /// Negative values throw. Any other value recomputes the block size and time per block and
        /// restarts the schedule from the current tick count, which drops any accumulated delay.
        /// </summary>
        private void SetSpeed(int kilobytesPerSecond, Direction direction)
        {
            if (kilobytesPerSecond < 0)
            {
                throw CFNjYx.CqgYAsZ("value", kilobytesPerSecond, "Argument is out of range of valid values.");
            }

            // Zero and Int32.MaxValue both mean unlimited: zeroing the speed and next block time
            // makes Read, Write and WaitForNextBlock skip throttling.
            if ((kilobytesPerSecond == 0) || (kilobytesPerSecond == Int32.MaxValue))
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
                return;
            }

            long speed;
            switch (direction)
            {
                case Direction.Read:
                    _maximumReadSpeed = kilobytesPerSecond;
                    speed = kilobytesPerSecond*1024;
                    _maxReadBlockSize = GetBlockSize(speed, MinBlockSize, MaxReadBlockSize);
                    // Gives the scaled milliseconds per full block: at 100 KB/s with 32768-byte
                    // blocks, 1000*32768/102400 = 320 ms.
                    _milisecondsPerReadBlock = 1000L*_maxReadBlockSize*4294967295L/speed;
                    _nextReadBlockTime = Environment.TickCount*4294967295L;
                    break;
                case Direction.Write:
                    _maximumWriteSpeed = kilobytesPerSecond;
                    speed = kilobytesPerSecond*1024;
                    _maxWriteBlockSize = GetBlockSize(speed, MinBlockSize, MaxWriteBlockSize);
                    _milisecondsPerWriteBlock = 1000L*_maxWriteBlockSize*4294967295L/speed;
                    _nextWriteBlockTime = Environment.TickCount*4294967295L;
                    break;
            }
        }

        /// <summary>
        /// Blocks until the scheduled slot and returns the scaled time at which it proceeded, or
        /// zero when the direction is unthrottled.
        /// </summary>
        private long WaitForNextBlock(Direction direction)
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
            {
                return 0;
            }
            while (true)
            {
                var timestamp = Environment.TickCount*4294967295L;
                var sleepTime = nextBlockTime - timestamp;
                if (sleepTime <= 0)
                {
                    return timestamp;
                }
                // Sleeps one millisecond less than the whole milliseconds left, never below zero,
                // then re-checks. Waits under two milliseconds therefore become Sleep(0) loops.
                var sleepMilisecs = Math.Max((Int32) (sleepTime/4294967295L) - 1, 0);
                Thread.Sleep(sleepMilisecs);
            }
        }

        /// <summary>
        /// Does nothing when the direction is unthrottled. Otherwise it stores the advanced
        /// schedule for that direction.
        /// </summary>
        private void UpdateNextBlockTime(Direction direction, long start, int bytes, int blockSize)
        {
            long nextBlockTime;
            long sleepTime;

            switch (direction)
            {
                case Direction.Read:
                    nextBlockTime = _nextReadBlockTime;
                    sleepTime = _milisecondsPerReadBlock;
                    break;
                case Direction.Write:
                    nextBlockTime = _nextWriteBlockTime;
                    sleepTime = _milisecondsPerWriteBlock;
                    break;
                default:
                    return;
            }

            if (sleepTime == 0)
            {
                return;
            }

            // Partial blocks are charged proportionally: 8192 bytes of a 32768-byte block at 320
            // ms per block adds 80 ms.
            sleepTime = sleepTime*bytes/blockSize;

            nextBlockTime += sleepTime;

            // If the schedule trails this block's start by over 500 ms, as after an idle pause, it
            // restarts from start so the lost time is not spent as an unthrottled burst. Smaller
            // lags are kept, so later blocks catch up.
            var timeError = (start - nextBlockTime)/4294967295L;
            if (timeError > 500)
            {
                nextBlockTime = start + sleepTime;
            }

            switch (direction)
            {
                case Direction.Read:
                    _nextReadBlockTime = nextBlockTime;
                    break;
                case Direction.Write:
                    _nextWriteBlockTime = nextBlockTime;
                    break;
            }
        }

        public ThrottledStream(Stream inner)
        {
            _inner = inner;
        }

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
            return _inner.Seek(offset, origin);
        }

        public override void SetLength(long value)
        {
            _inner.SetLength(value);
        }

        public override void Flush()
        {
            _inner.Flush();
        }

        /// <summary>
        /// When throttled, a call fills the request over several inner reads until count bytes
        /// arrive or the stream ends. The result is short only at end of stream.
        /// </summary>
        public override int Read(byte[] buffer, int offset, int count)
        {
            if (_readEof || count == 0)
            {
                return 0;
            }

            if (_maximumReadSpeed == 0)
            {
                var result = _inner.Read(buffer, offset, count);
                if (result == 0)
                {
                    _readEof = true;
                }
                return result;
            }

            int totalBytes = 0;
            while (count > 0)
            {
                var start = WaitForNextBlock(Direction.Read);
                var blockSize = Math.Min(count, _maxReadBlockSize);
                var bytes = _inner.Read(buffer, offset, blockSize);
                offset += bytes;
                count -= bytes;
                totalBytes += bytes;
                if (bytes == 0)
                {
                    _readEof = true;
                    break;
                }
                // The schedule is charged for the bytes actually returned, not the block size
                // requested.
                UpdateNextBlockTime(Direction.Read, start, bytes, _maxReadBlockSize);
            }

            return totalBytes;
        }

        /// <summary>
        /// When throttled, the buffer goes out in blocks of at most the write block size, each
        /// waiting for its slot.
        /// </summary>
        public override void Write(byte[] buffer, int offset, int count)
        {
            if (count == 0)
            {
                return;
            }
            if (_maximumWriteSpeed == 0)
            {
                _inner.Write(buffer, offset, count);
                return;
            }

            while (count > 0)
            {
                var start = WaitForNextBlock(Direction.Write);
                var blockSize = Math.Min(count, _maxWriteBlockSize);
                _inner.Write(buffer, offset, blockSize);
                offset += blockSize;
                count -= blockSize;
                UpdateNextBlockTime(Direction.Write, start, blockSize, _maxWriteBlockSize);
            }
        }

        /// <summary>
        /// Closes the inner stream too, so the wrapper owns its lifetime.
        /// </summary>
        public override void Close()
        {
            base.Close();
            _inner.Close();
        }
    }
}
