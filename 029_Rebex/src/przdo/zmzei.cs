/*
 * Protects an outgoing record in place by appending its digest, adding optional padding and a
 * leading random block, encrypting from offset 5, and rewriting the length in bytes 3 and 4.
 */
using System;
using System.Security.Cryptography;
using nnpjc;

namespace przdo
{
	internal class zmzei : wfwri
	{
		private ICryptoTransform kaput;

		private bool zwcfx;

		private readonly int pqtdi;

		private readonly RandomNumberGenerator ptwku;

		public override ICryptoTransform xymrg => kaput;

		public zmzei(lhecm p0, ICryptoTransform p1, bool p2, gmdab p3)
			: base(p0, p3)
		{
			kaput = p1;
			zwcfx = p2;
			pqtdi = kaput.InputBlockSize;
			ptwku = RandomNumberGenerator.Create();
		}

		/// <summary>
		/// p1 counts the 5-byte header too, and p0 needs room for the returned length.
		/// </summary>
		public override int sbvhh(byte[] p0, int p1)
		{
			byte[] array = pqtet(p0, 0, p1);
			int num2;
			if (!zwcfx)
			{
				num2 = p1 + array.Length;
				kaput.TransformBlock(p0, 5, p1 - 5, p0, 5);
				kaput.TransformBlock(array, 0, array.Length, p0, p1);
			}
			else
			{
				// Pads body, digest and one length byte to whole blocks. Example: block 16, p1 35
				// and digest 20 give (30+20+1)%16 = 3, so num is 13, num2 is 69 and the encrypted
				// length is 64.
				int num = (pqtdi - (p1 - 5 + array.Length + 1) % pqtdi) % pqtdi;
				num2 = p1 + array.Length + 1 + num;
				Buffer.BlockCopy(array, 0, p0, p1, array.Length);
				switch (zavfx)
				{
				case gmdab.lhopm:
					ptwku.GetBytes(p0, p1 + array.Length, num);
					p0[p1 + array.Length + num] = (byte)num;
					break;
				case gmdab.zdati:
					for (int i = 0; i <= num; i++)
					{
						p0[p1 + array.Length + i] = (byte)num;
					}
					break;
				case gmdab.vzybz:
				case gmdab.ypjjo:
					// Shifts the content one block to the right and fills the freed block with
					// random bytes, adding that block to both lengths.
					Buffer.BlockCopy(p0, 5, p0, 5 + pqtdi, p1 + array.Length);
					p1 += pqtdi;
					num2 += pqtdi;
					ptwku.GetBytes(p0, 5, pqtdi);
					for (int i = 0; i <= num; i++)
					{
						p0[p1 + array.Length + i] = (byte)num;
					}
					break;
				}
				kaput.TransformBlock(p0, 5, num2 - 5, p0, 5);
			}
			p0[3] = (byte)((num2 - 5) >> 8);
			p0[4] = (byte)((num2 - 5) & 0xFF);
			// The counter advances after each record, so the next digest uses the next value.
			otcmp();
			return num2;
		}

		public override void sbhzi()
		{
			kaput.Dispose();
			ptwku.Dispose();
			base.sbhzi();
		}
	}
}
