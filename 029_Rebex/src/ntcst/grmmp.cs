/*
 * Request-success reply with an optional raw body. It can be parsed from a reader, built empty, or
 * built around a port number that a temporary writer encodes into bytes.
 */
namespace ntcst
{
	using Rebex.Net;
	using Rebex.Net.Protocols.Ssh.Packets;

	/// <summary>
	/// REQUEST_SUCCESS.
	/// </summary>
	internal class grmmp : ofedc
	{
		private byte[] data;

		protected override void ipmqy(nbuvr writer)
		{
			// A reply built with the parameterless constructor has no data and writes no body at
			// all.
			if (this.data != null)
			{
				writer.xaoij(this.data);
			}
		}

		public grmmp(nbuvr reader)
			: base(ajuko.hgyem)
		{
			try
			{
				this.data = reader.zsrxg();
			}
			catch (Rebex.IO.PacketStreamException ex)
			{
				throw new SshException(false, fkgzs.evpgf, "Error while parsing packet.", ex);
			}
		}

		public grmmp(int port)
			: base(ajuko.hgyem)
		{
			nbuvr writer = new nbuvr();
			writer.vzoxl(port);
			this.data = writer.jgiul();
		}

		public grmmp()
			: base(ajuko.hgyem)
		{
		}
	}
}
