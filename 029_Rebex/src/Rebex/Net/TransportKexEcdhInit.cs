using Rebex.IO;
using Rebex.Net;
using Rebex.Security.Cryptography;

namespace Rebex.Net
{
	internal class TransportKexEcdhInit : Packet
	{
		#region Write

		/// <summary>
		/// Serializes object into stream as a SSH packet.
		/// </summary>
		/// <param name="output">Destination.</param>
		public override void Write(EnhancedMemoryStream output)
		{

			// type
			Write(output, (byte)PacketType.KexDhInit);

			// The point is sent as a length-prefixed string.
			Write(output, _Q_C, false);
		}

		#endregion

		#region Construction

		public TransportKexEcdhInit(byte[] Q_C)
		{
			_Q_C = Q_C;
		}

		protected byte[] GetPublicKey()
		{
			return _Q_C;
		}
		#endregion

		#region Fields

		/// <summary>
		/// Form of <see href="https://datatracker.ietf.org/doc/html/rfc5656#section-7.1.2">ECC point</see>
		/// </summary>
		private byte[] _Q_C;

		#endregion
	}

}
