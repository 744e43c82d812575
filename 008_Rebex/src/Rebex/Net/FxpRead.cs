namespace Rebex.Net
{
	/// <summary>
	/// Represents an SSH_FXP_READ packet.
	/// </summary>
	internal class FxpRead : Packet
	{
		/// <summary>
		/// Request ID.
		/// </summary>
		private uint _requestId;
		private byte[] _handle;
		private long _offset;
		private uint _len;

		/// <summary>
		/// Writes the packet to output stream.
		/// </summary>
		public override void Write(EnhancedMemoryStream output)
		{
			Packet.Write(output, (byte)FxpPacketType.SSH_FXP_READ);
			Packet.Write(output, _requestId);
			Packet.Write(output, _handle, false);
			Packet.Write(output, _offset);
			// The length is written as an unsigned 32-bit value.
			Packet.Write(output, _len);
		}

		/// <summary>
		/// Creates the packet.
		/// </summary>
		public FxpRead(uint requestId, byte[] handle, long offset, int len)
		{
			_requestId = requestId;
			_handle = handle;
			_offset = offset;
			// A negative int would wrap around to a very large unsigned value when cast here.
			_len = (uint)len;
		}

		/// <summary>
		/// Returns a string that represents the packet.
		/// </summary>
		public override string ToString()
		{
			return StringUtil.Format("SSH_FXP_READ ({0}, 0x{1}, {2}, {3})", _requestId, ToString(_handle), _offset, _len);
		}
	}
}
