/*
 * Builds a request that opens a directory by path, written as the type byte, the request id and
 * the path string; ToString puts the path in quotes for logging.
 */
using System;
using System.Globalization;

namespace wWGvS
{
	internal class SftpOpenDirPacket: SftpMessage
	{
		private const byte PacketType = 11;

		private uint _requestId;
		private string _path;

		public override void Write( PacketStream writer )
		{
			Write( writer, PacketType );
			Write( writer, _requestId );
			Write( writer, _path );
		}
		public SftpOpenDirPacket(uint requestId, string path ): base()
		{
			_requestId = requestId;
			_path = path;
		}
		public override string ToString()
		{
			return String.Format( CultureInfo.InvariantCulture, "SSH_FXP_OPENDIR ({0}, '{1}')", _requestId, _path );
		}
	}

}
