/*
 * Keeps an 8-byte big-endian counter and computes a digest of the counter plus record bytes with
 * lhecm. Derived classes call pqtet for each record and then otcmp to advance the counter.
 */
using System;
using System.Security.Cryptography;

namespace przdo
{
	internal abstract class wfwri : boshj
	{
		private lhecm grosk;

		private gmdab zqubn;

		private readonly byte[] drmdx = new byte[8];

		public gmdab zavfx => zqubn;

		public byte[] kbjiq => drmdx;

		public wfwri(lhecm p0, gmdab p1)
		{
			grosk = p0;
			zqubn = p1;
		}

		public void otcmp()
		{
			// Increments from the last byte with carry, so when all eight bytes are 0xFF the
			// counter wraps to zero.
			for (int num = 7; num >= 0; num--)
			{
				if (drmdx[num] < byte.MaxValue)
				{
					drmdx[num]++;
					return;
				}
				drmdx[num] = 0;
			}
			Array.Clear(drmdx, 0, 8);
		}

		public byte[] pqtet(byte[] p0, int p1, int p2)
		{
			grosk.gimdd();
			grosk.cltej(drmdx, 0, 8);
			if ((int)zqubn >= 769)
			{
				grosk.cltej(p0, p1, p2);
			}
			else
			{
				// Below 769, byte p1 is hashed and bytes p1+1 and p1+2 are skipped. For example,
				// p1 0 and p2 20 hashes byte 0 and bytes 3 to 19.
				grosk.cltej(p0, p1, 1);
				grosk.cltej(p0, p1 + 3, p2 - 3);
			}
			return grosk.vgfke();
		}

		public override void sbhzi()
		{
			((IDisposable)grosk).Dispose();
			base.sbhzi();
		}
	}
}
