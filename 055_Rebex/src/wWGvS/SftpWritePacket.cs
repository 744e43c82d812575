/*
 * Builds a write request that sends a slice of a caller's buffer to an offset in an open handle.
 * The array is kept by reference, not copied, so its bytes are read only when Write runs.
 */
using System;
using System.Globalization;

namespace wWGvS
{
	internal class SftpWritePacket: SftpMessage
	{
		private const byte PacketType = 6;

		private uint _requestId;
		private byte[] _handle;
		private long _offset;
		private byte[] _buffer;
		private int _bufferOffset;
		private int _bufferCount;

		public override void Write( PacketStream writer )
		{
			Write( writer, PacketType );
			Write( writer, _requestId );
			Write( writer, _handle, false );
			Write( writer, _offset );
			// Only _bufferCount bytes starting at _bufferOffset are sent, so offset 10 with count
			// 100 sends buffer[10] through buffer[109]; the caller must leave those bytes
			// unchanged until Write has run.
			Write( writer, _buffer, _bufferOffset, _bufferCount, false );
		}
		public SftpWritePacket( uint requestId, byte[] handle, long offset, byte[] buffer, int bufferOffset, int bufferCount )
		{
			_requestId = requestId;
			_handle = handle;
			_offset = offset;
			_buffer = buffer;
			_bufferOffset = bufferOffset;
			_bufferCount = bufferCount;
		}
		public override string ToString()
		{
			return String.Format( CultureInfo.InvariantCulture, "SSH_FXP_WRITE ({0}, 0x{1}, {2}, {3} byte{4})", _requestId, ToHex( _handle ), _offset, _bufferCount, _bufferCount != 1 ? "s" : "");
		}
	}

}
