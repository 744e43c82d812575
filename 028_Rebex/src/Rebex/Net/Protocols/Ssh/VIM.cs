// Written from its caller (the SSH session IFM, which reads each incoming packet with it and wraps
// it with the new cipher and MAC after each key exchange): no file declares VIM. The reader side
// of the SSH binary packet protocol (RFC 4253, section 6).
using System;
using System.Security.Cryptography;
using Rebex.IO;
using Rebex.Security.Cryptography;

namespace Rebex.Net.Protocols.Ssh
{
	/// <summary>
	/// Reads incoming packets in place in the receive buffer, from its read position T: Q
	/// decrypts the first block and tells the whole size, N decrypts the rest and checks the MAC.
	/// </summary>
	internal class VIM
	{
		private readonly HashingAlgorithm mac;

		private readonly ICryptoTransform decryptor;

		private readonly int blockSize;

		private readonly int macLength;

		private uint sequenceNumber;

		/// <summary>
		/// A reader without cipher or MAC, for the packets before the first key exchange.
		/// </summary>
		public VIM()
		{
			blockSize = 8;
		}

		/// <summary>
		/// A reader with new keys; the sequence number goes on from the previous reader.
		/// </summary>
		public VIM(VIM previous, HashingAlgorithm mac, ICryptoTransform decryptor)
		{
			this.mac = mac;
			this.decryptor = decryptor;
			blockSize = decryptor == null ? 8 : Math.Max(8, decryptor.InputBlockSize);
			macLength = mac == null ? 0 : mac.HashSize / 8;
			sequenceNumber = previous.sequenceNumber;
		}

		/// <summary>
		/// Bytes needed before Q can tell a packet's size: one cipher block.
		/// </summary>
		public int C
		{
			get { return blockSize; }
		}

		/// <summary>
		/// Sequence number of the next packet.
		/// </summary>
		public uint T
		{
			get { return sequenceNumber; }
		}

		/// <summary>
		/// Decrypts the first block of the packet at buffer.T and returns the packet's whole size:
		/// the length field, the packet and the MAC.
		/// </summary>
		public int Q(PX buffer)
		{
			Decrypt(buffer.Q(), buffer.T, blockSize);
			byte[] data = buffer.Q();
			int offset = buffer.T;
			uint packetLength = (uint)(data[offset] << 24 | data[offset + 1] << 16 | data[offset + 2] << 8 | data[offset + 3]);
			// A length that cannot be right is reported as too long, so the caller rejects it.
			if (packetLength > int.MaxValue - 4 - macLength)
				return int.MaxValue;
			return 4 + (int)packetLength + macLength;
		}

		/// <summary>
		/// Decrypts the rest of the packet of size total at buffer.T, checks its MAC and returns the
		/// payload's length.
		/// </summary>
		public int N(PX buffer, int total)
		{
			byte[] data = buffer.Q();
			int offset = buffer.T;
			int packetEnd = total - macLength;
			// The packet with its length field is a whole number of blocks.
			if (packetEnd < blockSize || packetEnd % blockSize != 0)
				throw new AFM(true, ODM.D, "Invalid packet length.");

			Decrypt(data, offset + blockSize, packetEnd - blockSize);

			if (mac != null)
			{
				byte[] macInput = new byte[4 + packetEnd];
				PX.UD(macInput, 0, sequenceNumber);
				Buffer.BlockCopy(data, offset, macInput, 4, packetEnd);
				byte[] hash = mac.ComputeHash(macInput);
				for (int i = 0; i < macLength; i++)
				{
					if (hash[i] != data[offset + packetEnd + i])
						throw new AFM(true, ODM.V, "Invalid message authentication code.");
				}
			}

			sequenceNumber++;

			int paddingLength = data[offset + 4];
			int payloadLength = packetEnd - 5 - paddingLength;
			if (paddingLength < 4 || payloadLength < 1)
				throw new AFM(true, ODM.D, "Invalid packet padding.");
			return payloadLength;
		}

		private void Decrypt(byte[] data, int offset, int count)
		{
			if (decryptor == null || count == 0)
				return;

			byte[] decrypted = new byte[count];
			decryptor.TransformBlock(data, offset, count, decrypted, 0);
			Buffer.BlockCopy(decrypted, 0, data, offset, count);
		}
	}
}
