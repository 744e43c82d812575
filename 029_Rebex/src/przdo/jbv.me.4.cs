/*
 * Reads packets from the authenticated-cipher encryptor with the same lynvr, smbas, telpp sequence
 * and packetLength state as the MAC-based reader. telpp writes the next counter into the shared
 * nonce and copies the clear length in as associated data. cipher.myizh then decrypts the body in
 * place while checking the 16-byte tag that follows it. The counter is seeded from initialNonce at
 * offset 4, so both sides must start from matching nonces and advance one step per packet.
 */
using Rebex;
using Rebex.Net;
using System;

namespace przdo
{
	internal class mxbfx : povuz
	{
		private readonly rletj cipher;

		private readonly byte[] nonce;

		private readonly byte[] header;

		private int packetLength;

		private long invocationCounter;

		[xueel]
		private ArrayView<byte> nonceSegment;

		[xueel]
		private ArrayView<byte> headerSegment;

		public override int ylihm
		{
			get
			{
				return 4;
			}
		}

		public mxbfx(dtmgz settings, rletj aead, byte[] initialNonce, bool flag)
			: base(settings, null, flag)
		{
			cipher = aead;
			nonce = initialNonce;
			invocationCounter = mzwzo.kqpta(initialNonce, 4);
			header = new byte[4];
			packetLength = -1;
			nonceSegment = (ArrayView<byte>)initialNonce;
			headerSegment = (ArrayView<byte>)header;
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
			if (buffer[offset] != 0)
			{
				throw new mijkt(xhmuy.ggaog, global::gp.he(55836));
			}
			int length = buffer[offset + 1] * 65536 + buffer[offset + 2] * 256 + buffer[offset + 3];
			packetLength = length;
			// The caller must supply the length field, the body and the tag.
			return length + 4 + 16;
		}

		public override int telpp(ArraySegment<byte> packet, out byte[] payload)
		{
			int length = packetLength;
			if (length < 0)
			{
				throw new InvalidOperationException(global::gp.he(55861));
			}
			int payloadLength;
			try
			{
				mzwzo.lktrk(nonce, 4, invocationCounter);
				// The counter advances before decryption, so it moves on even when this packet
				// later fails.
				invocationCounter = invocationCounter + 1;
				Array.Copy(packet.Array, packet.Offset, header, 0, 4);
				ArrayView<byte> payloadSegment = new ArrayView<byte>(packet.Array, packet.Offset + 4, packetLength);
				ArrayView<byte> tagSegment = new ArrayView<byte>(packet.Array, packet.Offset + 4 + packetLength, 16);
				cipher.myizh(payloadSegment, payloadSegment, nonceSegment, tagSegment, headerSegment);
				int paddingLength = packet.Array[packet.Offset + 4];
				// A padding length under 4 or a payload under 1 byte marks the packet as
				// malformed. These errors, like tag failures, are caught below and rethrown as a
				// single hikit error.
				if (paddingLength < 4)
				{
					throw new mijkt(xhmuy.ggaog, global::gp.he(55836));
				}
				payloadLength = packetLength - paddingLength - 1;
				if (payloadLength < 1)
				{
					throw new mijkt(xhmuy.ggaog, global::gp.he(55836));
				}
				// Cleared only when every check passes; after an exception, packetLength keeps its
				// value.
				packetLength = -1;
			}
			catch (Exception ex)
			{
				throw new mijkt(xhmuy.hikit, global::gp.he(56306), ex);
			}
			ajbri();
			return rbmme(packet, out payload, payloadLength);
		}

		public override void wgspn()
		{
			((IDisposable)cipher).Dispose();
			base.wgspn();
		}
	}
}
