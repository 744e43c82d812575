/*
 * Parses a type-31 message into two byte strings, read as prime then generator, and returns each
 * stored array through lesxf and ojmdr; the class has no writer.
 */
using System.Text;
using System.Security.Cryptography;
using System.Net.Sockets;

namespace lwble
{
	internal class tkvfz : jcsgo
	{
		public byte[] lesxf()
		{
			return this.prime;
		}

		public byte[] ojmdr()
		{
			return this.generator;
		}

		public tkvfz(byte[] buffer, int offset, int count, Encoding encoding)
		{
			vnyhb reader = new vnyhb(buffer, offset, count, encoding);
			byte messageType = reader.kutwd();
			if (messageType != 31)
			{
				throw new rngnp(pwevj.eaijo, jxerz.mnfno("vpin5gjkp{ggqr851Nwggv*4", messageType));
			}
			this.prime = reader.fdlvi();
			this.generator = reader.fdlvi();
		}

		private readonly byte[] prime;

		private readonly byte[] generator;
	}
}
