/*
 * Represents a service request that carries one service name, either parsed from a received buffer
 * or built for sending, and written as a single string.
 */
using System;
using Rebex.Net.Protocols.Ssh.Packets;

namespace Rebex.Net.Protocols.Ssh.Packets
{
	internal class SSH_MSG_SERVICE_REQUEST : SshPacket
	{
		private readonly string _serviceName;

		protected override void WriteValue(SshBuffer buf)
		{
			buf.Write(_serviceName);
		}

		public SSH_MSG_SERVICE_REQUEST(SshBuffer buf) : base(SshMessage.SSH_MSG_SERVICE_REQUEST)
		{
			try
			{
				_serviceName = buf.ReadString();
			}
			catch (Exception ex)
			{
				// A read failure becomes a protocol-error SshException, with the cause kept as the
				// inner exception.
				throw new SshException(false, SshDisconnectReason.PROTOCOL_ERROR, cf.cu(28454), ex);
			}
		}

		public SSH_MSG_SERVICE_REQUEST(string serviceName) : base(SshMessage.SSH_MSG_SERVICE_REQUEST)
		{
			_serviceName = serviceName;
		}

		public string ServiceName => _serviceName;
	}
}
