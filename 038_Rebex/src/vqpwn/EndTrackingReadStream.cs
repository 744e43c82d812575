/*
 * Wraps a stream for forward-only reading, counting bytes consumed and recording the position
 * where mtmyw first reported end of data. After that, reads report end without touching mtmyw
 * again. Seek only accepts absolute positions at or beyond that end.
 */
using System;
using System.IO;
namespace vqpwn
{
    internal class EndTrackingReadStream : skppf {
        long position;
        /// <summary>
        /// Null until a read reports end of data, then holds the byte count consumed at that
        /// moment.
        /// </summary>
        long? endPosition;
        public EndTrackingReadStream(Stream innerStream, bool ownInnerStream) : base(innerStream, ownInnerStream) {
        }
        public override bool CanRead { get { return mtmyw.CanRead; } }
        public override bool CanSeek { get { return false; } }
        public override bool CanWrite { get { return false; } }
        public override long Length { get { throw new NotSupportedException(); } }
        public override long Position { get { return (position); } set { throw new NotSupportedException(); } }
        public override int ReadByte() {
            eripz();
            if (endPosition.HasValue)
                return -1;
            int retval = mtmyw.ReadByte();
            if (retval >= 0)
                position++;
            else
                endPosition = position;
            return retval;
        }

        public override long Seek(long offset, SeekOrigin origin) {
            eripz();
            // Seeking works only once the end is known. With the end at 100, Seek(120, Begin) sets
            // Position to 120, while Seek(50, Begin) throws.
            if (origin != SeekOrigin.Begin || !endPosition.HasValue || offset < endPosition.Value)
                throw new NotSupportedException();
            position = offset;
            return offset;
        }
        public override int Read(byte[] buffer, int offset, int count) {
            eripz();
            if (endPosition.HasValue)
                return 0;
            int retval = mtmyw.Read(buffer, offset, count);
            // A zero or negative result marks the end, so later reads return 0 without calling
            // mtmyw.
            if (retval <= 0) endPosition = position;
            else
                position += retval;
            return retval;
        }
    }
}
