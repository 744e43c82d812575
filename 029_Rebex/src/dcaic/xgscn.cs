/*
 * Bodiless hnyox.egxeq message: its size is only the 4-byte header, and the parsing constructor
 * ignores its buffer.
 */
using Rebex.Security.Cryptography;

namespace dcaic
{
	internal class xgscn : wkyzs
	{
		public override int fqwne
		{
			get
			{
				return 4;
			}
		}

		public override void zswja(byte[] p0, int p1)
		{
			base.zswja(p0, p1);
		}

		public xgscn(byte[] buffer, int offset, int length) : base(hnyox.egxeq)
		{
		}

		public xgscn() : base(hnyox.egxeq)
		{
		}
	}
}
