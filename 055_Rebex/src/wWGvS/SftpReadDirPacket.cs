using System;
using System.Globalization;

namespace wWGvS
{
	/// <summary>
	/// Request for the next batch of entries from an open directory handle; repeated until the
	/// server signals the end.
	/// </summary>
	internal class SftpReadDirPacket: BBdsJfZ
	{
		private const byte PacketType = 12;

		private uint _requestId;
		private byte[] _handle;

		public override void ByklbC( AYeMuF writer )
		{
			ByklbC( writer, PacketType );
			ByklbC( writer, _requestId );
			ByklbC( writer, _handle, false );
		}

		public SftpReadDirPacket( uint requestId, byte[] handle )
		{
			_requestId = requestId;
			_handle = handle;
		}

		public override string ToString()
		{
			return String.Format( CultureInfo.InvariantCulture, "SSH_FXP_READDIR ({0}, 0x{1})", _requestId, BBdsJfZ.bIybXtZ( _handle ) );
		}
	}

}
