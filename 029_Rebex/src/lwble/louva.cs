/*
 * Outgoing channel data message (code 94) that writes the recipient channel and then count bytes
 * of data starting at offset. The array reference is stored, not copied, so that range must stay
 * unchanged until serialization.
 */
namespace lwble
{
	// === SSH_MSG_CHANNEL_DATA ===

	internal class louva : jcsgo
	{
		private uint recipientChannel;

		private byte[] data;

		private int offset;

		private int count;

		// message serialization method
		public override void csnyw(tpbsu writer)
		{
			byte code = 94;
			jcsgo.dmgmj(writer, code);
			jcsgo.uqizs(writer, recipientChannel);
			jcsgo.tcsqq(writer, data, offset, count, false);
		}

		// message constructor
		public louva(uint recipientChannel, byte[] data, int offset, int count)
		{
			this.recipientChannel = recipientChannel;
			this.data = data;
			this.offset = offset;
			this.count = count;
		}
	}
}
