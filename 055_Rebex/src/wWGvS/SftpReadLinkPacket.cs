/*
 * Builds a request to read the target of a symbolic link by path, written as the type byte, the
 * request id and the path string; ToString puts the path in quotes.
 */
using System;
using System.Globalization;

namespace wWGvS
{
	internal class SftpReadLinkPacket: SftpMessage
	{
		private const byte PacketType = 19;

		private uint _requestId;
		private string _path;

		public override void Write( PacketStream writer )
		{
			Write( writer, PacketType );
			Write( writer, _requestId );
			Write( writer, _path );
		}
		public SftpReadLinkPacket( uint requestId, string path )
		{
			_requestId = requestId;
			_path = path;
		}
		public override string ToString()
		{
			return String.Format( CultureInfo.InvariantCulture, "SSH_FXP_READLINK ({0}, '{1}')", _requestId, _path );
		}
	}

}
