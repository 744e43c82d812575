namespace Rebex.Net
{
	/// <summary>
	/// Represents SSH_MSG_KEX_DH_GEX_REQUEST packet.
	/// </summary>
	internal class BCS : __SshPacket
	{
		private readonly int minBits, preferredBits, maxBits;

		/// <summary>
		/// Creates a request for the given group sizes.
		/// </summary>
		public BCS(int min, int preferred, int max)
		{
			minBits = min;
			preferredBits = preferred;
			maxBits = max;
		}

		/// <summary>
		/// Writes the contents of packet to output stream.
		/// </summary>
		/// <param name="os">Output stream.</param>
		public override void BR(SshPacketWriter os)
		{
			BR(os, (byte)34);
			// Sent in the order minimum, preferred, maximum; values are not checked for min <=
			// preferred <= max.
			BR(os, (uint)minBits);
			BR(os, (uint)preferredBits);
			BR(os, (uint)maxBits);
		}
	}
}
