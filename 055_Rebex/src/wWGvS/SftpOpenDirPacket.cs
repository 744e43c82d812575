using System;
using System.Globalization;

namespace wWGvS
{
	/// <summary>
	/// Request to open a directory for listing; the reply handle is used by later read-directory
	/// requests.
	/// </summary>
	internal class SftpOpenDirPacket: BBdsJfZ
	{
		private const byte PacketType = 11;

		private uint _requestId;
		private string _path;

		public override void ByklbC( AYeMuF writer )
		{
			// Field order is fixed: type byte, request id, then path.
			ByklbC( writer, PacketType );
			ByklbC( writer, _requestId );
			ByklbC( writer, _path );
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
