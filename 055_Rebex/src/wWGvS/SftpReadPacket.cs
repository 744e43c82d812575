/*
 * Builds a read request for a byte range of an open handle. Write sends the type byte, the request
 * id, the handle, a 64-bit offset and a length.
 */
using System;
using System.Globalization;

namespace wWGvS
{
	internal class SftpReadPacket: SftpMessage
	{
		private const byte PacketType = 5;

		private uint _requestId;
		private byte[] _handle;
		private long _offset;
		private uint _len;

		public override void Write( PacketStream writer )
		{
			Write( writer, PacketType );
			Write( writer, _requestId );
			Write( writer, _handle, false );
			Write( writer, _offset );
			Write( writer, _len );
		}

		public SftpReadPacket( uint requestId, byte[] handle, long offset, int len )
		{
			_requestId = requestId;
			_handle = handle;
			_offset = offset;
			// The cast keeps a non-negative length unchanged, so 32768 stays 32768, and this
			// unsigned value is what Write sends.
			_len = (uint)len;
		}

		public override string ToString()
		{
			return String.Format( CultureInfo.InvariantCulture, "SSH_FXP_READ ({0}, 0x{1}, {2}, {3})", _requestId, ToHex( _handle ), _offset, _len );
		}
	}

}
