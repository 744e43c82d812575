/*
 * Represents the channel-open confirmation: two channel numbers, an initial window size and a
 * maximum packet size. It is either parsed from a received buffer or built for sending, and
 * WriteValue writes the four values in the order the parser reads them.
 */
using System;

namespace Rebex.Net.Protocols.Ssh.Packets
{
	internal class SSH_MSG_CHANNEL_OPEN_CONFIRMATION : SshPacket
	{
		private int _localChannel;
		private int _remoteChannel;
		private uint _initWindowSize;
		private uint _maxPacketSize;

		protected override void WriteValue(SshBuffer buf)
		{
			buf.Write(_localChannel);
			buf.Write(_remoteChannel);
			buf.Write(_initWindowSize);
			buf.Write(_maxPacketSize);
		}

		public SSH_MSG_CHANNEL_OPEN_CONFIRMATION(SshBuffer buf) : base(SshMessage.SSH_MSG_CHANNEL_OPEN_CONFIRMATION)
		{
			try
			{
				_localChannel = buf.ReadInt32();
				_remoteChannel = buf.ReadInt32();
				// The window and packet sizes are read unsigned, so values above int.MaxValue stay
				// positive.
				_initWindowSize = buf.ReadUInt32();
				_maxPacketSize = buf.ReadUInt32();
			}
			catch (Exception ex)
			{
				throw new SshException(false, SshDisconnectReason.PROTOCOL_ERROR, cf.cu(28454), ex);
			}
		}

		public SSH_MSG_CHANNEL_OPEN_CONFIRMATION(int localChannel, int remoteChannel, uint initWindowSize) 
			: base(SshMessage.SSH_MSG_CHANNEL_OPEN_CONFIRMATION)
		{
			_localChannel = localChannel;
			_remoteChannel = remoteChannel;
			_initWindowSize = initWindowSize;
			// As with channel-open, outgoing confirmations fix the maximum packet size at 65536
			// bytes.
			_maxPacketSize = 65536u;
		}

		public int LocalChannel => _localChannel;
		public int RemoteChannel => _remoteChannel;
		public uint InitWindowSize => _initWindowSize;
		public uint MaxPacketSize => _maxPacketSize;
	}
}
