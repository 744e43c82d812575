/*
 * Request-failure message (code 82) with no body. Serialization writes only the code byte. Parsing
 * only checks that the first byte is 82, throws rngnp otherwise, and reads nothing after it.
 */
using System.Text;

namespace lwble
{
	// === SSH_MSG_REQUEST_FAILURE ===

	internal class otckl : jcsgo
	{
		// message serialization method
		public override void csnyw(tpbsu writer)
		{
			byte code = 82;
			jcsgo.dmgmj(writer, code);
		}

		// message deserialization constructor
		public otckl(byte[] buffer, int offset, int count, Encoding encoding)
		{
			vnyhb reader = new vnyhb(buffer, offset, count, encoding);
			byte code = reader.kutwd();
			if (code != 82)
			{
				throw new rngnp(pwevj.eaijo, jxerz.mnfno("Invalid message code ({0})", code));
			}
		}

		public otckl()
		{
		}
	}
}
