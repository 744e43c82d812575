/*
 * Request-success reply that appends a bound port only when one is given; the parameterless
 * constructor leaves the port null, so the body is empty.
 */
namespace Rebex.Net.Protocols.Ssh.Packets
{
	internal class SSH_MSG_REQUEST_SUCCESS : SshPacket
	{
		private int? _boundPort;

		public int? BoundPort => _boundPort;

		protected override void WriteValue(SshBuffer buf)
		{
			if (_boundPort.HasValue)
				buf.Write(_boundPort.Value);
		}

		public SSH_MSG_REQUEST_SUCCESS(int boundPort) : base(SshMessage.SSH_MSG_REQUEST_SUCCESS)
		{
			_boundPort = boundPort;
		}

		public SSH_MSG_REQUEST_SUCCESS() : base(SshMessage.SSH_MSG_REQUEST_SUCCESS)
		{
		}
	}
}
