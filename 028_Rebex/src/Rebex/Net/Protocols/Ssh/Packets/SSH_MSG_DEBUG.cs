/*
 * Represents a debug message: an always-display flag, message text and a language tag. It is
 * either parsed from a buffer or built for sending, and all three fields are written in that
 * order.
 */
using System;

namespace Rebex.Net.Protocols.Ssh.Packets
{
	internal class SSH_MSG_DEBUG : SshPacket
	{
		private readonly bool _alwaysDisplay;
		private readonly string _message;
		private readonly string _languageTag;

		protected override void WriteValue(SshBuffer buf)
		{
			buf.Write(_alwaysDisplay);
			buf.Write(_message);
			buf.Write(_languageTag);
		}

		public SSH_MSG_DEBUG(SshBuffer buf) : base(SshMessage.SSH_MSG_DEBUG)
		{
			try
			{
				_alwaysDisplay = buf.ReadBool();
				_message = buf.ReadString();
				_languageTag = buf.ReadString();
			}
			catch (Exception ex)
			{
				throw new SshException(false, SshDisconnectReason.PROTOCOL_ERROR, cf.cu(28454), ex);
			}
		}

		public SSH_MSG_DEBUG(bool alwaysDisplay, string message) : base(SshMessage.SSH_MSG_DEBUG)
		{
			_alwaysDisplay = alwaysDisplay;
			_message = message;
			// Outgoing debug messages always carry an empty language tag.
			_languageTag = "";
		}
	}
}
