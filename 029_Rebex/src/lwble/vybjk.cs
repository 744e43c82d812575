/*
 * Message with code 65 whose body is a single byte array, written with tggxo (flag false) and read
 * back with fdlvi. Parsing always uses bdnvk.chbdp and takes no encoding argument. The plain
 * constructor stores the caller's array reference.
 */
namespace lwble
{
	internal class vybjk : jcsgo
	{
		// message serialization method
		public override void csnyw(tpbsu writer)
		{
			byte code = 65;
			jcsgo.dmgmj(writer, code);
			jcsgo.tggxo(writer, data, false);
		}

		public byte[] bxrin
		{
			get
			{
				return data;
			}
		}

		private byte[] data;

		// plain message constructor
		public vybjk(byte[] data)
		{
			this.data = data;
		}

		// message deserialization constructor
		public vybjk(byte[] buffer, int offset, int count)
		{
			vnyhb reader = new vnyhb(buffer, offset, count, bdnvk.chbdp);
			byte code = reader.kutwd();
			if (code != 65)
			{
				throw new rngnp(pwevj.eaijo, jxerz.mnfno("Invalid message code ({0})", code));
			}
			data = reader.fdlvi();
		}
	}
}
