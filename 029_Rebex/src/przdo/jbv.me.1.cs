/*
 * Builds outgoing packets for a block or stream cipher paired with a separate MAC. gflqb lays out
 * the packet through zxikq and pads it with AddPadding. It then encrypts everything after the
 * 4-byte length field in place. Last, it appends a MAC that cknxn computes over the clear length
 * plus the ciphertext.
 */
using Rebex;
using Rebex.Net;
using System;
using System.Security.Cryptography;

namespace przdo
{
	internal class ddbqd : kbjtl
	{
		private readonly ICryptoTransform encryptor;

		private readonly int blockSize;

		private readonly int macSize;

		public ddbqd(dtmgz settings, lhecm hash, ICryptoTransform transform, int? limit)
			: base(settings, hash, limit)
		{
			encryptor = transform;
			macSize = hash.HashSize / 8;
			// A cipher with a smaller input block, such as 1 for a stream transform, still pads to
			// multiples of 8.
			blockSize = Math.Max(encryptor.InputBlockSize, 8);
		}

		public override int gflqb(byte[] source, int offset, byte[] buffer)
		{
			int length = zxikq(source, offset, buffer, 0);
			int encryptedLength = AddPadding(buffer, length);
			encryptor.TransformBlock(buffer, 4, encryptedLength, buffer, 4);
			cknxn(buffer, 0, 4 + encryptedLength).CopyTo(buffer, 4 + encryptedLength);
			// Total bytes written: the length field, the encrypted body and the MAC.
			return 4 + encryptedLength + macSize;
		}

		private int AddPadding(byte[] buffer, int length)
		{
			// Example with blockSize 16: length 10 gives paddedLength 16 and paddingLength 5.
			// Length 13 gives paddingLength 2, which is below 4, so it grows to 18 and
			// paddedLength to 32.
			int paddedLength = (length / blockSize + 1) * blockSize;
			int paddingLength = paddedLength - length - 1;
			if (paddingLength < 4)
			{
				paddedLength += blockSize;
				paddingLength += blockSize;
			}
			int packetLength = length + paddingLength + 1;
			// The readers reject a nonzero top byte in the length field, so the packet length must
			// fit in three bytes.
			if (packetLength > 16777215)
			{
				throw new mijkt(xhmuy.ggaog, roihn.ihwnc(global::gp.he(55909), packetLength));
			}
			mzwzo.vogtw(buffer, 0, packetLength);
			buffer[4] = (byte)paddingLength;
			// Padding starts right after the padding-length byte at 4 and the payload bytes that
			// follow it. packetLength therefore equals paddedLength, the count encrypted from
			// offset 4.
			tughr(buffer, length + 5, paddingLength);
			return paddedLength;
		}

		public override void wgspn()
		{
			encryptor.Dispose();
			base.wgspn();
		}
	}
}
