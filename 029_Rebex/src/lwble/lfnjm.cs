/*
 * Represents a channel request (code 98) carrying a recipient channel, a request type, a reply
 * flag and an optional payload. When built for sending, the payload is made by encoding string and
 * uint arguments in order. When parsed, the raw payload is kept, and omzif later decodes it for
 * "env" and "pty-req" and calls the matching handler method.
 */
using System;
using System.Text;

namespace lwble
{
	// === SSH_MSG_CHANNEL_REQUEST ===

	internal class lfnjm : jcsgo
	{
		private uint recipientChannel;

		private string requestType;

		private byte[] requestData;

		private bool wantReply;

		// message serialization method
		public override void csnyw(tpbsu writer)
		{
			byte code = 98;
			jcsgo.dmgmj(writer, code);
			jcsgo.uqizs(writer, recipientChannel);
			jcsgo.mkzpz(writer, requestType);
			jcsgo.qmdxc(writer, wantReply);
			// requestData is null when the message was built without arguments, and then nothing
			// follows the reply flag.
			if (requestData != null)
			{
				jcsgo.tggxo(writer, requestData, true);
			}
		}

		public string wgxcn
		{
			get
			{
				return requestType;
			}
		}

		public bool rjace
		{
			get
			{
				return wantReply;
			}
		}

		public void omzif(vkzqn handler)
		{
			// The payload is decoded with bdnvk.chbdp, whatever encoding was used to parse the
			// message. Request types other than the two cases below are ignored without error.
			vnyhb reader = new vnyhb(requestData, 0, requestData.Length, bdnvk.chbdp);
			switch (requestType)
			{
			case "env":
			{
				string name = reader.zexuh();
				bool flag = reader.tpzao();
				string value = reader.zexuh();
				handler.nlxoy(name, flag, value);
				break;
			}
			case "pty-req":
			{
				// For "pty-req", only the first uint of the payload is read and passed on.
				uint number = reader.skime();
				handler.vwqqq(number);
				break;
			}
			}
		}

		// message deserialization constructor
		public lfnjm(byte[] buffer, int offset, int count, Encoding encoding)
		{
			vnyhb reader = new vnyhb(buffer, offset, count, encoding);
			byte code = reader.kutwd();
			if (code != 98)
			{
				throw new rngnp(pwevj.eaijo, jxerz.mnfno("Invalid message code ({0})", code));
			}
			recipientChannel = reader.skime();
			requestType = reader.zexuh();
			wantReply = reader.tpzao();
			requestData = reader.snqiz();
		}

		public lfnjm(uint recipientChannel, string requestType, bool wantReply, Encoding encoding, params object[] args)
		{
			this.recipientChannel = recipientChannel;
			this.requestType = requestType;
			this.wantReply = wantReply;
			// Null or empty args leave requestData null.
			if (args != null && args.Length != 0)
			{
				tpbsu writer = new tpbsu(encoding);
				for (int i = 0; i < args.Length; i++)
				{
					object arg = args[i];
					// Each argument must be a string or a boxed uint. A boxed int fails the uint
					// test and throws NotSupportedException.
					if (!(arg is string))
					{
						if (!(arg is uint))
						{
							throw new NotSupportedException();
						}
						jcsgo.uqizs(writer, (uint)arg);
					}
					else
					{
						jcsgo.mkzpz(writer, (string)arg);
					}
				}
				requestData = writer.ToArray();
			}
		}
	}
}
