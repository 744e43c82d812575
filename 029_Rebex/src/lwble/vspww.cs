/*
 * Builds or parses a type-61 message with one byte string. The data constructor is for sending,
 * and the buffer constructor checks the type byte before reading the string with fdlvi.
 */
using System.Text;
using System.Security.Cryptography;
using System.Net.Sockets;

namespace lwble
{
	internal class vspww : ixoqg
	{
		public override void csnyw(tpbsu writer)
		{
			jcsgo.dmgmj(writer, 61);
			jcsgo.tggxo(writer, this.data, false);
		}

		public byte[] djuis
		{
			get
			{
				return this.data;
			}
		}

		public vspww(byte[] data)
		{
			this.data = data;
		}

		public vspww(byte[] buffer, int offset, int count, Encoding encoding)
		{
			vnyhb reader = new vnyhb(buffer, offset, count, encoding);
			byte messageType = reader.kutwd();
			if (messageType != 61)
			{
				throw new rngnp(pwevj.eaijo, jxerz.mnfno("vpin5gjkp{ggqr851Nwggv*4", messageType));
			}
			// data is exposed unchanged by djuis.
			this.data = reader.fdlvi();
		}

		private byte[] data;
	}
}
