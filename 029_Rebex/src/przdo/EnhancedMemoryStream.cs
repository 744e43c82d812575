using System;
using System.IO;

namespace przdo
{
    internal class EnhancedMemoryStream : MemoryStream
    {
		public byte this[int n]
		{
			get
			{
				// Reads straight from the underlying buffer, so an index past Length but inside
				// capacity returns leftover bytes and does not throw.
				return GetBuffer()[n];
			}
		}

        public EnhancedMemoryStream()
		{
		}

        public EnhancedMemoryStream(int capacity)
			: base(capacity)
		{
		}

        /// <summary>
        /// Drops the first count bytes and moves the rest to the front. count equal to Length empties
        /// the stream; negative or larger values throw.
        /// </summary>
        public void RemoveFirst(int count)
		{
			if (count < 0)
			{
				throw new ArgumentException();
			}
			if (count > base.Length)
			{
				throw new ArgumentException();
			}
			int remaining = (int)base.Length - count;
			if (remaining != 0)
			{
				byte[] buffer = GetBuffer();
				Array.Copy(buffer, count, buffer, 0, remaining);
				SetLength(remaining);
			}
			else
			{
				SetLength(0L);
			}
		}

        /// <summary>
        /// Copies count bytes starting at offset from the stream's buffer. Only the upper bound is
        /// checked against Length; negative arguments fail inside Array.Copy.
        /// </summary>
        public byte[] GetBytes(int offset, int count)
		{
			if (offset + count > base.Length)
			{
				throw new ArgumentException();
			}
			byte[] buffer = GetBuffer();
			byte[] result = new byte[count];
			Array.Copy(buffer, offset, result, 0, count);
			return result;
		}

        public void Clear()
		{
			SetLength(0L);
		}
    }
}
