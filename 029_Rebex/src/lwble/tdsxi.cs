/*
 * Parses a type-51 message into a name list of methods, read through kdpve, followed by a
 * partial-success flag. dstin and nmqkb return them as read; the class has no writer.
 */
using System.Text;
using System.Security.Cryptography;
using System.Net.Sockets;

namespace lwble
{
	internal class tdsxi : jcsgo
	{
		public string[] dstin
		{
			get
			{
				return this.methods;
			}
		}

		public bool nmqkb
		{
			get
			{
				return this.partialSuccess;
			}
		}

		public tdsxi(byte[] buffer, int offset, int count, Encoding encoding)
		{
			vnyhb reader = new vnyhb(buffer, offset, count, encoding);
			byte messageType = reader.kutwd();
			if (messageType != 51)
			{
				throw new rngnp(pwevj.eaijo, jxerz.mnfno("vpin5gjkp{ggqr851Nwggv*4", messageType));
			}
			this.methods = reader.kdpve();
			this.partialSuccess = reader.tpzao();
		}

		private string[] methods;

		private bool partialSuccess;
	}
}
