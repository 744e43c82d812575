/*
 * Builds a request to delete a file by path. The constructor stores its path argument as
 * _filename, and Write sends it after the type byte and the request id.
 */
using System;
using System.Globalization;

namespace wWGvS
{
	internal class SftpRemovePacket : SftpMessage
	{
		private const byte PacketType = 13;

		private uint _requestId;
		private string _filename;

		public override void Write( PacketStream writer )
		{
			Write( writer, PacketType );
			Write( writer, _requestId );
			Write( writer, _filename );
		}
		public SftpRemovePacket( uint requestId, string path )
		{
			_requestId = requestId;
			_filename = path;
		}
		public override string ToString()
		{
			return String.Format( CultureInfo.InvariantCulture, "SSH_FXP_REMOVE ({0}, '{1}')", _requestId, _filename );
		}
	}

}
