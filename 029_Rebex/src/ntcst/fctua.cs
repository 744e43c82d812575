/*
 * Authentication banner message: one text string followed by a language tag. Writing always emits
 * an empty tag, and reading consumes the tag and discards it, so only the text is kept.
 */
namespace ntcst
{
	using Rebex.Net;
	using Rebex.Net.Protocols.Ssh.Packets;

	/// <summary>
	/// USERAUTH_BANNER.
	/// </summary>
	internal class fctua : ofedc
	{
		private string message;

		protected override void ipmqy(nbuvr writer)
		{
			writer.mnqlp(this.message);
			writer.mnqlp("");
		}

		public fctua(nbuvr reader)
			: base(ajuko.qjxpn)
		{
			try
			{
				this.message = reader.talqb();
				reader.talqb();
			}
			catch (Rebex.IO.PacketStreamException ex)
			{
				throw new SshException(false, fkgzs.evpgf, "Error while parsing packet.", ex);
			}
		}

		public fctua(string message)
			: base(ajuko.qjxpn)
		{
			this.message = message;
		}

		public string krlak
		{
			get
			{
				return this.message;
			}
		}
	}
}
