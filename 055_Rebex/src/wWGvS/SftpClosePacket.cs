using System;
using System.Globalization;

namespace wWGvS
{
	/// <summary>
	/// Request to release a file or directory handle; the handle must not be used afterwards.
	/// </summary>
	internal class SftpClosePacket: BBdsJfZ
	{
		private const byte PacketType = 4;

		private uint _requestId;
		private byte[] _handle;

		public override void ByklbC( AYeMuF writer )
		{
			ByklbC( writer, PacketType );
			ByklbC( writer, _requestId );
			ByklbC( writer, _handle, false );
		}
		public SftpClosePacket( uint requestId, byte[] handle )
		{
			_requestId = requestId;
			_handle = handle;
		}
		public override string ToString()
		{
			return String.Format( CultureInfo.InvariantCulture, "SSH_FXP_CLOSE ({0}, 0x{1})", _requestId, BBdsJfZ.bIybXtZ( _handle ) );
		}
	}

}
