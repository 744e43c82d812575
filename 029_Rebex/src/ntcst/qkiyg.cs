/*
 * Global request with a name, a want-reply flag and a raw trailing body. The reader constructor
 * keeps the body as bytes, and bngch wraps them in a new reader for request-specific parsing.
 * szgan and fawzu build tcpip-forward and cancel-tcpip-forward requests whose body is an address
 * string followed by a port.
 */
namespace ntcst
{
	using Rebex.Net;

	internal class qkiyg : ofedc
	{
		private string requestName;
		public string ebukx
		{
			get
			{
				return this.requestName;
			}
		}

		private bool wantReply;
		public bool nygcn
		{
			get
			{
				return this.wantReply;
			}
		}

		private byte[] data;

		public nbuvr bngch()
		{
			return new nbuvr(this.data);
		}

		protected override void ipmqy(nbuvr writer)
		{
			writer.mnqlp(this.requestName);
			writer.mwaqx(this.wantReply);
			writer.xaoij(this.data);
		}

		public qkiyg(nbuvr reader)
			: base(ajuko.ncpcj)
		{
			try
			{
				this.requestName = reader.talqb();
				this.wantReply = reader.bhipu();
				this.data = reader.zsrxg();
			}
			catch (Rebex.IO.PacketStreamException ex)
			{
				throw new SshException(false, fkgzs.evpgf, "Error while parsing packet.", ex);
			}
		}

		private qkiyg(string requestName, bool wantReply, byte[] data)
			: base(ajuko.ncpcj)
		{
			this.requestName = requestName;
			this.wantReply = wantReply;
			this.data = data;
		}

		public static qkiyg szgan(string address, int port)
		{
			nbuvr writer = new nbuvr();
			writer.mnqlp(address);
			writer.vzoxl(port);
			// Both forwarding factories ask for a reply.
			return new qkiyg("tcpip-forward", true, writer.jgiul());
		}

		public static qkiyg fawzu(string address, int port)
		{
			nbuvr writer = new nbuvr();
			writer.mnqlp(address);
			writer.vzoxl(port);
			return new qkiyg("cancel-tcpip-forward", true, writer.jgiul());
		}
	}
}
