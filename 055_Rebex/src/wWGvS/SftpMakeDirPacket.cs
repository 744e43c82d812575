/*
 * Builds a create-directory request from a path. Write emits the type byte, the request id and the
 * path string, followed by an attribute set encoded for the stored version message.
 */
using System;
using System.Globalization;

namespace wWGvS
{
	internal class SftpMakeDirPacket: SftpMessage
	{
		private const byte PacketType = 14;

		private VersionMessage _version;
		private uint _requestId;
		private string _path;
		private Rebex.Net.SftpAttributes _attrs;

		public override void Write( PacketStream writer )
		{
			Write( writer, PacketType );
			Write( writer, _requestId );
			Write( writer, _path );
			_attrs.Write( writer, _version );
		}
		public SftpMakeDirPacket( uint requestId, string path, VersionMessage version ): base()
		{
			_version = version;
			_requestId = requestId;
			_path = path;
			// The attributes are always a new default SftpAttributes, so this constructor cannot
			// carry directory attributes to the server.
			_attrs = new Rebex.Net.SftpAttributes();
		}
		public override string ToString()
		{
			return String.Format( CultureInfo.InvariantCulture, "SSH_FXP_MKDIR ({0}, '{1}')", _requestId, _path );
		}
	}

}
