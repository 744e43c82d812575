/*
 * Reads packets like those the MAC-based encryptor writes, in three calls per packet. lynvr asks
 * for the 4 clear length bytes. smbas parses them and reports the full packet size. telpp checks
 * the MAC over the still-encrypted data, then decrypts the body and extracts the payload.
 * packetLength carries the parsed length between calls: -1 means no packet is pending, and telpp
 * resets it after success.
 */
using Rebex;
using Rebex.Net;
using System;
using System.Security.Cryptography;

namespace przdo
{
	internal class ynmra : povuz
	{
		private readonly ICryptoTransform decryptor;

		private readonly int macSize;

		private int packetLength;

		public override int ylihm
		{
			get
			{
				return 4;
			}
		}

		public ynmra(dtmgz settings, lhecm hash, ICryptoTransform transform, bool flag)
			: base(settings, hash, flag)
		{
			decryptor = transform;
			macSize = hash.HashSize / 8;
			packetLength = -1;
		}

		public override int lynvr(byte[] buffer, int offset, int count)
		{
			if (packetLength >= 0)
			{
				throw new InvalidOperationException(global::gp.he(55861));
			}
			return 4;
		}

		public override int smbas(byte[] buffer, int offset, int count)
		{
			// Lengths are 24-bit, so a nonzero high byte marks the packet as malformed.
			if (buffer[offset] != 0)
			{
				throw new mijkt(xhmuy.ggaog, global::gp.he(55836));
			}
			int length = buffer[offset + 1] * 65536 + buffer[offset + 2] * 256 + buffer[offset + 3];
			packetLength = length;
			// Example: bytes 00 00 01 00 give 256, so with a 32-byte MAC the caller must supply
			// 292 bytes.
			return length + 4 + macSize;
		}

		public override int telpp(ArraySegment<byte> packet, out byte[] payload)
		{
			int length = packetLength;
			if (length < 0)
			{
				throw new InvalidOperationException(global::gp.he(55861));
			}
			bool mismatch = false;
			byte[] expectedMac = cknxn(packet.Array, packet.Offset, packetLength + 4);
			// Every MAC byte is compared and the results are OR-ed together, so the loop never
			// stops at the first differing byte.
			for (int i = 0; i < macSize; i++)
			{
				mismatch |= expectedMac[i] != packet.Array[packet.Offset + packetLength + 4 + i];
			}
			if (mismatch)
			{
				throw new mijkt(xhmuy.hikit, global::gp.he(56279));
			}
			try
			{
				decryptor.TransformBlock(packet.Array, packet.Offset + 4, length, packet.Array, packet.Offset + 4);
			}
			catch (Exception ex)
			{
				throw new mijkt(xhmuy.hikit, global::gp.he(56306), ex);
			}
			int paddingLength = packet.Array[packet.Offset + 4];
			// The payload length leaves out the padding-length byte and the padding itself.
			int result = rbmme(packet, out payload, length - paddingLength - 1);
			packetLength = -1;
			return result;
		}

		public override void wgspn()
		{
			decryptor.Dispose();
			base.wgspn();
		}
	}
}
