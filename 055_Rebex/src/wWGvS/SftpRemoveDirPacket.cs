/*
 * Builds a request to remove a directory by path. It is sent as the type byte, the request id and
 * the path string, and ToString gives a quoted form for logging.
 */
using System;
using System.Globalization;

namespace wWGvS
{
	internal class SftpRemoveDirPacket: SftpMessage
	{
		private const byte PacketType = 15;

		private uint _requestId;
		private string _path;

		public override void Write( PacketStream writer )
		{
			Write( writer, PacketType );
			Write( writer, _requestId );
			Write( writer, _path );
		}
		public SftpRemoveDirPacket( uint requestId, string path )
		{
			_requestId = requestId;
			_path = path;
		}
		public override string ToString()
		{
			return String.Format( CultureInfo.InvariantCulture, "SSH_FXP_RMDIR ({0}, '{1}')", _requestId, _path );
		}
	}

}
