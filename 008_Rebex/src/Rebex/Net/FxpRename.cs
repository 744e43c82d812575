using Rebex.IO;

namespace Rebex.Net
{
	/// <summary>
	/// Represents SSH_FXP_RENAME message.
	/// </summary>
	internal class FxpRename : Packet
	{
		private uint _requestId;
		private string _newPath;
		private string _oldPath;

		/// <summary>
		/// Writes the variant-specific part of the packet.
		/// </summary>
		/// <param name="output">Output buffer.</param>
		public override void Write(EnhancedMemoryStream output)
		{
			Write(output, (byte)PacketType.Rename);
			Write(output, _requestId);
			// The old path must come before the new path; swapping them would rename in the
			// opposite direction.
			Write(output, _oldPath);
			Write(output, _newPath);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FxpRename"/> class.
		/// </summary>
		/// <param name="requestId">Request ID.</param>
		/// <param name="oldPath">Path of file to be renamed.</param>
		/// <param name="newPath">Path of the result.</param>
		public FxpRename(uint requestId, string oldPath, string newPath)
		{
			_requestId = requestId;
			_oldPath = oldPath;
			// Both paths are kept as given; the constructor takes the old path first, the same
			// order as on the wire.
			_newPath = newPath;
		}

		/// <summary>
		/// Variant-specific ToString override.
		/// </summary>
		public override string ToString()
		{
			return StringUtil.Format("SSH_FXP_RENAME ({0}, '{1}', '{2}')", _requestId, _oldPath, _newPath);
		}
	}
}
