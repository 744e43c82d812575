/*
 * Base for all packets here: WriteTo emits the message type as one byte, then the subclass body
 * from WriteValue. Packets are deferrable unless they override CanBeDeferred.
 */
namespace Rebex.Net.Protocols.Ssh.Packets
{
	internal abstract class SshPacket : ISshPacket
	{
		protected abstract void WriteValue(SshBuffer buf);

		public SshMessage MessageType { get; set; }

		void ISshPacket.WriteTo(SshBuffer buf)
		{
			buf.Write((byte)MessageType);
			WriteValue(buf);
		}

		public virtual bool CanBeDeferred => true;

		public SshPacket(SshMessage msgId)
		{
			MessageType = msgId;
		}
	}
}
