/*
 * Event data carrying a code and its own copy of a byte range, so later changes to the caller's
 * buffer do not affect it. utzfm returns that stored array itself, not a fresh copy.
 */
using System;
using enwne;

namespace enwne
{
	public class jvqtg : EventArgs
	{
		public byte[] utzfm()
		{
			return this.data;
		}

		public int msyoj
		{
			get
			{
				return this.data.Length;
			}
		}

		public int fsgtx
		{
			get
			{
				return this.code;
			}
		}

		internal jvqtg(int code, byte[] buffer, int offset, int count)
		{
			this.code = code;
			this.data = new byte[count];
			Array.Copy(buffer, offset, this.data, 0, count);
		}

		private readonly byte[] data;

		private readonly int code;
	}
}
