/*
 * Message of type ajuko.shuvn whose body is a single byte field. One constructor wraps outgoing
 * bytes and the other reads the field, turning stream errors into SshException.
 */
namespace ntcst
{
	using Rebex.Net;
	using Rebex.Net.Protocols.Ssh.Packets;

	internal class ujhlh : ofedc
	{
		private byte[] data;

		protected override void ipmqy(nbuvr writer)
		{
			writer.afgpb(this.data);
		}

		public ujhlh(byte[] data)
			: base(ajuko.shuvn)
		{
			this.data = data;
		}

		public ujhlh(nbuvr reader)
			: base(ajuko.shuvn)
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

		public byte[] dckvg
		{
			get
			{
				return this.data;
			}
		}
	}
}
