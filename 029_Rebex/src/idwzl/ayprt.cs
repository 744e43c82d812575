/*
 * Wraps a channel so reads are first served from the prefetched bytes, reaching the wrapped
 * channel only once prefetchedData.ffiau is true. Writes go to the wrapped channel unless
 * sendSwitch.gdbqo() returns true, in which case they report every byte as written without sending
 * them.
 */
using System;
using System.Net.Sockets;
using idwzl;

namespace idwzl
{
	internal class ayprt : mpfzv, rcyyr, yvszf, mxpya, IDisposable, dfofa
	{
		private readonly mpfzv realChannel;

		[oasrs]
		private supgy<byte> prefetchedData;

		private readonly qnulh sendSwitch;

		public ayprt(mpfzv realChannel, supgy<byte> prefetchedData)
		{
			if ((object)realChannel == null) throw new ArgumentNullException("realChannel");
			this.realChannel = realChannel;
			this.prefetchedData = prefetchedData;
			sendSwitch = new qnulh();
		}

		public void Dispose()
		{
			realChannel.Dispose();
		}

		public uasit fjvuz()
		{
			return realChannel.fjvuz();
		}

		public bool amaoi()
		{
			return sendSwitch.gdbqo();
		}

		public uybxl<int> sphyy(ArraySegment<byte> buffer)
		{
			if (buffer.Count == 0)
			{
				return dwxsl.xqiyf;
			}
			if (prefetchedData.ffiau)
			{
				return realChannel.sphyy(buffer);
			}
			// Copies only what fits. For example, with 10 prefetched bytes and a 4-byte buffer, 4
			// are copied and the remaining 6 wait for the next read.
			int num = Math.Min(prefetchedData.gecka, buffer.Count);
			prefetchedData.jzetw(0, num).ejmjt(buffer);
			prefetchedData = prefetchedData.zegii(num);
			return dwxsl.mmwhx(num);
		}

		public uybxl<int> cfgwv(ArraySegment<byte> buffer)
		{
			if (!amaoi())
			{
				return realChannel.cfgwv(buffer);
			}
			return dwxsl.mmwhx(buffer.Count);
		}

		public uasit ewzeg()
		{
			return realChannel.ewzeg();
		}
	}
}
