using System.IO;

namespace Rebex.IO.Compression
{
    /// <summary>
    /// Counts bytes passed through.
    /// </summary>
    internal class ByteCountingStream : LittleEndianStream
    {
		private long _readTotal;
		private int _lastReadCount;

        public long ReadTotal
        {
            get { return _readTotal; }
        }

		public int LastReadCount
		{
			get { return _lastReadCount; }
		}

		// exposing the inner stream for specific checks (eg. checking decompression stream flush requirements)
		public Stream Inner
		{
			get { return base.Inner; }
		}
        
		public ByteCountingStream(Stream inner, bool leaveOpen)
			: base(inner, leaveOpen)
		{
        }

        public override int Read(byte[] buffer, int offset, int count)
        {
            int ret = base.Read(buffer, offset, count);
            // LastReadCount keeps the last non-zero read, so the decompression stream can locate
            // unused bytes in the final block.
            if (ret > 0)
            {
            	_lastReadCount = ret;
                _readTotal += ret;
            }
            return ret;
        }
    }
}
