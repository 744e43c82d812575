/*
 * Gives decoders a shared payload buffer and optional decompression. Compression is switched on
 * only by EnableCompression. A new state copies the flag from the decoder it replaces, so a key
 * change keeps compression on.
 */
using System;

namespace bravanix
{
	internal abstract class DecoderPacketState : MacPacketState
	{
		public DecoderPacketState(SshPacketState previousState, eunaq mac, bool zlib) : base(previousState, mac)
		{
			this.payloadBuffer = new byte[0];
			if (zlib)
			{
				this.decompressor = new qtntb();
				DecoderPacketState previous = previousState as DecoderPacketState;
				if (previous == null)
				{
					return;
				}
				this.compressionEnabled = previous.compressionEnabled;
			}
		}

		public sealed override void EnableCompression()
		{
			if (this.decompressor != null)
			{
				this.compressionEnabled = true;
			}
		}

		protected int DecompressPayload(ArraySegment<byte> packet, out byte[] buffer, int length)
		{
			if (!this.compressionEnabled)
			{
				if (this.payloadBuffer.Length < length)
				{
					// Rounds up to a multiple of 4096 with at least 4096 bytes to spare: 5000
					// gives 12288.
					this.payloadBuffer = new byte[length + 8191 & -4096];
				}
				// The payload starts after the four length bytes and the padding byte. The
				// returned buffer is reused and overwritten by the next call.
				Array.Copy(packet.Array, packet.Offset + 5, this.payloadBuffer, 0, length);
				buffer = this.payloadBuffer;
				return length;
			}
			int result;
			try
			{
				if (!this.headerSkipped)
				{
					// The first compressed packet seen by this state starts with the two bytes
					// EncoderPacketState writes, which are skipped once.
					this.decompressor.okmvw(packet.Array, packet.Offset + 7, length - 2, default(letfb));
					this.headerSkipped = true;
				}
				else
				{
					this.decompressor.okmvw(packet.Array, packet.Offset + 5, length, default(letfb));
				}
				int count = 0;
				for (;;)
				{
					count += this.decompressor.csedl(this.payloadBuffer, count, this.payloadBuffer.Length - count);
					if (this.decompressor.rnapn == gajot.okgau)
					{
						break;
					}
					// A full buffer is grown and drained again; the initial empty buffer becomes
					// 8192 bytes on the first pass.
					if (count == this.payloadBuffer.Length)
					{
						byte[] previousBuffer = this.payloadBuffer;
						this.payloadBuffer = new byte[count + 8191 & -4096];
						Array.Copy(previousBuffer, 0, this.payloadBuffer, 0, count);
					}
				}
				buffer = this.payloadBuffer;
				result = count;
			}
			catch (Exception innerException)
			{
				throw new kkpqu(epplw.ogfiu, "Error while decompressing data.", innerException);
			}
			return result;
		}

		public override int WritePacket(byte[] buffer, int length, byte[] destination)
		{
			throw new NotSupportedException();
		}

		private readonly qtntb decompressor;

		private bool compressionEnabled;

		private byte[] payloadBuffer;

		private bool headerSkipped;
	}
}
