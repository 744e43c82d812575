namespace Rebex.Net
{
	/// <summary>
	/// Represents an SSH_FXP_REALPATH packet.
	/// </summary>
	internal class FxpRealPath : Packet
	{
		/// <summary>
		/// Request ID.
		/// </summary>
		private uint _requestId;

		/// <summary>
		/// Path to canonicalize.
		/// </summary>
		private string _path;

		/// <summary>
		/// Writes the packet to output stream.
		/// </summary>
		public override void Write(EnhancedMemoryStream output)
		{
			Packet.Write(output, (byte)FxpPacketType.SSH_FXP_REALPATH);
			Packet.Write(output, _requestId);
			// The path is sent exactly as given. The server is asked to return its canonical form.
			Packet.Write(output, _path);
		}

		/// <summary>
		/// Creates the packet.
		/// </summary>
		public FxpRealPath(uint requestId, string path)
		{
			_requestId = requestId;
			_path = path;
		}

		/// <summary>
		/// Returns a string that represents the packet.
		/// </summary>
		public override string ToString()
		{
			return StringUtil.Format("SSH_FXP_REALPATH ({0}, '{1}')", _requestId, _path);
		}
	}
}
