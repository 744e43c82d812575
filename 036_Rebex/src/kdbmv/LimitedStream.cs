/*
 * Exposes a window of a fixed length over an inner stream. The window starts where the inner
 * stream stood at construction if it can seek, and at zero otherwise. Position, Length and Seek
 * results are all relative to that start, and reads are shortened so they never pass the limit.
 */
using System;
using System.IO;
using Rebex.IO;
using Rebex;

namespace kdbmv
{
    internal class LimitedStream : ebaww
    {
        long startOffset;
        long currentPosition;
        long limit;

        public LimitedStream(Stream inner, long length, bool leaveOpen)
            : base(inner, leaveOpen)
        {
            if (inner.CanSeek)
                startOffset = inner.Position;
            limit = length;
        }

        public override long Position
        {
            get { return currentPosition; }
            // The setter moves the inner stream to the absolute offset startOffset + value. For
            // example, startOffset 1000 and value 20 put the inner stream at 1020.
            set { base.Position = startOffset + value; currentPosition = value; }
        }

        public override long Length
        {
            get { return limit; }
        }

        private long Remaining
        {
            get
            {
                // A position before the start, or at or past the limit, leaves nothing to read, so
                // Read returns 0.
                if (currentPosition < 0 || currentPosition >= limit)
                    return 0;
                return limit - currentPosition;
            }
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            long length = Remaining;
            // For example, with limit 100, position 90 and count 50, the read is cut to 10 bytes.
            // The cast is safe because length is then smaller than an int count.
            if (count > length)
                count = (int)length;

            if (count == 0)
                return 0;

            int read = base.Read(buffer, offset, count);
            // Only the bytes actually returned advance the position, because the inner read may
            // return fewer than were asked for.
            currentPosition += read;
            return read;
        }

        public override long Seek(long offset, SeekOrigin origin)
        {
            // Begin and End offsets become absolute Begin offsets, while Current offsets pass
            // through unchanged. For example, with startOffset 1000 and limit 100, End with offset
            // -10 seeks the inner stream to 1090, and the method returns 90.
            if (origin != SeekOrigin.Current)
            {
                if (origin == SeekOrigin.End)
                    offset = startOffset + limit + offset;
                else
                    offset = startOffset + offset;
                origin = SeekOrigin.Begin;
            }

            long newPosition = base.Seek(offset, origin);
            // The base result is absolute, while the window position is stored as relative. The
            // return value is relative as well.
            currentPosition = newPosition - startOffset;
            return currentPosition;
        }

        public override void SetLength(long value)
        {
            throw new NotSupportedException();
        }
    }
}
