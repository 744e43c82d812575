/*
 * Stores a caller-supplied 16-byte expected tag; lakpm then computes the tag through the inherited
 * hildr and throws CryptographicException when mdpdo.nrvtb rejects the pair.
 */
using System;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;
namespace xaaom
{
	internal class yncme : prauh, bulgo, atarx, IDisposable
	{
		private Memory<byte> expectedTag;

		public yncme(byte[] key) : base(key, vbmsi.quvzu)
		{
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
		public void hdqtw(byte[] tag, int offset, int count)
		{
			dbbgl.mehoc(tag, "buffer", offset, "offset", count, "count");

			if (count != 0x10)
				throw new ArgumentException(tqygt);

			// The field keeps a view of the caller's array, not a copy, so those bytes must stay
			// unchanged until lakpm runs.
			this.expectedTag = tag.AsMemory(offset, count);
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
		protected override void lakpm()
		{
			base.lakpm();
			var sv = ukgfr.Span;
			var otherHalf = expectedTag.Span;

			hildr(sv);

			var equal = mdpdo.nrvtb(sv, otherHalf);

			if (!equal)
				throw new CryptographicException(fpdqj);
		}
	}
}
