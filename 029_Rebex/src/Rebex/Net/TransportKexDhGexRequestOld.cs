#region Using directives

using Rebex.IO;
using Rebex.Security.Cryptography;

#endregion

namespace Rebex.Net
{
	/// <summary>
	/// SSH_MSG_KEX_DH_GEX_REQUEST_OLD (0x1E)
	/// </summary>
	internal class TransportKexDhGexRequestOld : Packet
	{

		#region Write

		/// <summary>
		/// Serializes object into stream as a SSH packet.
		/// </summary>
		/// <param name="output">Destination.</param>
		public override void Write(EnhancedMemoryStream output)
		{

			// type
			Write(output, (byte)PacketType.KexDhGexRequestOld);

			// The old request carries only the preferred size.
			Write(output, (uint)_size);

		}

		#endregion

		#region Construction

		public TransportKexDhGexRequestOld(int size)
		{
			_size = size;
		}
		#endregion

		#region Fields

		private readonly int _size;

		#endregion

	}

}
