/*
 * Holds the verify data of a Finished handshake message and writes it after the 4-byte header that
 * the base class writes.
 */
using System;

namespace przdo
{
	internal class apbaq : uzhry
	{
		private byte[] verifyData;

		/// <summary>
		/// The size is the 4-byte handshake header plus the verify data.
		/// </summary>
		public override int annko => 4 + verifyData.Length;

		public override void cqehq(byte[] buffer, int offset)
		{
			base.cqehq(buffer, offset);
			verifyData.CopyTo(buffer, offset + 4);
		}

		public byte[] eeqzm => verifyData;

		public apbaq(byte[] buffer, int offset, int length)
			: base(Rebex.Net.HandshakeType.Finished)
		{
			// A body needs at least one byte after the 4-byte header. For example, a length of 16
			// leaves 12 bytes of verify data.
			if (length < 5)
			{
				throw new rgezs((qgxwh)50, gp.he(54473));
			}
			verifyData = new byte[length - 4];
			Array.Copy(buffer, offset + 4, verifyData, 0, length - 4);
		}

		public apbaq(byte[] data)
			: base(Rebex.Net.HandshakeType.Finished)
		{
			verifyData = data;
		}
	}
}
