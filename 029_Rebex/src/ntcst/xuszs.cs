/*
 * Channel open message: a channel type, a sender channel, an initial window size and a maximum
 * packet size. For direct-tcpip and forwarded-tcpip channels it also carries a host, a port, and
 * an originator address and port. ipmqy and the reader constructor apply the same type test, so
 * these extra fields appear exactly when the type is one of those two. mlzcq maps the type string
 * to a jkrvd value for callers.
 */
namespace ntcst
{
	using System.Net;

	using Rebex.Net;
	using Rebex.Net.Protocols.Ssh;
	using Rebex.Net.Protocols.Ssh.Packets;

	internal class xuszs : ofedc
	{
		private string channelType;
		public string qwreh
		{
			get
			{
				return this.channelType;
			}
		}

		private int senderChannel;
		public int lctbc
		{
			get
			{
				return this.senderChannel;
			}
		}

		private uint initialWindowSize;
		public uint oqqfx
		{
			get
			{
				return this.initialWindowSize;
			}
		}

		private uint maxPacketSize;
		public uint rvfpx
		{
			get
			{
				return this.maxPacketSize;
			}
		}

		private string host;
		public string dpzfu
		{
			get
			{
				return this.host;
			}
		}

		private int port;
		public int khszh
		{
			get
			{
				return this.port;
			}
		}

		/// <summary>
		/// The originator fields have no getters; they exist only to be written and read as part of
		/// the message body.
		/// </summary>
		private string originatorAddress;

		private int originatorPort;

		protected override void ipmqy(nbuvr writer)
		{
			writer.mnqlp(this.channelType);
			writer.vzoxl(this.senderChannel);
			writer.ntwir(this.initialWindowSize);
			writer.ntwir(this.maxPacketSize);
			string type;
			// Any other type, including session, ends after the packet size.
			if ((type = this.channelType) != null && (type == "direct-tcpip" || type == "forwarded-tcpip"))
			{
				writer.mnqlp(this.host);
				writer.vzoxl(this.port);
				writer.mnqlp(this.originatorAddress);
				writer.vzoxl(this.originatorPort);
			}
		}

		public xuszs(nbuvr reader)
			: base(ajuko.unfye)
		{
			try
			{
				this.channelType = reader.talqb();
				this.senderChannel = reader.mfyfg();
				this.initialWindowSize = reader.vsszk();
				this.maxPacketSize = reader.vsszk();
				string type;
				if ((type = this.channelType) != null && (type == "direct-tcpip" || type == "forwarded-tcpip"))
				{
					this.host = reader.talqb();
					this.port = reader.mfyfg();
					this.originatorAddress = reader.talqb();
					this.originatorPort = reader.mfyfg();
				}
			}
			catch (Rebex.IO.PacketStreamException ex)
			{
				throw new SshException(false, fkgzs.evpgf, "Error while parsing packet.", ex);
			}
		}

		public jkrvd mlzcq
		{
			get
			{
				string text = this.channelType;
				if (text != null)
				{
					if (!(text == "session"))
					{
						if (text == "direct-tcpip")
						{
							return jkrvd.dkrlv;
						}
						if (text == "forwarded-tcpip")
						{
							return jkrvd.ffbks;
						}
					}
					else
					{
						return jkrvd.cocaa;
					}
				}
				// A null or unrecognized type maps to jkrvd.nxcop.
				return jkrvd.nxcop;
			}
		}

		public xuszs(string channelType, int senderChannel, uint initialWindowSize, uint maxPacketSize)
			: base(ajuko.unfye)
		{
			this.channelType = channelType;
			this.senderChannel = senderChannel;
			this.initialWindowSize = initialWindowSize;
			this.maxPacketSize = maxPacketSize;
		}

		public xuszs(string channelType, int senderChannel, uint initialWindowSize, uint maxPacketSize, string host, int port, System.Net.IPEndPoint originator)
			: this(channelType, senderChannel, initialWindowSize, maxPacketSize)
		{
			this.host = host;
			this.port = port;
			this.originatorAddress = originator.Address.ToString();
			this.originatorPort = originator.Port;
		}
	}
}
