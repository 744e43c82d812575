/*
 * Models a Finished handshake message: verify data placed after the 4-byte header that the base
 * class writes. It is either parsed from a buffer or built from given bytes, and utrpv serializes
 * it.
 */
using System;

// ReSharper disable once CheckNamespace
namespace enxhu
{
	internal class wcjch : ekhtm
	{
		private byte[] verifyData;

		public override int yjtaz
		{
			get
			{
				return 4 + this.verifyData.Length;
			}
		}

		public override void utrpv(byte[] buffer, int offset)
		{
			base.utrpv(buffer, offset);
			this.verifyData.CopyTo(buffer, offset + 4);
		}

		public byte[] agbba
		{
			get
			{
				return this.verifyData;
			}
		}

		public wcjch(byte[] buffer, int offset, int length)
			: base(oiqcs.Finished)
		{
			// length counts the header, so 5 is the minimum for one byte of data; a 16-byte
			// message yields 12.
			if (length < 5)
			{
				throw new xcnfi(cisrz.DecodeError, ex.fm(560));
			}
			this.verifyData = new byte[length - 4];
			Array.Copy(buffer, offset + 4, this.verifyData, 0, length - 4);
		}

		public wcjch(byte[] verifyData)
			: base(oiqcs.Finished)
		{
			this.verifyData = verifyData;
		}
	}
}
