/*
 * Channel open failure (code 92) carrying a recipient channel, a reason code, a description and a
 * language tag, serialized in that order. Parsing throws rngnp unless the first byte is 92, and no
 * property exposes the language tag.
 */
using System.Text;

namespace lwble
{
	// === SSH_MSG_CHANNEL_OPEN_FAILURE ===

	internal class ugkqo : jcsgo
	{
		// message serialization method
		public override void csnyw(tpbsu writer)
		{
			byte code = 92;
			jcsgo.dmgmj(writer, code);
			jcsgo.uqizs(writer, recipientChannel);
			jcsgo.uqizs(writer, reasonCode);
			jcsgo.mkzpz(writer, description);
			jcsgo.mkzpz(writer, languageTag);
		}

		public uint kvjwk
		{
			get
			{
				return recipientChannel;
			}
		}

		public uint vqilv
		{
			get
			{
				return reasonCode;
			}
		}

		public string lbxjx
		{
			get
			{
				return description;
			}
		}

		private uint recipientChannel;

		private uint reasonCode;

		private string description;

		private string languageTag;

		// message constructor
		public ugkqo(uint recipientChannel, uint reasonCode, string description)
		{
			this.recipientChannel = recipientChannel;
			this.reasonCode = reasonCode;
			this.description = description;
			// The empty tag is still written as a string field, so the layout matches what the
			// parsing constructor reads.
			languageTag = "";
		}

		// message deserialization constructor
		public ugkqo(byte[] buffer, int offset, int count, Encoding encoding)
		{
			vnyhb reader = new vnyhb(buffer, offset, count, encoding);
			byte code = reader.kutwd();
			if (code != 92)
			{
				throw new rngnp(pwevj.eaijo, jxerz.mnfno("Invalid message code ({0})", code));
			}
			recipientChannel = reader.skime();
			reasonCode = reader.skime();
			description = reader.zexuh();
			languageTag = reader.zexuh();
		}
	}
}
