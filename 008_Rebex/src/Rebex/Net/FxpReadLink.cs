namespace Rebex.Net
{
	/// <summary>
	/// Represents an SSH_FXP_READLINK packet.
	/// </summary>
	internal class FxpReadLink : Packet
	{
		/// <summary>
		/// Request ID.
		/// </summary>
		private uint _requestId;
		
		/// <summary>
		/// Path to the link to read.
		/// </summary>
		private string _path;

		/// <summary>
		/// Writes the packet to output stream.
		/// </summary>
		public override void Write(EnhancedMemoryStream output)
		{
			// The link path is written right after the request id, and there is nothing else to
			// write.
			Packet.Write(output, (byte)FxpPacketType.SSH_FXP_READLINK);
			Packet.Write(output, _requestId);
			Packet.Write(output, _path);
		}

		/// <summary>
		/// Creates the packet.
		/// </summary>
		public FxpReadLink(uint requestId, string path)
		{
			_requestId = requestId;
			_path = path;
		}

		/// <summary>
		/// Returns a string that represents the packet.
		/// </summary>
		public override string ToString()
		{
			return StringUtil.Format("SSH_FXP_READLINK ({0}, '{1}')", _requestId, _path);
		}
	}
}
