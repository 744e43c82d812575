/*
 * Builds an outgoing close request for an open handle. Write emits the type byte, the request id
 * and the handle in that order, and ToString prints the handle as hex for logging.
 */
using System;
using System.Globalization;

namespace wWGvS
{
	internal class SftpClosePacket: SftpMessage
	{
		private const byte PacketType = 4;

		private uint _requestId;
		private byte[] _handle;

		public override void Write( PacketStream writer )
		{
			Write( writer, PacketType );
			Write( writer, _requestId );
			Write( writer, _handle, false );
		}
		public SftpClosePacket( uint requestId, byte[] handle )
		{
			_requestId = requestId;
			_handle = handle;
		}
		public override string ToString()
		{
			return String.Format( CultureInfo.InvariantCulture, "SSH_FXP_CLOSE ({0}, 0x{1})", _requestId, ToHex( _handle ) );
		}
	}

}
