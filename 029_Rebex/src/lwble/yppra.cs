/*
 * Builds or parses a type-3 message whose only field is a sequence number. csnyw writes it with
 * yyjul, and the parser reads it with qxlyo after checking the type byte.
 */
using System.Text;
using System.Security.Cryptography;
using System.Net.Sockets;

namespace lwble
{
	internal class yppra : jcsgo
	{
		public override void csnyw(tpbsu writer)
		{
			jcsgo.dmgmj(writer, 3);
			jcsgo.yyjul(writer, this.sequenceNumber);
		}

		public yppra(int sequenceNumber)
		{
			this.sequenceNumber = sequenceNumber;
		}

		public yppra(byte[] buffer, int offset, int count, Encoding encoding)
		{
			vnyhb reader = new vnyhb(buffer, offset, count, encoding);
			byte messageType = reader.kutwd();
			if (messageType != 3)
			{
				// Any other type byte throws rngnp, so sequenceNumber is set only from a type-3
				// message.
				throw new rngnp(pwevj.eaijo, jxerz.mnfno("vpin5gjkp{ggqr851Nwggv*4", messageType));
			}
			this.sequenceNumber = reader.qxlyo();
		}

		private int sequenceNumber;
	}
}
