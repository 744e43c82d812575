/*
 * Builds a rename request that carries an old path and a new path, and logs both in quotes.
 */
using System;
using System.Globalization;

namespace wWGvS
{
	internal class SftpRenamePacket: SftpMessage
	{
		private const byte PacketType = 18;

		private uint _requestId;
		private string _newPath;
		private string _oldPath;

		public override void Write( PacketStream writer )
		{
			Write( writer, PacketType );
			Write( writer, _requestId );
			// The old path must come before the new path on the wire, even though the fields are
			// declared in the other order; swapping these two writes would reverse the direction
			// of the rename.
			Write( writer, _oldPath );
			Write( writer, _newPath );
		}
		public SftpRenamePacket( uint requestId, string oldPath, string newPath )
		{
			_requestId = requestId;
			_oldPath = oldPath;
			_newPath = newPath;
		}
		public override string ToString()
		{
			return String.Format( CultureInfo.InvariantCulture, "SSH_FXP_RENAME ({0}, '{1}', '{2}')", _requestId, _oldPath, _newPath );
		}
	}

}
