/*
 * Abstract base for messages that carry one value, written with idcez and read with skmsm;
 * subclasses only choose the message type.
 */
namespace ntcst
{
	using Rebex.Net;
	using Rebex.Net.Protocols.Ssh.Packets;

	internal abstract class uzjkj : ofedc
	{
		private byte[] value;

		protected override void ipmqy(nbuvr writer)
		{
			writer.idcez(this.value);
		}

		protected virtual void eryha(nbuvr reader)
		{
			try
			{
				this.value = reader.skmsm();
			}
			catch (Rebex.IO.PacketStreamException ex)
			{
				throw new SshException(false, fkgzs.evpgf, "Error while parsing packet.", ex);
			}
		}

		public uzjkj(nbuvr reader, ajuko type)
			: base(type)
		{
			// eryha is virtual and called from the constructor, so any override runs before the
			// subclass constructor body has set its own fields.
			this.eryha(reader);
		}

		public uzjkj(byte[] value, ajuko type)
			: base(type)
		{
			this.value = value;
		}

		public byte[] usbla
		{
			get
			{
				return this.value;
			}
		}
	}
}
