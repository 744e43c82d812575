// Written from its caller (the SSH session IFM, which frames each outgoing packet with it and wraps
// it with the new cipher and MAC after each key exchange): no file declares RIM. The writer side of
// the SSH binary packet protocol (RFC 4253, section 6).
using System;
using System.Security.Cryptography;
using Rebex.IO;
using Rebex.Net.Protocols.Ssh.Packets;
using Rebex.Security.Cryptography;

namespace Rebex.Net.Protocols.Ssh
{
	/// <summary>
	/// Frames outgoing packets: length, padding length, payload, random padding, then the MAC of
	/// the sequence number and the plain packet; the packet is encrypted in place before the MAC
	/// is appended.
	/// </summary>
	internal class RIM
	{
		private readonly HashingAlgorithm mac;

		private readonly ICryptoTransform encryptor;

		private readonly int blockSize;

		private uint sequenceNumber;

		/// <summary>
		/// A writer without cipher or MAC, for the packets before the first key exchange.
		/// </summary>
		public RIM()
		{
			blockSize = 8;
		}

		/// <summary>
		/// A writer with new keys; the sequence number goes on from the previous writer.
		/// </summary>
		public RIM(RIM previous, HashingAlgorithm mac, ICryptoTransform encryptor)
		{
			this.mac = mac;
			this.encryptor = encryptor;
			blockSize = encryptor == null ? 8 : Math.Max(8, encryptor.InputBlockSize);
			sequenceNumber = previous.sequenceNumber;
		}

		/// <summary>
		/// True while packets go out unencrypted, when no ignore packet needs to go ahead of data.
		/// </summary>
		public bool O
		{
			get { return encryptor == null; }
		}

		/// <summary>
		/// Sequence number of the next packet.
		/// </summary>
		public uint T
		{
			get { return sequenceNumber; }
		}

		/// <summary>
		/// Appends the framed packet to buffer (at its end) and returns the number of bytes added.
		/// </summary>
		public int Z(KEA packet, PX buffer, EZA compressor)
		{
			int start = buffer.C;
			buffer.C = start + 5;

			if (compressor != null)
				compressor.U(packet, buffer);
			else
				((QX)packet).EF(buffer);

			int payloadLength = buffer.C - start - 5;

			// At least four bytes of padding, up to a whole number of cipher blocks.
			int paddingLength = blockSize - (5 + payloadLength) % blockSize;
			if (paddingLength < 4)
				paddingLength += blockSize;

			byte[] padding = CryptoHelper.GetRandomBytes(paddingLength);
			for (int i = 0; i < paddingLength; i++)
				buffer.UD(padding[i]);

			int packetLength = 1 + payloadLength + paddingLength;
			byte[] data = buffer.Q();
			PX.UD(data, start, (uint)packetLength);
			data[start + 4] = (byte)paddingLength;

			int total = 4 + packetLength;
			byte[] hash = null;
			if (mac != null)
			{
				byte[] macInput = new byte[4 + total];
				PX.UD(macInput, 0, sequenceNumber);
				Buffer.BlockCopy(data, start, macInput, 4, total);
				hash = mac.ComputeHash(macInput);
			}

			if (encryptor != null)
			{
				byte[] encrypted = new byte[total];
				encryptor.TransformBlock(data, start, total, encrypted, 0);
				Buffer.BlockCopy(encrypted, 0, data, start, total);
			}

			if (hash != null)
			{
				for (int i = 0; i < hash.Length; i++)
					buffer.UD(hash[i]);
			}

			sequenceNumber++;
			return buffer.C - start;
		}
	}
}
