/*
 * Parses a message holding a host key, a server value and a signature, in that order, using the
 * same layout as iywja. kukpo can rewrap the signature before returning it. The protected
 * constructor lets subclasses such as iwred demand another type byte.
 */
using System.Text;
using System.Security.Cryptography;
using System.Net.Sockets;

namespace lwble
{
	internal class kxifl : jcsgo
	{
		public byte[] loyuz()
		{
			return this.serverValue;
		}

		/// <summary>
		/// The signature is wrapped only when it is exactly 40 bytes long and the host key's
		/// leading string is "ssh-dss". The new blob holds that name followed by the signature
		/// written with tggxo and the false flag. Any other length or key type returns the stored
		/// signature unchanged.
		/// </summary>
		public byte[] kukpo()
		{
			int num = this.signature.Length;
			if (num == 40)
			{
				// The host key's name is read with bdnvk.chbdp rather than the message encoding.
				vnyhb reader = new vnyhb(this.hostKey, 0, this.hostKey.Length, bdnvk.chbdp);
				string text = reader.zexuh();
				if (text == "ssh-dss")
				{
					tpbsu writer = new tpbsu(bdnvk.chbdp);
					jcsgo.mkzpz(writer, text);
					jcsgo.tggxo(writer, this.signature, false);
					return writer.ToArray();
				}
			}
			return this.signature;
		}

		public byte[] acozc()
		{
			return this.hostKey;
		}

		protected kxifl(byte[] buffer, int offset, int count, incxi expectedType, Encoding encoding)
		{
			vnyhb reader = new vnyhb(buffer, offset, count, encoding);
			byte messageType = reader.kutwd();
			if (messageType != (byte)expectedType)
			{
				throw new rngnp(pwevj.eaijo, jxerz.mnfno("vpin5gjkp{ggqr851Nwggv*4", messageType));
			}
			this.hostKey = reader.fdlvi();
			this.serverValue = reader.fdlvi();
			this.signature = reader.fdlvi();
		}

		public kxifl(byte[] buffer, int offset, int count, Encoding encoding) : this(buffer, offset, count, incxi.dcmtw, encoding)
		{
		}

		private byte[] hostKey;

		private byte[] serverValue;

		private byte[] signature;
	}
}
