/*
 * Message of type ajuko.cbujs whose body is one byte field. The byte constructor wraps outgoing
 * data, and the reader constructor reads the field back, turning stream errors into SshException.
 */
namespace ntcst
{
	using Rebex.Net;
	using Rebex.Net.Protocols.Ssh.Packets;

	internal class dbkky : ofedc
	{
		private byte[] data;

		protected override void ipmqy(nbuvr writer)
		{
			writer.afgpb(this.data);
		}

		public dbkky(byte[] data)
			: base(ajuko.cbujs)
		{
			this.data = data;
		}

		public dbkky(nbuvr reader)
			: base(ajuko.cbujs)
		{
			try
			{
				this.data = reader.jtahy();
			}
			catch (Rebex.IO.PacketStreamException ex)
			{
				throw new SshException(false, fkgzs.evpgf, "Error while parsing packet.", ex);
			}
		}

		public byte[] mrmew
		{
			get
			{
				return this.data;
			}
		}
	}
}
