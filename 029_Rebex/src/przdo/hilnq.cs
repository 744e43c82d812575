/*
 * A single-byte message sent under record type ssyyk.sbcci whose body is always 1; zzvvx holds one
 * shared instance.
 */
using Rebex.IO;
using Rebex.Security.Cryptography;

namespace przdo
{
	internal class hilnq : acrum
	{
		public static readonly hilnq zzvvx = new hilnq();

		public override int annko
		{
			get
			{
				return 1;
			}
		}

		public override void cqehq(byte[] buffer, int offset)
		{
			buffer[offset] = 1;
		}

		public hilnq()
		  : base(ssyyk.sbcci)
		{
		}
	}
}
