/*
 * Builds a request that sets attributes on a path rather than a handle. Write sends the type byte,
 * the request id and the path, then the caller's attribute set encoded for the stored version
 * message.
 */
using System;
using System.Globalization;

namespace wWGvS
{
	internal class SftpSetStatPacket: SftpMessage
	{
		private const byte PacketType = 9;

		private VersionMessage _version;
		private uint _requestId;
		private string _path;
		private Rebex.Net.SftpAttributes _attrs;

		public override void Write( PacketStream writer )
		{
			Write( writer, PacketType );
			Write( writer, _requestId );
			Write( writer, _path );
			// The constructor does not check the attributes, so a null attributes argument throws
			// here, when the packet is written.
			_attrs.Write( writer, _version );
		}
		public SftpSetStatPacket( uint requestId, string path, Rebex.Net.SftpAttributes attributes, VersionMessage version )
		{
			_version = version;
			_requestId = requestId;
			_path = path;
			_attrs = attributes;
		}
		public override string ToString()
		{
			return String.Format( CultureInfo.InvariantCulture, "SSH_FXP_SETSTAT ({0}, '{1}')", _requestId, _path );
		}
	}

}
