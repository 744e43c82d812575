/*
 * Represents the channel-open message, which names a channel type and carries the sender's channel
 * number, initial window size and maximum packet size. A parsing constructor reads these fields
 * from a received buffer. Two building constructors prepare an outgoing message, and the second of
 * them adds a target host and port plus the originating endpoint. WriteValue writes the fields in
 * the same order the parser reads them.
 */
using System;
using Rebex.Net.Protocols.Ssh.Packets;
using System.Net;

namespace Rebex.Net.Protocols.Ssh.Packets
{
	internal class SSH_MSG_CHANNEL_OPEN : SshPacket
	{
		private string _channelType;
		private int _senderChannel;
		private uint _initWindowSize;
		private uint _maxPacketSize;
		private string _host;
		private int _port;
		private string _originatorAddress;
		private int _originatorPort;

		public string Host => _host;
		public int Port => _port;

		protected override void WriteValue(SshBuffer buf)
		{
			buf.Write(_channelType);
			buf.Write(_senderChannel);
			buf.Write(_initWindowSize);
			buf.Write(_maxPacketSize);
			// The four extra fields follow the common header only when the channel type equals
			// this constant; for any other type they are not written.
			if (_channelType == cf.cu(24756))
			{
				buf.Write(_host);
				buf.Write(_port);
				buf.Write(_originatorAddress);
				buf.Write(_originatorPort);
			}
		}

		public SSH_MSG_CHANNEL_OPEN(SshBuffer buf) : base(SshMessage.SSH_MSG_CHANNEL_OPEN)
		{
			try
			{
				_channelType = buf.ReadString();
				_senderChannel = buf.ReadInt32();
				_initWindowSize = buf.ReadUInt32();
				_maxPacketSize = buf.ReadUInt32();
				// When the type matches, the extra fields are read in host, port, address, port
				// order; otherwise Host stays null and Port stays 0.
				if (_channelType == cf.cu(28541))
				{
					_host = buf.ReadString();
					_port = buf.ReadInt32();
					_originatorAddress = buf.ReadString();
					_originatorPort = buf.ReadInt32();
				}
			}
			catch (Exception ex)
			{
				throw new SshException(false, SshDisconnectReason.PROTOCOL_ERROR, cf.cu(28454), ex);
			}
		}

		public SSH_MSG_CHANNEL_OPEN(string channelType, int senderChannel, uint initWindowSize)
			: base(SshMessage.SSH_MSG_CHANNEL_OPEN)
		{
			_channelType = channelType;
			_senderChannel = senderChannel;
			_initWindowSize = initWindowSize;
			// Outgoing opens always advertise a maximum packet size of 65536 bytes, and no
			// constructor lets the caller choose another.
			_maxPacketSize = 65536u;
		}

		public SSH_MSG_CHANNEL_OPEN(string channelType, int senderChannel, uint initWindowSize, string host, int port, IPEndPoint originator)
			: this(channelType, senderChannel, initWindowSize)
		{
			_host = host;
			_port = port;
			// Only the originator's address text and port number are kept, so originator must not
			// be null.
			_originatorAddress = originator.Address.ToString();
			_originatorPort = originator.Port;
		}

		public string ChannelType => _channelType;
		public int SenderChannel => _senderChannel;
		public uint InitWindowSize => _initWindowSize;
		public uint MaxPacketSize => _maxPacketSize;
	}
}
