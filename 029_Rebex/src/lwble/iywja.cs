/*
 * Parses a message holding three byte strings and returns each stored array unchanged through its
 * own accessor. The protected constructor takes the expected type so a subclass can reuse the same
 * layout. The public constructor expects incxi.dcmtw.
 */
using System.Text;
using System.Security.Cryptography;
using System.Net.Sockets;

namespace lwble
{
	internal class iywja : jcsgo
	{
		public byte[] uyokh()
		{
			return this.serverValue;
		}

		public byte[] dubut()
		{
			return this.signature;
		}

		public byte[] jhaqp()
		{
			return this.hostKey;
		}

		protected iywja(byte[] buffer, int offset, int count, incxi expectedType, Encoding encoding)
		{
			vnyhb reader = new vnyhb(buffer, offset, count, encoding);
			byte messageType = reader.kutwd();
			if (messageType != (byte)expectedType)
			{
				throw new rngnp(pwevj.eaijo, jxerz.mnfno("vpin5gjkp{ggqr851Nwggv*4", messageType));
			}
			// The three reads must stay in this order, host key, server value, signature; swapping
			// them would hand the wrong bytes to the accessors.
			this.hostKey = reader.fdlvi();
			this.serverValue = reader.fdlvi();
			this.signature = reader.fdlvi();
		}

		public iywja(byte[] buffer, int offset, int count, Encoding encoding) : this(buffer, offset, count, incxi.dcmtw, encoding)
		{
		}

		private byte[] hostKey;

		private byte[] serverValue;

		private byte[] signature;
	}
}
