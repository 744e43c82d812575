/*
 * Defines three connection-layer messages that serialize themselves through the fwvqd override of
 * vhsas. Each one is either built from field values for sending or parsed from an eqbcw reader on
 * receipt. SshRequestSuccess carries an optional bound port. SshChannelOpen and
 * SshChannelOpenConfirmation carry the channel numbers, initial window size and maximum packet
 * size. Every parsing constructor wraps any read failure in an SshException with "Error while
 * parsing packet.", so malformed input always reaches callers as one exception type.
 */
using Rebex;
using Rebex.Net;
using Rebex.Net.Protocols.Ssh;
using System;
using System.Net;

namespace wvwnv
{
	class SshRequestSuccess : vhsas
	{
		/// <summary>
		/// Null unless the port constructor was used; fwvqd then writes nothing, so an instance
		/// made by the parameterless constructor has an empty body.
		/// </summary>
		private int? boundPort;

		public int? BoundPort => boundPort;

		protected override void fwvqd(eqbcw dest)
		{
			// The port is written only when present, so the body is either one int or nothing.
			if (boundPort.HasValue)
			{
				dest.cocdn(boundPort.Value);
			}
		}

		public SshRequestSuccess(int port) : base(ggrgr.wlpua)
		{
			boundPort = port;
		}

		public SshRequestSuccess() : base(ggrgr.wlpua)
		{
		}
	}

	class SshChannelOpen : vhsas
	{
		private string channelType;
		private int senderChannel;
		private uint initialWindowSize;
		private uint maximumPacketSize;

		// applicable to "forwarded-tcpip" and "direct-tcpip" only
		private string host;
		private int port;
		private string originatorAddress;
		private int originatorPort;

		public string Host => host;

		public int Port => port;

		protected override void fwvqd(eqbcw dest)
		{
			dest.aspsr(channelType);
			dest.cocdn(senderChannel);
			dest.rtrrh(initialWindowSize);
			dest.rtrrh(maximumPacketSize);
			// Host fields are written only for "forwarded-tcpip", while the parsing constructor
			// reads them only for "direct-tcpip". An instance of any other type carries just the
			// four common fields, and Host stays null with Port at zero.
			if (channelType == "forwarded-tcpip")
			{
				dest.aspsr(host);
				dest.cocdn(port);
				dest.aspsr(originatorAddress);
				dest.cocdn(originatorPort);
			}
		}

		public SshChannelOpen(eqbcw src)
			: base(ggrgr.vitma)
		{
			try
			{
				channelType = src.pwgmb();
				senderChannel = src.xfbyb();
				initialWindowSize = src.gxqzo();
				maximumPacketSize = src.gxqzo();

				// For channel types other than "direct-tcpip", parsing stops after the four common
				// fields.
				if (channelType == "direct-tcpip")
				{
					host = src.pwgmb();
					port = src.xfbyb();
					originatorAddress = src.pwgmb();
					originatorPort = src.xfbyb();
				}
			}
			catch (Exception ex)
			{
				throw new SshException(false, vwajm.ttaih, "Error while parsing packet.", ex);
			}
		}

		public SshChannelOpen(string channelType, int senderChannel, uint initialWindowSize)
			: base(ggrgr.vitma)
		{
			this.channelType = channelType;
			this.senderChannel = senderChannel;
			this.initialWindowSize = initialWindowSize;
			// Every locally built open request advertises a fixed maximum packet size of 65536
			// bytes.
			maximumPacketSize = 65536;
		}

		public SshChannelOpen(string channelType, int senderChannel, uint initialWindowSize, string hostToConnect, int portToConnect, IPEndPoint originatorEP)
			: this(channelType, senderChannel, initialWindowSize)
		{
			host = hostToConnect;
			port = portToConnect;
			// Stores the originator address in the text form produced by IPAddress.ToString, and
			// its port as a plain int.
			originatorAddress = originatorEP.Address.ToString();
			originatorPort = originatorEP.Port;
		}

		public string ChannelType => channelType;

		public int SenderChannel => senderChannel;

		public uint InitialWindowSize => initialWindowSize;

		public uint MaximumPacketSize => maximumPacketSize;
	}

	class SshChannelOpenConfirmation : vhsas
	{
		private int recipientChannel;
		private int senderChannel;
		private uint initialWindowSize;
		private uint maximumPacketSize;

		protected override void fwvqd(eqbcw dest)
		{
			// Fields are written in the same order the parsing constructor reads them.
			dest.cocdn(recipientChannel);
			dest.cocdn(senderChannel);
			dest.rtrrh(initialWindowSize);
			dest.rtrrh(maximumPacketSize);
		}

		public SshChannelOpenConfirmation(eqbcw src)
			: base(ggrgr.dubok)
		{
			try
			{
				recipientChannel = src.xfbyb();
				senderChannel = src.xfbyb();
				initialWindowSize = src.gxqzo();
				maximumPacketSize = src.gxqzo();
			}
			catch (Exception ex)
			{
				throw new SshException(false, vwajm.ttaih, "Error while parsing packet.", ex);
			}
		}

		public SshChannelOpenConfirmation(int rchan, int schan, uint initialWindowSize) : base(ggrgr.dubok)
		{
			recipientChannel = rchan;
			senderChannel = schan;
			this.initialWindowSize = initialWindowSize;
			// Fixed at 65536, the same value SshChannelOpen uses for locally created requests.
			maximumPacketSize = 65536;
		}

		public int RecipientChannel => recipientChannel;

		public int SenderChannel => senderChannel;

		public uint InitialWindowSize => initialWindowSize;

		public uint MaximumPacketSize => maximumPacketSize;
	}
}
