/*
 * Builds a request asking the server to resolve a path to its canonical form, written as the type
 * byte, the request id and the path string; ToString puts the path in quotes.
 */
using System;
using System.Globalization;

namespace wWGvS
{
	internal class SftpRealPathPacket: SftpMessage
	{
		private const byte PacketType = 16;

		private uint _requestId;
		private string _path;

		public override void Write( PacketStream writer )
		{
			Write( writer, PacketType );
			Write( writer, _requestId );
			Write( writer, _path );
		}
		public SftpRealPathPacket( uint requestId, string path )
		{
			_requestId = requestId;
			_path = path;
		}
		public override string ToString()
		{
			return String.Format( CultureInfo.InvariantCulture, "SSH_FXP_REALPATH ({0}, '{1}')", _requestId, _path );
		}
	}

}
