/*
 * Abstract key-exchange reply holding a host key, a server value and a signature, with the message
 * type supplied by the subclass (jtahr). ipmqy writes these and the reader constructor reads them
 * in that order. The host key and signature are byte fields, while the server value goes through
 * idcez and skmsm, a different encoding.
 */
namespace ntcst
{
	using Rebex.Net;
	using Rebex.Net.Protocols.Ssh.Packets;

	/// <summary>
	/// KEXDH_REPLY.
	/// </summary>
	internal abstract class zlozc : ofedc
	{
		private byte[] hostKey;
		private byte[] serverValue;
		private byte[] signature;

		protected override void ipmqy(nbuvr writer)
		{
			writer.afgpb(this.hostKey);
			writer.idcez(this.serverValue);
			writer.afgpb(this.signature);
		}

		public zlozc(nbuvr reader, ajuko type)
			: base(type)
		{
			try
			{
				this.hostKey = reader.jtahy();
				this.serverValue = reader.skmsm();
				this.signature = reader.jtahy();
			}
			catch (Rebex.IO.PacketStreamException ex)
			{
				throw new SshException(false, fkgzs.evpgf, "Error while parsing packet.", ex);
			}
		}

		public zlozc(byte[] hostKey, byte[] serverValue, byte[] signature, ajuko type)
			: base(type)
		{
			this.hostKey = hostKey;
			this.serverValue = serverValue;
			this.signature = signature;
		}

		public byte[] bqcao
		{
			get
			{
				return this.hostKey;
			}
		}

		public byte[] iyuhc
		{
			get
			{
				return this.serverValue;
			}
		}

		public byte[] qkfwr
		{
			get
			{
				return this.signature;
			}
		}
	}
}
