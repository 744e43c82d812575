/*
 * Message of type ajuko.szohc carrying two channel numbers, an initial window size and a maximum
 * packet size. The reader constructor and ipmqy use the same order: recipient channel, sender
 * channel, window size, packet size. The channel numbers are handled as signed ints and the sizes
 * as unsigned ints, and any stream error while reading becomes SshException.
 */
namespace ntcst
{
	using Rebex.Net;

	internal class tkkpw : ofedc
	{
		private int recipientChannel;
		public int tkaam
		{
			get
			{
				return this.recipientChannel;
			}
		}

		private int senderChannel;
		public int oluom
		{
			get
			{
				return this.senderChannel;
			}
		}

		private uint initialWindowSize;
		public uint ehfvq
		{
			get
			{
				return this.initialWindowSize;
			}
		}

		private uint maxPacketSize;
		public uint inzln
		{
			get
			{
				return this.maxPacketSize;
			}
		}

		protected override void ipmqy(nbuvr writer)
		{
			writer.vzoxl(this.recipientChannel);
			writer.vzoxl(this.senderChannel);
			writer.ntwir(this.initialWindowSize);
			writer.ntwir(this.maxPacketSize);
		}

		public tkkpw(nbuvr reader)
			: base(ajuko.szohc)
		{
			try
			{
				this.recipientChannel = reader.mfyfg();
				this.senderChannel = reader.mfyfg();
				this.initialWindowSize = reader.vsszk();
				this.maxPacketSize = reader.vsszk();
			}
			catch (Rebex.IO.PacketStreamException ex)
			{
				throw new SshException(false, fkgzs.evpgf, "Error while parsing packet.", ex);
			}
		}

		public tkkpw(int recipientChannel, int senderChannel, uint initialWindowSize, uint maxPacketSize)
			: base(ajuko.szohc)
		{
			this.recipientChannel = recipientChannel;
			this.senderChannel = senderChannel;
			this.initialWindowSize = initialWindowSize;
			this.maxPacketSize = maxPacketSize;
		}
	}
}
