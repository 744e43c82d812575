/*
 * Represents the disconnect message, which holds a numeric reason code, a description and a
 * language tag, either parsed from a buffer or built from an SshDisconnectReason.
 */
using System;

namespace Rebex.Net.Protocols.Ssh.Packets
{
	internal class SSH_MSG_DISCONNECT : SshPacket
	{
		private readonly int _reason;
		private readonly string _description;
		private readonly string _languageTag;

		protected override void WriteValue(SshBuffer buf)
		{
			buf.Write(_reason);
			buf.Write(_description);
			buf.Write(_languageTag);
		}

		public SSH_MSG_DISCONNECT(SshBuffer buf) : base(SshMessage.SSH_MSG_DISCONNECT)
		{
			try
			{
				_reason = buf.ReadInt32();
				try
				{
					_description = buf.ReadString();
					_languageTag = buf.ReadString();
				}
				catch (SshBufferException)
				{
					// If the description or the tag can't be read, the reason code is still kept,
					// and a fixed description with an empty tag is used instead. Only a failure to
					// read the reason itself becomes a protocol error.
					_description = cf.cu(21781);
					_languageTag = "";
				}
			}
			catch (Exception ex)
			{
				throw new SshException(false, SshDisconnectReason.PROTOCOL_ERROR, cf.cu(28454), ex);
			}
		}

		public SSH_MSG_DISCONNECT(SshDisconnectReason reason, string description) : base(SshMessage.SSH_MSG_DISCONNECT)
		{
			_reason = (int)reason;
			_description = description;
			_languageTag = "";
		}

		public int ReasonCode => _reason;
		public string Description => _description;

		/// <summary>
		/// Unlike the base default of true, a disconnect reports that it can't be deferred.
		/// </summary>
		public override bool CanBeDeferred => false;
	}
}
