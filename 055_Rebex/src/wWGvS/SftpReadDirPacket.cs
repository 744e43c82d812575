/*
 * Builds a request to read entries from an opened directory handle, sent as the type byte, the
 * request id and the handle; ToString shows the handle in hex.
 */
using System;
using System.Globalization;

namespace wWGvS
{
	internal class SftpReadDirPacket: SftpMessage
	{
		private const byte PacketType = 12;

		private uint _requestId;
		private byte[] _handle;

		public override void Write( PacketStream writer )
		{
			Write( writer, PacketType );
			Write( writer, _requestId );
			Write( writer, _handle, false );
		}

		public SftpReadDirPacket( uint requestId, byte[] handle )
		{
			_requestId = requestId;
			_handle = handle;
		}

		public override string ToString()
		{
			return String.Format( CultureInfo.InvariantCulture, "SSH_FXP_READDIR ({0}, 0x{1})", _requestId, ToHex( _handle ) );
		}
	}

}
