/*
 * Represents the channel-open failure message: a recipient channel, an SSH_OPEN_RESULT reason and
 * a description. It is either parsed from a buffer or built for sending. ReasonText turns the
 * reason into English text and may add the description, and ToString puts the message name in
 * front of that text.
 */
using System;

namespace Rebex.Net.Protocols.Ssh.Packets
{
	internal class SSH_MSG_CHANNEL_OPEN_FAILURE : SshPacket
	{
		private int _channel;
		private SSH_OPEN_RESULT _reason;
		private string _description;

		protected override void WriteValue(SshBuffer buf)
		{
			buf.Write(_channel);
			buf.Write((int)_reason);
			buf.Write(_description);
			buf.Write("");	// no language tag
		}

		public SSH_MSG_CHANNEL_OPEN_FAILURE(SshBuffer buf) : base(SshMessage.SSH_MSG_CHANNEL_OPEN_FAILURE)
		{
			try
			{
				_channel = buf.ReadInt32();
				// The reason is cast without a range check, so codes outside the enum are kept and
				// are later rendered by the default branch of ReasonText.
				_reason = (SSH_OPEN_RESULT)buf.ReadInt32();
				_description = buf.ReadString();
				buf.ReadString(); // ignore language tag
			}
			catch (Exception ex)
			{
				throw new SshException(false, SshDisconnectReason.PROTOCOL_ERROR, cf.cu(28454), ex);
			}
		}

		public SSH_MSG_CHANNEL_OPEN_FAILURE(int channel, SSH_OPEN_RESULT reason, string description)
			: base(SshMessage.SSH_MSG_CHANNEL_OPEN_FAILURE)
		{
			_channel = channel;
			_reason = reason;
			_description = description;
		}

		public int RecipientChannel => _channel;
		public SSH_OPEN_RESULT Reason => _reason;
		public string Description => _description;

		public override string ToString()
		{
			return "SSH_MSG_CHANNEL_OPEN_FAILURE: " + ReasonText;
		}
		public string ReasonText
		{
			get
			{
				string text;
				switch (_reason)
				{
					case SSH_OPEN_RESULT.SSH_OPEN_ADMINISTRATIVELY_PROHIBITED:
						text = "Connection administratively prohibited";
						break;
					case SSH_OPEN_RESULT.SSH_OPEN_CONNECT_FAILED:
						text = "Connection failed";
						break;
					case SSH_OPEN_RESULT.SSH_OPEN_RESOURCE_SHORTAGE:
						text = "Resource shortage";
						break;
					case SSH_OPEN_RESULT.SSH_OPEN_UNKNOWN_CHANNEL_TYPE:
						text = "Unknown channel type";
						break;
					default:
						// An undefined enum value's ToString yields its number, so for example
						// code 42 gives "SSH_MSG_CHANNEL_OPEN_FAILURE (42)".
						text = "SSH_MSG_CHANNEL_OPEN_FAILURE (" + _reason.ToString() + ")";
						break;
				}
				// add the returned description
				int len = _description.Length;
				const int minLen = 64;
				// The peer's description is appended only if it is shorter than 64 characters; a
				// longer one is dropped, and the text holds just the reason.
				if (len < minLen)
				{
					text += ": " + _description;
					if (!text.EndsWith(")")) text += ")";
				}
				return text;
			}
		}
	}
}
