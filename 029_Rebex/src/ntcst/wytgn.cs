/*
 * Public-key-accepted message holding an algorithm name and a key blob, written and read in that
 * order. It is tagged ajuko.wlbwe, the same type crevl and ysdup use, so the type alone does not
 * distinguish these classes.
 */
namespace ntcst
{
	using Rebex.Net;
	using Rebex.Net.Protocols.Ssh.Packets;

	/// <summary>
	/// USERAUTH_PK_OK.
	/// </summary>
	internal class wytgn : ofedc
	{
		private string algorithm;
		private byte[] keyBlob;

		protected override void ipmqy(nbuvr writer)
		{
			writer.mnqlp(this.algorithm);
			writer.afgpb(this.keyBlob);
		}

		public wytgn(nbuvr reader)
			: base(ajuko.wlbwe)
		{
			try
			{
				this.algorithm = reader.talqb();
				this.keyBlob = reader.jtahy();
			}
			catch (Rebex.IO.PacketStreamException ex)
			{
				throw new SshException(false, fkgzs.evpgf, "Error while parsing packet.", ex);
			}
		}

		public wytgn(string algorithm, byte[] keyBlob)
			: base(ajuko.wlbwe)
		{
			this.algorithm = algorithm;
			this.keyBlob = keyBlob;
		}
	}
}
