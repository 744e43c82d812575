namespace Rebex.Net
{
	/// <summary>
	/// Represents an SSH_FXP_CLOSE packet.
	/// </summary>
	internal class FxpClose : Packet
	{
		/// <summary>
		/// Request ID.
		/// </summary>
		private uint _requestId;
		private byte[] _handle;

		/// <summary>
		/// Writes the packet to output stream.
		/// </summary>
		public override void Write(EnhancedMemoryStream output)
		{
			Packet.Write(output, (byte)FxpPacketType.SSH_FXP_CLOSE);
			Packet.Write(output, _requestId);
			Packet.Write(output, _handle, false);
		}

		/// <summary>
		/// Creates the packet.
		/// </summary>
		public FxpClose(uint requestId, byte[] handle)
		{
			_requestId = requestId;
			_handle = handle;
		}

		/// <summary>
		/// Returns a string that represents the packet.
		/// </summary>
		public override string ToString()
		{
			return StringUtil.Format("SSH_FXP_CLOSE ({0}, 0x{1})", _requestId, ToString(_handle));
		}
	}
}
