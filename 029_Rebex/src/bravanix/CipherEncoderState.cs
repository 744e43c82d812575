/*
 * Builds encrypted packets for block or stream ciphers. Payload and padding are laid out first,
 * then a MAC is taken over the plaintext, then header and body are encrypted in place while the
 * MAC stays unencrypted. In CBC mode each call emits a fixed five-byte payload as an extra packet
 * ahead of the real one.
 */
using System;
using System.Security.Cryptography;

namespace bravanix
{
	internal class CipherEncoderState : EncoderPacketState
	{
		public CipherEncoderState(SshPacketState previousState, eunaq mac, ICryptoTransform transform, CipherMode mode, int? compressionLevel) : base(previousState, mac, compressionLevel)
		{
			if (mode == CipherMode.CBC)
			{
				this.ignorePacket = new byte[]
				{
					2,
					0,
					0,
					0,
					0
				};
			}
			this.transform = transform;
			this.macLength = mac.HashSize / 8;
			this.blockSize = Math.Max(this.transform.InputBlockSize, 8);
		}

		public override int WritePacket(byte[] buffer, int length, byte[] destination)
		{
			int offset = 0;
			if (this.ignorePacket != null)
			{
				offset = this.EncodePacket(this.ignorePacket, 5, destination, offset);
			}
			return this.EncodePacket(buffer, length, destination, offset);
		}

		private int EncodePacket(byte[] payload, int length, byte[] destination, int offset)
		{
			length = base.CompressPayload(payload, length, destination, offset);
			int totalLength = this.WritePadding(destination, offset, length);
			// The MAC is computed before encryption, since the decoder checks it against decrypted
			// data.
			byte[] array = base.ComputeMac(destination, offset, totalLength);
			Buffer.BlockCopy(array, 0, destination, offset + totalLength, array.Length);
			this.transform.TransformBlock(destination, offset, totalLength, destination, offset);
			return offset + totalLength + this.macLength;
		}

		private int WritePadding(byte[] destination, int offset, int length)
		{
			// Finds the smallest multiple of blockSize above length + 4: with blockSize 16, length
			// 20 gives 32 and padding 7, while length 24 gives padding 3, raised to 19 with a
			// total of 48.
			int totalLength = ((length + 5 - 1) / this.blockSize + 1) * this.blockSize;
			int padding = totalLength - length - 5;
			if (padding < 4)
			{
				totalLength += this.blockSize;
				padding += this.blockSize;
			}
			int packetLength = length + padding + 1;
			// The decoders accept only lengths whose top byte is zero.
			if (packetLength > 16777215)
			{
				throw new kkpqu(epplw.qtbgr, cofvw.xflkv("Packet header too long: {0} bytes", new object[]
				{
					packetLength
				}));
			}
			kwbkx.lwtyb(destination, offset, packetLength);
			destination[offset + 4] = (byte)padding;
			pmwgd.wsqjp(destination, offset + length + 5, padding);
			return totalLength;
		}

		public override void Release()
		{
			this.transform.Dispose();
			base.Release();
		}

		private readonly ICryptoTransform transform;

		private readonly int blockSize;

		private readonly int macLength;

		private readonly byte[] ignorePacket;
	}
}
