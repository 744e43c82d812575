namespace Rebex.Net
{
	/// <summary>
	/// Represents SSH_MSG_KEX_DH_GEX_REQUEST_OLD packet.
	/// </summary>
	internal class JCS : __SshPacket
	{
		private readonly int preferredBits;

		/// <summary>
		/// Creates a request for the given group size.
		/// </summary>
		public JCS(int preferred)
		{
			preferredBits = preferred;
		}

		/// <summary>
		/// Writes the contents of packet to output stream.
		/// </summary>
		/// <param name="os">Output stream.</param>
		public override void BR(SshPacketWriter os)
		{
			BR(os, (byte)30);
			// Only the preferred size is sent, with no bounds.
			BR(os, (uint)preferredBits);
		}
	}
}
