/*
 * Builds or parses a type-5 message whose only field is a service name. csnyw writes the type byte
 * and then the name, and the buffer constructor reads them back in that same order.
 */
using System.Text;
using System.Security.Cryptography;
using System.Net.Sockets;

namespace lwble
{
	internal class dbcbl : jcsgo
	{
		public override void csnyw(tpbsu writer)
		{
			jcsgo.dmgmj(writer, 5);
			jcsgo.mkzpz(writer, this.serviceName);
		}

		public dbcbl(string serviceName)
		{
			this.serviceName = serviceName;
		}

		public dbcbl(byte[] buffer, int offset, int count, Encoding encoding)
		{
			vnyhb reader = new vnyhb(buffer, offset, count, encoding);
			byte messageType = reader.kutwd();
			// Any other leading byte throws rngnp before the name is read, so a wrong message
			// never yields a partly filled object.
			if (messageType != 5)
			{
				throw new rngnp(pwevj.eaijo, jxerz.mnfno("vpin5gjkp{ggqr851Nwggv*4", messageType));
			}
			this.serviceName = reader.zexuh();
		}

		private string serviceName;
	}
}
