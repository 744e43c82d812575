using System;
using System.IO;

namespace przdo
{
    internal class mmuoz : MemoryStream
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

        public mmuoz()
		{
		}

        public mmuoz(int p0)
			: base(p0)
		{
		}

        /// <summary>
        /// Drops the first p0 bytes and moves the rest to the front. p0 equal to Length empties the
        /// stream; negative or larger values throw.
        /// </summary>
        public void wqpaa(int p0)
		{
			if (p0 < 0)
			{
				throw new ArgumentException();
			}
			if (p0 > base.Length)
			{
				throw new ArgumentException();
			}
			int num = (int)base.Length - p0;
			if (num != 0)
			{
				byte[] buffer = GetBuffer();
				Array.Copy(buffer, p0, buffer, 0, num);
				SetLength(num);
			}
			else
			{
				SetLength(0L);
			}
		}

        /// <summary>
        /// Copies p1 bytes starting at p0 from the stream's buffer. Only the upper bound is checked
        /// against Length; negative arguments fail inside Array.Copy.
        /// </summary>
        public byte[] hphri(int p0, int p1)
		{
			if (p0 + p1 > base.Length)
			{
				throw new ArgumentException();
			}
			byte[] buffer = GetBuffer();
			byte[] array = new byte[p1];
			Array.Copy(buffer, p0, array, 0, p1);
			return array;
		}

        public void occos()
		{
			SetLength(0L);
		}
    }
}
