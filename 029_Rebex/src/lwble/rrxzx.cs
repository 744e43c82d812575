/*
 * Channel open confirmation (code 91) with four uint fields: recipient channel, sender channel,
 * initial window size and maximum packet size. Both csnyw and the parsing constructor use exactly
 * this order, and parsing throws rngnp if the first byte is not 91.
 */
using System.Text;

namespace lwble
{
	// === SSH_MSG_CHANNEL_OPEN_CONFIRMATION ===

	internal class rrxzx : jcsgo
	{
		private uint recipientChannel;

		private uint senderChannel;

		private uint initialWindowSize;

		private uint maxPacketSize;

		// message serialization method
		public override void csnyw(tpbsu writer)
		{
			byte code = 91;
			jcsgo.dmgmj(writer, code);
			jcsgo.uqizs(writer, recipientChannel);
			jcsgo.uqizs(writer, senderChannel);
			jcsgo.uqizs(writer, initialWindowSize);
			jcsgo.uqizs(writer, maxPacketSize);
		}

		public uint jqkvk
		{
			get
			{
				return recipientChannel;
			}
		}

		public uint zdwld
		{
			get
			{
				return senderChannel;
			}
		}

		public uint zbgqj
		{
			get
			{
				return initialWindowSize;
			}
		}

		public int byraf
		{
			get
			{
				// The maximum packet size is clamped to the int range. For example, 2147483648
				// yields 2147483647, while 32768 passes through unchanged, so callers never see a
				// negative value.
				if (maxPacketSize <= int.MaxValue)
				{
					return (int)maxPacketSize;
				}
				return int.MaxValue;
			}
		}

		// message deserialization constructor
		public rrxzx(byte[] buffer, int offset, int count, Encoding encoding)
		{
			vnyhb reader = new vnyhb(buffer, offset, count, encoding);
			byte code = reader.kutwd();
			if (code != 91)
			{
				throw new rngnp(pwevj.eaijo, jxerz.mnfno("Invalid message code ({0})", code));
			}
			recipientChannel = reader.skime();
			senderChannel = reader.skime();
			initialWindowSize = reader.skime();
			maxPacketSize = reader.skime();
		}

		public rrxzx(uint recipientChannel, uint senderChannel, uint initialWindowSize, uint maxPacketSize)
		{
			this.recipientChannel = recipientChannel;
			this.senderChannel = senderChannel;
			this.initialWindowSize = initialWindowSize;
			this.maxPacketSize = maxPacketSize;
		}
	}
}
