/*
 * Channel wrapper that returns the prepended bytes to readers before any data from the wrapped
 * channel. Reads drain pendingData first and only then pass through; writes pass through unless
 * the mcroy state reports sqcfl. Disposal and wcdpi go straight to the inner channel.
 */
using System;
using System.Threading.Tasks;
using Rebex;
using Rebex.IO;

namespace briletia
{
	internal class jukqt : houdu, bryhm, vlisq, IDisposable, IAsyncDisposable, bxgxr
	{
		private readonly houdu innerChannel;

		[bsvfq]
		private ekhih<byte> pendingData;

		private readonly mcroy state;

		public jukqt(houdu realChannel, ekhih<byte> prependData)
		{
			if (realChannel == null)
			{
				throw new ArgumentNullException(fb.fq(55946));
			}
			innerChannel = realChannel;
			pendingData = prependData;
			state = new mcroy();
		}

		public void Dispose()
		{
			innerChannel.Dispose();
		}

		public ValueTask DisposeAsync()
		{
			return innerChannel.DisposeAsync();
		}

		public bool ybkig()
		{
			return state.sqcfl();
		}

		public Task<int> agmqu(ArraySegment<byte> buffer)
		{
			int count = buffer.Count;
			// An empty buffer completes at once and consumes no prepended bytes.
			if (count == 0)
			{
				return yseyo.wjlsr;
			}
			if (pendingData.mtkwa)
			{
				return ((bxgxr)innerChannel).agmqu(buffer);
			}
			// Each call serves prepended bytes only and never mixes them with an inner read.
			// Example: 10 pending bytes and a 4-byte buffer copy 4 and leave 6 for the next call.
			int length = Math.Min(pendingData.phksg, buffer.Count);
			pendingData.itbid(0, length).tkiqf((ekhih<byte>)buffer);
			pendingData = pendingData.ixabb(length);
			return yseyo.rhkjo<int>(length);
		}

		public Task<int> mpkhf(ArraySegment<byte> buffer)
		{
			if (!ybkig())
			{
				return ((bryhm)innerChannel).mpkhf(buffer);
			}
			// When ybkig is true the bytes are not forwarded, yet the full count is reported as
			// written.
			return yseyo.rhkjo<int>(buffer.Count);
		}

		public Task wcdpi()
		{
			return ((bryhm)innerChannel).wcdpi();
		}
	}
}
