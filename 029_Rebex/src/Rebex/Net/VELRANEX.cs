using Rebex.Security.Cryptography;

namespace Rebex.Net
{
	/// <summary>
	/// Represents SSH_MSG_KEX_DH_GEX_INIT packet.
	/// </summary>
	internal class VELRANEX : ZCS
	{
		/// <summary>
		/// Creates a packet with the given value.
		/// </summary>
		public VELRANEX(byte[] blob)
			: base(blob)
		{
		}

		/// <summary>
		/// Writes the contents of packet to output stream.
		/// </summary>
		/// <param name="os">Output stream.</param>
		public override void BR(SshPacketWriter os)
		{
			BR(os, (byte)32);

			// The value goes out as one length-prefixed blob after the type byte.
			byte[] e = AO();

			BR(os, e, false);
		}
	}
}
