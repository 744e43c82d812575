/*
 * GSSAPI response carrying one mechanism OID. When writing, yfnrt turns the OID into a byte field.
 * When reading, the byte field is read and turned back into an OID by pnjpp, with stream errors
 * rethrown as SshException.
 */
namespace ntcst
{
	using Rebex.Net;
	using Rebex.Net.Protocols.Ssh.Packets;

	/// <summary>
	/// USERAUTH_GSSAPI_RESPONSE.
	/// </summary>
	internal class ysdup : ofedc
	{
		private taqvg mechanism;

		protected override void ipmqy(nbuvr writer)
		{
			writer.afgpb(this.mechanism.yfnrt());
		}

		public ysdup(taqvg mechanism)
			: base(ajuko.wlbwe)
		{
			this.mechanism = mechanism;
		}

		public ysdup(nbuvr reader)
			: base(ajuko.wlbwe)
		{
			try
			{
				byte[] oidBytes = reader.jtahy();
				this.mechanism = taqvg.pnjpp(oidBytes);
			}
			catch (Rebex.IO.PacketStreamException ex)
			{
				throw new SshException(false, fkgzs.evpgf, "Error while parsing packet.", ex);
			}
		}

		public taqvg ctjqc
		{
			get
			{
				return this.mechanism;
			}
		}
	}
}
