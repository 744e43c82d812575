/*
 * Exposes a read window of fixed length that starts at a given offset of an inner stream. Position
 * is reported relative to the window start, and reads are clipped so they never pass the window
 * end.
 */
namespace Rebex.IO.Compression
{
	#region Imports

	using System.IO;

	#endregion

	internal class SubStream : BaseStream
	{
		#region Fields

		private long m_start;
		private long m_length;

		#endregion

		#region Constructor

        /// <summary>
        /// Starts the window at the inner stream's current position.
        /// </summary>
        public SubStream(Stream inner, long length, bool leaveOpen)
			: this(inner, inner.Position, length, leaveOpen)
		{
        }
        public SubStream(Stream inner, long position, long length, bool leaveOpen)
			: base(inner, leaveOpen)
		{
			Set(position, length);
		}

		#endregion

		#region Properties

		public override long Position
		{
			get
			{
				return _inner.Position - m_start;
			}
		}

        public override long Length
		{
            get
            {
                return m_length;
            }
		}

		#endregion

		#region Methods

        /// <summary>
        /// Moves the window without seeking the inner stream.
        /// </summary>
        public void Set(long start, long length)
		{
			m_start = start;
			m_length = length;
		}

        /// <summary>
        /// Bytes left before the window end, or 0 when the inner position lies before the start or
        /// at or past the end. E.g. with start 1000, length 50 and inner position 1040, Position is
        /// 40 and FreeSpace is 10.
        /// </summary>
        public override long FreeSpace
        {
            get
            {
                long pos = Position;
                if ((pos < 0) || (pos >= m_length))
                {
                    return 0L;
                }
                return m_length - pos;
            }
        }

		public override int Read(byte[] buffer, int offset, int count)
		{
            long freeSpace = FreeSpace;
            // In that example a 4096-byte request is cut to 10. The int cast can't overflow
            // because freeSpace is below count here.
            if (count > freeSpace)
                count = (int)freeSpace;
            if (count == 0)
                return 0;

            return base.Read(buffer, offset, count);
		}

		#endregion
	}
}
