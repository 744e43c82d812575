/*
 * Represents a channel request: a request type, a want-reply flag and a payload that depends on
 * the type. The parsing constructor reads either a string, a string plus width and height, or
 * width and height plus two skipped integers, depending on which constant the type matches;
 * unmatched types read nothing more. The building constructors carry either a string value with
 * want-reply set, or an integer value with want-reply cleared.
 */
using System;

namespace Rebex.Net.Protocols.Ssh.Packets
{
	internal class SSH_MSG_CHANNEL_REQUEST : SshOptionalPacket
	{
		private string _requestType;
		private bool _wantReply;
		private int? _intValue;
		private string _stringValue;
		private int _width;
		private int _height;

		public string RequestType => _requestType;
		public string StringValue => _stringValue;
		public bool WantReply => _wantReply;
		public int Width => _width;
		public int Height => _height;

		public override void WriteValue(SshBuffer buf)
		{
			buf.Write(_requestType);
			buf.Write(_wantReply);
			// Only the value set by the building constructor is appended; a request with neither
			// writes just its type and flag.
			if (_stringValue != null)
				buf.Write(_stringValue);
			if (_intValue.HasValue)
				buf.Write(_intValue.Value);
		}

		public SSH_MSG_CHANNEL_REQUEST(SshBuffer buf) : base(SshMessage.SSH_MSG_CHANNEL_REQUEST)
		{
			try
			{
				_requestType = buf.ReadString();
				_wantReply = buf.ReadBool();
				string requestType = _requestType;
				if (requestType != cf.cu(26853))
				{
					if (requestType == cf.cu(27699) || requestType == cf.cu(27420))
					{
						_stringValue = buf.ReadString();
					}
					else if (requestType == cf.cu(27710))
					{
						_stringValue = buf.ReadString();
						// Width and Height are set only for these two request types and stay 0 for
						// all others.
						_width = buf.ReadInt32();
						_height = buf.ReadInt32();
					}
					else if (requestType == cf.cu(28102))
					{
						_width = buf.ReadInt32();
						_height = buf.ReadInt32();
						// Two further integers are consumed and discarded so that the buffer
						// position moves past them.
						buf.ReadInt32();
						buf.ReadInt32();
					}
				}
			}
			catch (Exception ex)
			{
				throw new SshException(false, SshDisconnectReason.PROTOCOL_ERROR, cf.cu(28454), ex);
			}
		}

		public SSH_MSG_CHANNEL_REQUEST(string requestType, string value) : base(SshMessage.SSH_MSG_CHANNEL_REQUEST)
		{
			_requestType = requestType;
			_stringValue = value;
			_wantReply = true;
		}

		public SSH_MSG_CHANNEL_REQUEST(string requestType, int value) : base(SshMessage.SSH_MSG_CHANNEL_REQUEST)
		{
			_requestType = requestType;
			_wantReply = false;
			_intValue = value;
		}
	}
}
