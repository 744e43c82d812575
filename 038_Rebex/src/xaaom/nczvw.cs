/*
 * Passes the key and a fixed mode value to the base, then emits 16-byte tags.
 */
using System;
using System.Buffers.Binary;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
namespace xaaom
{
	internal class nczvw : prauh, vhcfk, atarx, IDisposable
	{
		public nczvw(byte[] key) : base(key, vbmsi.donro)
		{
		}

		[MethodImpl(MethodImplOptions.AggressiveInlining | MethodImplOptions.AggressiveOptimization)]
		public int vsvho(byte[] tag, int offset)
		{
			// AsSpan throws unless 16 bytes fit after offset.
			hildr(tag.AsSpan(offset, 16));

			return 16;
		}
	}
}
