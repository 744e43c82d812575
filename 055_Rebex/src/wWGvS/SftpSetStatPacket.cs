using System;
using System.Globalization;

namespace wWGvS
{
	/// <summary>
	/// Request to change attributes of a file given by path.
	/// </summary>
	internal class SftpSetStatPacket: BBdsJfZ
	{
		private const byte PacketType = 9;

		private BiFLCw _version;
		private uint _requestId;
		private string _path;
		private Rebex.Net.SftpAttributes _attrs;

		public override void ByklbC( AYeMuF writer )
		{
			ByklbC( writer, PacketType );
			ByklbC( writer, _requestId );
			ByklbC( writer, _path );
			// The supplied attributes are encoded after the path using the negotiated version's
			// layout.
			_attrs.ByklbC( writer, _version );
		}
		public SftpSetStatPacket( uint requestId, string path, Rebex.Net.SftpAttributes attributes, BiFLCw version )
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
