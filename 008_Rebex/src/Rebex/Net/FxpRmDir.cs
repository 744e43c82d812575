namespace Rebex.Net
{
	/// <summary>
	/// Represents an SSH_FXP_RMDIR packet.
	/// </summary>
	internal class FxpRmDir : Packet
	{
		/// <summary>
		/// Request ID.
		/// </summary>
		private uint _requestId;
		
		/// <summary>
		/// Directory path to remove.
		/// </summary>
		private string _path;

		/// <summary>
		/// Writes the packet to output stream.
		/// </summary>
		public override void Write(EnhancedMemoryStream output)
		{
			// The type byte, request id and path must be written in this order, and nothing
			// follows the path.
			Packet.Write(output, (byte)FxpPacketType.SSH_FXP_RMDIR);
			Packet.Write(output, _requestId);
			Packet.Write(output, _path);
		}

		/// <summary>
		/// Creates the packet.
		/// </summary>
		public FxpRmDir(uint requestId, string path)
		{
			_requestId = requestId;
			_path = path;
		}

		/// <summary>
		/// Returns a string that represents the packet.
		/// </summary>
		public override string ToString()
		{
			return StringUtil.Format("SSH_FXP_RMDIR ({0}, '{1}')", _requestId, _path);
		}
	}
}
