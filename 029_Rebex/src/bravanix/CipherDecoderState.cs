/*
 * Decodes packets for block or stream ciphers with a separate MAC. ProcessFirstBlock decrypts the
 * first block in place and GetPacketLength reads the header from it. ReadPayload then decrypts the
 * rest, checks the MAC over the plaintext and hands the payload on. payloadLength holds -1 between
 * packets and enforces that order.
 */
using System;
using System.Security.Cryptography;

namespace bravanix
{
	internal class CipherDecoderState : DecoderPacketState
	{
		public CipherDecoderState(SshPacketState previousState, eunaq mac, ICryptoTransform transform, CipherMode mode, bool zlib) : base(previousState, mac, zlib)
		{
			this.transform = transform;
			this.isCbc = mode == CipherMode.CBC;
			this.macLength = mac.HashSize / 8;
			// At least 8, so the first block holds the four length bytes and the padding byte.
			this.blockSize = Math.Max(this.transform.InputBlockSize, 8);
			this.payloadLength = -1;
		}

		public sealed override int FirstBlockSize
		{
			get
			{
				return this.blockSize;
			}
		}

		public override int ProcessFirstBlock(byte[] buffer, int index, int length)
		{
			if (this.payloadLength >= 0)
			{
				throw new InvalidOperationException("Window overflow.");
			}
			int result;
			try
			{
				this.transform.TransformBlock(buffer, index, this.blockSize, buffer, index);
				result = this.blockSize;
			}
			catch (Exception innerException)
			{
				throw new kkpqu(epplw.yddhf, "Error while decrypting data.", innerException);
			}
			return result;
		}

		public override int GetPacketLength(byte[] buffer, int index, int length)
		{
			if (buffer[index] != 0)
			{
				throw new kkpqu(epplw.qtbgr, "Received invalid packet.");
			}
			// The first byte must be zero and the other three give the length big-endian, so the
			// length is at most 16777215.
			int packetLength = (int)buffer[index + 1] * 65536 + (int)buffer[index + 2] * 256 + (int)buffer[index + 3];
			this.paddingLength = (int)buffer[index + 4];
			if (this.paddingLength < 4)
			{
				throw new kkpqu(epplw.qtbgr, "Received invalid packet.");
			}
			int dataLength = packetLength - this.paddingLength - 1;
			if (dataLength < 1)
			{
				throw new kkpqu(epplw.qtbgr, "Received invalid packet.");
			}
			this.payloadLength = dataLength;
			// With packetLength 60, padding 7 and a 32-byte MAC, the payload is 52 bytes and 96
			// bytes are needed.
			return packetLength + 4 + this.macLength;
		}

		public override int ReadPayload(ArraySegment<byte> packet, out byte[] buffer)
		{
			if (this.payloadLength < 0)
			{
				throw new InvalidOperationException("Window overflow.");
			}
			// Counts the bytes after the first block, packetLength + 4 - blockSize, so 64 - 16 =
			// 48 in the example above.
			int remaining = this.payloadLength + this.paddingLength + 5 - this.blockSize;
			if (remaining > 0)
			{
				try
				{
					this.transform.TransformBlock(packet.Array, packet.Offset + this.blockSize, remaining, packet.Array, packet.Offset + this.blockSize);
				}
				catch (Exception innerException)
				{
					throw new kkpqu(epplw.yddhf, "Error while decrypting data.", innerException);
				}
			}
			bool invalid = false;
			// ComputeMac also advances the sequence number, so each packet is counted here.
			byte[] array = base.ComputeMac(packet.Array, packet.Offset, remaining + this.blockSize);
			// Compares every MAC byte, collecting mismatches instead of stopping at the first.
			for (int i = 0; i < this.macLength; i++)
			{
				invalid |= (array[i] != packet.Array[packet.Offset + remaining + this.blockSize + i]);
			}
			if (invalid)
			{
				throw new kkpqu(epplw.yddhf, "Message authentication code is invalid.");
			}
			int result = base.DecompressPayload(packet, out buffer, this.payloadLength);
			this.payloadLength = -1;
			return result;
		}

		public override void Release()
		{
			this.transform.Dispose();
			base.Release();
		}

		private readonly ICryptoTransform transform;

		private readonly bool isCbc;

		private readonly int macLength;

		private readonly int blockSize;

		private int payloadLength;

		private int paddingLength;
	}
}
