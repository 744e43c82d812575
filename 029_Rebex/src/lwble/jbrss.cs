/*
 * Builds or parses a type-6 message with one service-name string. It has the same layout as the
 * type-5 class, so only the type byte tells the two apart.
 */
using System.Text;
using System.Security.Cryptography;
using System.Net.Sockets;

namespace lwble
{
	internal class jbrss : jcsgo
	{
		public override void csnyw(tpbsu writer)
		{
			jcsgo.dmgmj(writer, 6);
			jcsgo.mkzpz(writer, this.serviceName);
		}

		public jbrss(string serviceName)
		{
			this.serviceName = serviceName;
		}

		public jbrss(byte[] buffer, int offset, int count, Encoding encoding)
		{
			vnyhb reader = new vnyhb(buffer, offset, count, encoding);
			byte messageType = reader.kutwd();
			// A mismatched type byte throws rngnp before any string is read.
			if (messageType != 6)
			{
				throw new rngnp(pwevj.eaijo, jxerz.mnfno("vpin5gjkp{ggqr851Nwggv*4", messageType));
			}
			this.serviceName = reader.zexuh();
		}

		private string serviceName;
	}
}
