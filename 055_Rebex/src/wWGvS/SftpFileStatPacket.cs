/*
 * Builds a request for the attributes of an open handle. Write sends the type byte, the request id
 * and the handle, and ToString shows the handle in hex.
 */
using System;
using System.Globalization;

namespace wWGvS
{
	internal class SftpFileStatPacket: SftpMessage
	{
		private const byte PacketType = 8;

		private int _version;
		private uint _requestId;
		private byte[] _handle;
		private Rebex.Net.FxpAttributeFlags _flags;

		public override void Write( PacketStream writer )
		{
			Write( writer, PacketType );
			Write( writer, _requestId );
			Write( writer, _handle, false );
			// The flags are written only when the version is above 3, so at version 3 the packet
			// ends after the handle, while version 4 appends the flags as a uint.
			if ( _version > 3 )
			{
				Write( writer, (uint) _flags );
			}
		}

		public SftpFileStatPacket( uint requestId, byte[] handle, Rebex.Net.FxpAttributeFlags flags, int version )
		{
			_version = version;
			_requestId = requestId;
			_handle = handle;
			_flags = flags;
		}

		public override string ToString()
		{
			return String.Format( CultureInfo.InvariantCulture, "SSH_FXP_FSTAT ({0}, 0x{1})", _requestId, ToHex( _handle ) );
		}
	}

}
