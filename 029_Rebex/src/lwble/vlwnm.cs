/*
 * Window adjust message (code 93) pairing a recipient channel with a number of bytes to add to
 * that channel's window. It can be built for sending or parsed, and both paths use the same
 * layout: the code byte, then two uints.
 */
using System.Text;

namespace lwble
{
	// === SSH_MSG_CHANNEL_WINDOW_ADJUST ===

	internal class vlwnm : jcsgo
	{
		private uint recipientChannel;

		private uint bytesToAdd;

		// message serialization method
		public override void csnyw(tpbsu writer)
		{
			byte code = 93;
			jcsgo.dmgmj(writer, code);
			jcsgo.uqizs(writer, recipientChannel);
			jcsgo.uqizs(writer, bytesToAdd);
		}

		public uint kjbfh
		{
			get
			{
				return recipientChannel;
			}
		}

		public uint kalto
		{
			get
			{
				return bytesToAdd;
			}
		}

		// message constructor
		public vlwnm(uint recipientChannel, uint bytesToAdd)
		{
			this.recipientChannel = recipientChannel;
			this.bytesToAdd = bytesToAdd;
		}

		// message deserialization constructor
		public vlwnm(byte[] buffer, int offset, int count, Encoding encoding)
		{
			vnyhb reader = new vnyhb(buffer, offset, count, encoding);
			byte code = reader.kutwd();
			if (code != 93)
			{
				throw new rngnp(pwevj.eaijo, jxerz.mnfno("Invalid message code ({0})", code));
			}
			// The read order must match csnyw: channel first, then the byte count.
			recipientChannel = reader.skime();
			bytesToAdd = reader.skime();
		}
	}
}
