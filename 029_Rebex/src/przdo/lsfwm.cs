/*
 * Event data that holds an integer kind and its own copy of count bytes taken from buffer at
 * offset, so the caller can reuse the buffer.
 */
using System;

namespace przdo
{
	public class lsfwm : EventArgs
	{
		private readonly byte[] data;
		private readonly int kind;
		public byte[] qkaxn()
		{
			return this.data;
		}

		public int czjbl
		{
			get
			{
				return this.data.Length;
			}
		}

		public int nrxwt
		{
			get
			{
				return this.kind;
			}
		}

		internal lsfwm(int kind, byte[] buffer, int offset, int count)
		{
			this.kind = kind;
			this.data = new byte[count];
			Array.Copy(buffer, offset, this.data, 0, count);
		}
	}
}
