/*
 * Encrypts outgoing packets in the layout ChaChaDecoderState reads: the four-byte length under the
 * header cipher, the rest under the main cipher, then a 16-byte Poly1305 tag over both.
 * WritePacket builds the whole packet in destination and advances the sequence number that forms
 * the nonce.
 */
using System;

namespace bravanix
{
	internal class ChaChaEncoderState : EncoderPacketState
	{
		public ChaChaEncoderState(SshPacketState previousState, byte[] key, int? compressionLevel) : base(previousState, null, compressionLevel)
		{
			this.headerKey = new byte[32];
			this.mainKey = new byte[32];
			Array.Copy(key, 32, this.headerKey, 0, 32);
			Array.Copy(key, 0, this.mainKey, 0, 32);
			this.nonce = new byte[12];
			this.polyKey = new byte[32];
			this.headerCipher = null;
			this.mainCipher = null;
			this.poly1305 = null;
		}

		public override int WritePacket(byte[] buffer, int length, byte[] destination)
		{
			length = base.CompressPayload(buffer, length, destination, 0);
			// Makes the padding byte, payload and padding add up to a multiple of 8: length 10
			// gives 5, and length 12 gives 3, which is raised to 11 to keep at least four.
			int padding = (length | 7) - length;
			if (padding < 4)
			{
				padding += 8;
			}
			base.IncrementSequenceNumber();
			kwbkx.fkxjp(this.nonce, 4, (long)this.SequenceNumber);
			kwbkx.lwtyb(destination, 0, length + padding + 1);
			if (this.headerCipher == null)
			{
				this.headerCipher = avtuq.czrhd(this.headerKey, this.nonce, 0, iodvu.pefdu);
			}
			else
			{
				this.headerCipher.ldizq(this.nonce, 0);
			}
			this.headerCipher.xgovj(destination, 0, 4, destination, 0);
			if (this.mainCipher == null)
			{
				this.mainCipher = avtuq.czrhd(this.mainKey, this.nonce, 0, iodvu.pefdu);
			}
			else
			{
				this.mainCipher.ldizq(this.nonce, 0);
			}
			Array.Clear(this.polyKey, 0, this.polyKey.Length);
			this.mainCipher.xgovj(this.polyKey, 0, 32, this.polyKey, 0);
			destination[4] = (byte)padding;
			pmwgd.wsqjp(destination, length + 5, padding);
			// length now counts the padding byte, payload and padding, which is the value written
			// as the packet length.
			length += padding + 1;
			this.mainCipher.xgovj(destination, 4, length, destination, 4);
			if (this.poly1305 == null)
			{
				this.poly1305 = hcphx.izivu(this.polyKey);
			}
			else
			{
				this.poly1305.rrefy(this.polyKey);
			}
			// The tag covers the encrypted length and body and is written right after them, so the
			// result is 4 + body + 16 bytes.
			this.poly1305.eozmw(destination, 0, length + 4);
			this.poly1305.dspyn(destination.AsSpan(length + 4, 16));
			return length + 4 + 16;
		}

		public override void Release()
		{
			if (this.headerCipher != null)
			{
				this.headerCipher.Dispose();
			}
			if (this.mainCipher != null)
			{
				this.mainCipher.Dispose();
			}
			if (this.poly1305 != null)
			{
				this.poly1305.Dispose();
			}
			base.Release();
		}

		private readonly byte[] headerKey;

		private readonly byte[] mainKey;

		private readonly byte[] nonce;

		private readonly byte[] polyKey;

		private hcphx poly1305;

		private avtuq headerCipher;

		private avtuq mainCipher;
	}
}
