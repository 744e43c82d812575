/*
 * Outgoing unimplemented-message reply whose only body is the unsigned sequence number passed to
 * its constructor.
 */
namespace Rebex.Net.Protocols.Ssh.Packets
{
	internal class SSH_MSG_UNIMPLEMENTED : SshOptionalPacket
	{
		private readonly uint _sequenceNumber;

		public override void WriteValue(SshBuffer buf)
		{
			buf.Write(_sequenceNumber);
		}

		public SSH_MSG_UNIMPLEMENTED(uint sequenceNumber) : base(SshMessage.SSH_MSG_UNIMPLEMENTED)
		{
			_sequenceNumber = sequenceNumber;
		}
	}
}
