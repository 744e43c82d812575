#region Using directives

using Rebex.IO;

#endregion

namespace Rebex.Net
{
	/// <summary>
	/// SSH_MSG_KEX_DH_GEX_INIT (0x20)
	/// </summary>
	internal class TransportKexDhGexInit : TransportKexDhInit
	{

		#region Write

		/// <summary>
		/// Serializes object into stream as a SSH packet.
		/// </summary>
		/// <param name="output">Destination.</param>
		public override void Write(EnhancedMemoryStream output)
		{

			// type
			Write(output, (byte)PacketType.KexDhGexInit);

			// Same body as KEXDH_INIT; only the type byte differs.
			byte[] _e = GetE();

			Write(output, _e, false);
		}

		#endregion

		#region Construction

		public TransportKexDhGexInit(byte[] E) : base(E) { }
		#endregion

	}
}
