/*
 * Builds or parses a type-64 message made of two integer codes followed by a description and a
 * language string. The built form always uses an empty language string. Only the description is
 * exposed, through qhiur.
 */
using System.Text;
using System.Security.Cryptography;
using System.Net.Sockets;

namespace lwble
{
	internal class ktgzz : jcsgo
	{
		public override void csnyw(tpbsu writer)
		{
			jcsgo.dmgmj(writer, 64);
			// Codes are held as int but written as uint, while the parser reads them back with
			// qxlyo. Writer and parser must keep the same order: code, subcode, description,
			// language.
			jcsgo.uqizs(writer, (uint)this.code);
			jcsgo.uqizs(writer, (uint)this.subCode);
			jcsgo.mkzpz(writer, this.description);
			jcsgo.mkzpz(writer, this.language);
		}

		public string qhiur
		{
			get
			{
				return this.description;
			}
		}

		public ktgzz(int code, int subCode, string description)
		{
			this.code = code;
			this.subCode = subCode;
			this.description = description;
			// The language field is never left null, so csnyw always has a string to write.
			this.language = "";
		}

		public ktgzz(byte[] buffer, int offset, int count, Encoding encoding)
		{
			vnyhb reader = new vnyhb(buffer, offset, count, encoding);
			byte messageType = reader.kutwd();
			if (messageType != 64)
			{
				throw new rngnp(pwevj.eaijo, jxerz.mnfno("vpin5gjkp{ggqr851Nwggv*4", messageType));
			}
			this.code = reader.qxlyo();
			this.subCode = reader.qxlyo();
			this.description = reader.zexuh();
			this.language = reader.zexuh();
		}

		private int code;

		private int subCode;

		private string description;

		private string language;
	}
}
