using System;
using System.Globalization;

namespace wWGvS
{
	/// <summary>
	/// Request for attributes of an already opened file, identified by its handle.
	/// </summary>
	internal class SftpFileStatPacket: BBdsJfZ
	{
		private const byte PacketType = 8;

		private int _version;
		private uint _requestId;
		private byte[] _handle;
		private hlLnA _flags;

		public override void ByklbC( AYeMuF writer )
		{
			ByklbC( writer, PacketType );
			ByklbC( writer, _requestId );
			// The handle is written as raw bytes, not as a string.
			ByklbC( writer, _handle, false );
			// As with the path-based stat, the flags word is only sent for versions above 3.
			if ( _version > 3 )
			{
				ByklbC( writer, (uint) _flags );
			}
		}

		public SftpFileStatPacket( uint requestId, byte[] handle, hlLnA flags, int version )
		{
			_version = version;
			_requestId = requestId;
			_handle = handle;
			_flags = flags;
		}

		public override string ToString()
		{
			return String.Format( CultureInfo.InvariantCulture, "SSH_FXP_FSTAT ({0}, 0x{1})", _requestId, BBdsJfZ.bIybXtZ( _handle ) );
		}
	}

}
