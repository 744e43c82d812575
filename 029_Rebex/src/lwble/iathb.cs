/*
 * Parses a type-60 message whose body is a single byte string, turns that string into a vgbrb
 * through vgbrb.kwtov, and exposes the result through qdrmu.
 */
using System.Text;
using System.Security.Cryptography;
using System.Net.Sockets;

namespace lwble
{
	internal class iathb : jcsgo
	{
		public vgbrb qdrmu
		{
			get
			{
				return this.key;
			}
		}

		public iathb(byte[] buffer, int offset, int count, Encoding encoding)
		{
			vnyhb reader = new vnyhb(buffer, offset, count, encoding);
			byte messageType = reader.kutwd();
			if (messageType != 60)
			{
				throw new rngnp(pwevj.eaijo, jxerz.mnfno("vpin5gjkp{ggqr851Nwggv*4", messageType));
			}
			byte[] array = reader.fdlvi();
			this.key = vgbrb.kwtov(array);
		}

		private vgbrb key;
	}
}
