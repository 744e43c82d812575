/*
 * Reads and writes packets with no encryption, compression or MAC. sequenceNumber starts at -1 and
 * rises after each packet, so it holds the number of the last packet: 0 after the first.
 */
using System;

namespace bravanix
{
	internal class PlainPacketState : SshPacketState
	{
		public override int SequenceNumber
		{
			get
			{
				return this.sequenceNumber;
			}
		}

		public override int ProcessFirstBlock(byte[] buffer, int index, int length)
		{
			if (this.payloadLength >= 0)
			{
				throw new InvalidOperationException("Window overflow.");
			}
			// The five header bytes are already plain and need no transform.
			return 5;
		}

		public override int GetPacketLength(byte[] buffer, int index, int length)
		{
			if (this.payloadLength >= 0)
			{
				throw new InvalidOperationException("Window overflow.");
			}
			byte first = buffer[index];
			if (first != 0)
			{
				throw new kkpqu(epplw.qtbgr, "Received invalid packet.");
			}
			// A big-endian length with a zero top byte, as in CipherDecoderState.
			int packetLength = (int)buffer[index + 1] * 65536 + (int)buffer[index + 2] * 256 + (int)buffer[index + 3];
			this.paddingLength = (int)buffer[index + 4];
			if (this.paddingLength < 4)
			{
				throw new kkpqu(epplw.qtbgr, "Received invalid packet.");
			}
			this.payloadLength = packetLength - this.paddingLength - 1;
			if (this.payloadLength < 1)
			{
				throw new kkpqu(epplw.qtbgr, "Received invalid packet.");
			}
			if (this.payloadBuffer.Length < this.payloadLength)
			{
				// Uses the same growth rule as DecoderPacketState: a multiple of 4096 with at
				// least 4096 bytes to spare.
				this.payloadBuffer = new byte[this.payloadLength + 8191 & -4096];
			}
			// Counts the length field plus the packet; no MAC follows.
			return packetLength + 4;
		}

		public override int ReadPayload(ArraySegment<byte> packet, out byte[] buffer)
		{
			if (this.payloadLength < 0)
			{
				throw new InvalidOperationException("Window overflow.");
			}
			buffer = this.payloadBuffer;
			Array.Copy(packet.Array, packet.Offset + 5, buffer, 0, this.payloadLength);
			int result = this.payloadLength;
			this.payloadLength = -1;
			this.sequenceNumber++;
			return result;
		}

		public override int WritePacket(byte[] buffer, int length, byte[] destination)
		{
			// Finds the smallest multiple of 8 above length + 4: length 10 gives 16 and padding 1,
			// raised to 9 with a total of 24.
			int totalLength = ((length + 5 - 1) / 8 + 1) * 8;
			int padding = totalLength - length - 5;
			if (padding < 4)
			{
				totalLength += 8;
				padding += 8;
			}
			int packetLength = length + padding + 1;
			if (packetLength > 16777215)
			{
				throw new kkpqu(epplw.qtbgr, cofvw.xflkv("Packet header too long: {0} bytes", new object[]
				{
					packetLength
				}));
			}
			kwbkx.lwtyb(destination, 0, packetLength);
			destination[4] = (byte)padding;
			Array.Copy(buffer, 0, destination, 5, length);
			pmwgd.wsqjp(destination, length + 5, padding);
			// Counts the sent packet so the next state starts from it.
			this.sequenceNumber++;
			return totalLength;
		}

		public override int FirstBlockSize
		{
			get
			{
				return 8;
			}
		}

		private int sequenceNumber = -1;

		private int payloadLength = -1;

		private byte[] payloadBuffer = new byte[0];

		private int paddingLength;
	}
}
