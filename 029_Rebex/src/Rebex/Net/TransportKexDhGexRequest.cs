#region Using directives

using Rebex.IO;

#endregion

namespace Rebex.Net
{
	/// <summary>
	/// SSH_MSG_KEX_DH_GEX_REQUEST (0x22)
	/// </summary>
	internal class TransportKexDhGexRequest : Packet
	{

		#region Write

		/// <summary>
		/// Serializes object into stream as a SSH packet.
		/// </summary>
		/// <param name="output">Destination.</param>
		public override void Write(EnhancedMemoryStream output)
		{

			// type
			Write(output, (byte)PacketType.KexDhGexRequest);
			// The order must be min, preferred, then max. The ints are sent as uint without range
			// checks.
			Write(output, (uint)_min);
			Write(output, (uint)_size);
			Write(output, (uint)_max);
		}

		#endregion

		#region Construction

		public TransportKexDhGexRequest(int min, int size, int max)
		{
			_min = min;
			_size = size;
			_max = max;
		}
		#endregion

		#region Fields

		private readonly int _min;
		private readonly int _size;
		private readonly int _max;

		#endregion

	}
}
