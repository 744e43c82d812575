/*
 * Builds a request that sets attributes on an open handle. Write emits the type byte, the request
 * id and the handle, then lets the attribute set write itself using the stored version message.
 */
using System;
using System.Globalization;

namespace wWGvS
{
	internal class SftpFileSetStatPacket: SftpMessage
	{
		private const byte PacketType = 10;

		private VersionMessage _version;
		private uint _requestId;
		private byte[] _handle;
		private Rebex.Net.SftpAttributes _attrs;

		public override void Write( PacketStream writer )
		{
			Write( writer, PacketType );
			Write( writer, _requestId );
			Write( writer, _handle, false );
			// The attributes are written last and receive the VersionMessage, so their encoding
			// follows the version given at construction.
			_attrs.Write( writer, _version );
		}
		public SftpFileSetStatPacket( uint requestId, byte[] handle, Rebex.Net.SftpAttributes attributes, VersionMessage version )
		{
			_version = version;
			_requestId = requestId;
			_handle = handle;
			_attrs = attributes;
		}
		public override string ToString()
		{
			return String.Format( CultureInfo.InvariantCulture, "SSH_FXP_FSETSTAT ({0}, 0x{1})", _requestId, ToHex( _handle ) );
		}
	}

}
