/*
 * An abstract base whose members work on byte buffers given with an offset and count or as an
 * array segment; its two virtual methods do nothing unless a subclass overrides them.
 */
using System;

namespace rtuin
{
	/// <summary>
	/// Base class for decoders and encoders.
	/// </summary>
	internal abstract class dsurp
	{
		public abstract int uyczo { get; }

		public abstract int rzqdn(byte[] buffer, int offset, int count);

		public abstract int anaqt(byte[] buffer, int offset, int count);

		public abstract int xdcgm(System.ArraySegment<byte> data, out byte[] result);

		public abstract int wgogr(byte[] input, int offset, byte[] output);

		public abstract int fekhy { get; }

		/// <summary>
		/// Empty by default, so a subclass overrides this only when it needs to act here.
		/// </summary>
		public virtual void mgtoc()
		{
		}

		public virtual void lxbkk()
		{
		}
	}
}
