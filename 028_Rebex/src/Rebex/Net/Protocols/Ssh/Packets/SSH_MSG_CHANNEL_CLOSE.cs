/*
 * Carries a single channel number for the channel-close message. One constructor parses it from a
 * received buffer, the other takes a local channel for sending, and WriteValue writes it back as a
 * 32-bit integer.
 */
using System;

namespace Rebex.Net.Protocols.Ssh.Packets
{
	internal class SSH_MSG_CHANNEL_CLOSE : SshPacket
	{
		private readonly int _channelId;

		protected override void WriteValue(SshBuffer buf)
		{
			buf.Write(_channelId);
		}

		public SSH_MSG_CHANNEL_CLOSE(SshBuffer buf) : base(SshMessage.SSH_MSG_CHANNEL_CLOSE)
		{
			try
			{
				_channelId = buf.ReadInt32();
			}
			catch (Exception ex)
			{
				// Any exception from the read is rethrown as a protocol-error SshException, with
				// the original kept as the inner exception.
				throw new SshException(false, SshDisconnectReason.PROTOCOL_ERROR, cf.cu(28454), ex);
			}
		}

		public SSH_MSG_CHANNEL_CLOSE(int localChannel) : base(SshMessage.SSH_MSG_CHANNEL_CLOSE)
		{
			_channelId = localChannel;
		}

		public int ChannelId => _channelId;
	}
}
