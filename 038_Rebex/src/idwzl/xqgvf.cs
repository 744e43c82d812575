/*
 * Computes a 16-bit CRC, most significant bit first, with polynomial 0x1021 and a start value of
 * zero set by yavph. The static constructor fills a 256-entry table once; ddyqd and zgnnf fold in
 * one byte or a range per lookup, and mkgkf reads or overrides the running value.
 */
namespace idwzl
{
	internal class xqgvf
	{
		// for more details see http://reveng.sourceforge.net/crc-catalogue/16.htm
		private static ushort[] crcTable;
		static xqgvf()
		{
			crcTable = new ushort[256];
			for (int i = 0; i < 256; i++)
			{
				int crc = 0;
				int val = i << 8;
				for (int j = 0; j < 8; j++)
				{
					if (((crc ^ val) & 0x8000) != 0)
					{
						crc <<= 1;
						val <<= 1;
						crc ^= 0x1021;
					}
					else
					{
						crc <<= 1;
						val <<= 1;
					}
				}
				crcTable[i] = (ushort)crc;
			}
		}
		private ushort checksum;

		public xqgvf()
		{
			this.yavph ();
		}

		public ushort mkgkf
		{
			get { return this.checksum; }
			set { this.checksum = value; }
		}

		public void yavph ()
		{
			this.checksum = 0; // for XModem this is standard value
		}

		public void ddyqd (byte value)
		{
			// checksum >> 8 is at most 255, so XOR with a byte always indexes within the table.
			this.checksum = (ushort)((this.checksum << 8) ^ crcTable [((this.checksum >> 8) ^ value)]);
		}

		public void zgnnf (byte[] array, int index, int count)
		{
			for (var i = 0; i < count; i++)
			{
				this.checksum = (ushort)((this.checksum << 8) ^ crcTable [((this.checksum >> 8) ^ array [index++])]);
			}
		}
	}
}
