using System;

namespace Rebex.Net.Protocols.Ssh.Packets
{
	/// <summary>
	/// Tells the client the service it asked for is accepted.
	/// </summary>
	internal class SSH_MSG_SERVICE_ACCEPT : SshPacket
	{
		private readonly string _serviceName;

		protected override void WriteValue(SshBuffer buf)
		{
			buf.Write(_serviceName);
		}

		public SSH_MSG_SERVICE_ACCEPT(SshBuffer buf) : base(SshMessage.SSH_MSG_SERVICE_ACCEPT)
		{
			try
			{
				_serviceName = buf.ReadString();
			}
			catch (Exception ex)
			{
				throw new SshException(false, SshDisconnectReason.PROTOCOL_ERROR, cf.cu(28454), ex);
			}
		}

		public SSH_MSG_SERVICE_ACCEPT(string serviceName) : base(SshMessage.SSH_MSG_SERVICE_ACCEPT)
		{
			_serviceName = serviceName;
		}

		public string ServiceName => _serviceName;
	}
}
