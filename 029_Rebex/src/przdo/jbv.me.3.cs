/*
 * Builds outgoing packets for an authenticated cipher. It pads the packet as the MAC-based
 * encryptor does, but with 16-byte blocks. It then writes the per-packet counter into the nonce
 * and copies the clear 4-byte length into header as associated data. cipher.pzbcp encrypts the
 * body in place and writes a 16-byte tag right after it. nonceSegment and headerSegment wrap the
 * nonce and header arrays themselves, so rewriting those arrays changes what the cipher sees
 * without building new views.
 */
using Rebex;
using Rebex.Net;
using System;

namespace przdo
{
	internal class akbgp : kbjtl
	{
		private readonly poick cipher;

		private readonly int blockSize;

		private readonly byte[] nonce;

		private readonly byte[] header;

		/// <summary>
		/// Seeded from the bytes of initialNonce starting at offset 4 and advanced once per packet,
		/// so each packet gets a different nonce.
		/// </summary>
		private long invocationCounter;

		[xueel]
		private ArrayView<byte> nonceSegment;

		[xueel]
		private ArrayView<byte> headerSegment;

		public akbgp(dtmgz settings, poick aead, byte[] initialNonce, int? limit)
			: base(settings, null, limit)
		{
			cipher = aead;
			blockSize = Math.Max(16, 8);
			nonce = initialNonce;
			nonceSegment = (ArrayView<byte>)initialNonce;
			invocationCounter = mzwzo.kqpta(initialNonce, 4);
			header = new byte[4];
			headerSegment = (ArrayView<byte>)header;
		}

		public override int gflqb(byte[] source, int offset, byte[] buffer)
		{
			int length = zxikq(source, offset, buffer, 0);
			int encryptedLength = AddPadding(buffer, length);
			mzwzo.lktrk(nonce, 4, invocationCounter);
			invocationCounter++;
			// The length field stays unencrypted but is still authenticated, because it is passed
			// as associated data.
			Array.Copy(buffer, 0, header, 0, 4);
			ArrayView<byte> payloadSegment = new ArrayView<byte>(buffer, 4, encryptedLength);
			ArrayView<byte> tagSegment = new ArrayView<byte>(buffer, payloadSegment.Count + 4, 16);
			encryptedLength = cipher.pzbcp(payloadSegment, payloadSegment, nonceSegment, tagSegment, headerSegment);
			ajbri();
			// Total written: the length field, the ciphertext and the 16-byte tag.
			return encryptedLength + 4 + 16;
		}

		private int AddPadding(byte[] buffer, int length)
		{
			int paddedLength = (length / blockSize + 1) * blockSize;
			int paddingLength = paddedLength - length - 1;
			if (paddingLength < 4)
			{
				paddedLength += blockSize;
				paddingLength += blockSize;
			}
			int packetLength = length + paddingLength + 1;
			if (packetLength > 16777215)
			{
				throw new mijkt(xhmuy.ggaog, roihn.ihwnc(global::gp.he(55909), packetLength));
			}
			mzwzo.vogtw(buffer, 0, packetLength);
			buffer[4] = (byte)paddingLength;
			tughr(buffer, length + 5, paddingLength);
			return paddedLength;
		}

		public override void wgspn()
		{
			((IDisposable)cipher).Dispose();
			base.wgspn();
		}
	}
}
