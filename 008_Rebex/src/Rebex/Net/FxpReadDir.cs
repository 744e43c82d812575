namespace Rebex.Net
{
	/// <summary>
	/// Represents an SSH_FXP_READDIR packet.
	/// </summary>
	internal class FxpReadDir : Packet
	{
		/// <summary>
		/// Request ID.
		/// </summary>
		private uint _requestId;
		
		/// <summary>
		/// Handle to operate on.
		/// </summary>
		private byte[] _handle;

		/// <summary>
		/// Writes the packet to output stream.
		/// </summary>
		public override void Write(EnhancedMemoryStream output)
		{
			Packet.Write(output, (byte)FxpPacketType.SSH_FXP_READDIR);
			Packet.Write(output, _requestId);
			// The handle is the one the server returned when the directory was opened. It is sent
			// back unchanged.
			Packet.Write(output, _handle, false);
		}

		/// <summary>
		/// Creates the packet.
		/// </summary>
		public FxpReadDir(uint requestId, byte[] handle)
		{
			_requestId = requestId;
			_handle = handle;
		}

		/// <summary>
		/// Returns a string that represents the packet.
		/// </summary>
		public override string ToString()
		{
			return StringUtil.Format("SSH_FXP_READDIR ({0}, 0x{1})", _requestId, ToString(_handle));
		}
	}
}
