namespace Rebex.Net
{
	/// <summary>
	/// Represents an SSH_FXP_WRITE packet.
	/// </summary>
	internal class FxpWrite : Packet
	{
		/// <summary>
		/// Request ID.
		/// </summary>
		private uint _requestId;
		private byte[] _handle;
		private long _offset;
		private byte[] _buffer;
		private int _bufferOffset;
		private int _bufferCount;

		/// <summary>
		/// Writes the packet to output stream.
		/// </summary>
		public override void Write(EnhancedMemoryStream output)
		{
			Packet.Write(output, (byte)FxpPacketType.SSH_FXP_WRITE);
			Packet.Write(output, _requestId);
			Packet.Write(output, _handle, false);
			Packet.Write(output, _offset);
			// Only the slice between the given offset and count is sent. The buffer is not copied
			// here, so the caller must leave it unchanged until the packet is written.
			Packet.Write(output, _buffer, _bufferOffset, _bufferCount, false);
		}

		/// <summary>
		/// Creates the packet.
		/// </summary>
		public FxpWrite(uint requestId, byte[] handle, long offset, byte[] buffer, int bufferOffset, int bufferCount)
		{
			_requestId = requestId;
			_handle = handle;
			_offset = offset;
			_buffer = buffer;
			_bufferOffset = bufferOffset;
			_bufferCount = bufferCount;
		}

		/// <summary>
		/// Returns a string that represents the packet.
		/// </summary>
		public override string ToString()
		{
			return StringUtil.Format("SSH_FXP_WRITE ({0}, 0x{1}, {2}, {3} byte{4})", _requestId, ToString(_handle), _offset, _bufferCount, (_bufferCount != 1) ? "s" : "");
		}
	}
}
