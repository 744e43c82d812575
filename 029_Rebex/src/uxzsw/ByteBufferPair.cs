/*
 * Holds a pair of byte buffers set once by the constructor, and exposes two static buffers from
 * wqdlp through StandardFirst and StandardSecond.
 */
using System;

namespace uxzsw
{
	internal class ByteBufferPair
	{
		public ByteBufferPair(swwnw<byte> first, swwnw<byte> second)
		{
			// Only the first buffer is checked; the second is stored with no check.
			if (first.khxdb)
			{
				throw new ArgumentNullException(gp.he(57402));
			}
			this.First = first;
			this.Second = second;
		}

		public swwnw<byte> First { get; private set; }

		public swwnw<byte> Second { get; private set; }

		public static swwnw<byte> StandardFirst
		{
			get
			{
				return wqdlp.srvhj;
			}
		}

		public static swwnw<byte> StandardSecond
		{
			get
			{
				return wqdlp.owvip;
			}
		}
	}
}
