using Rebex.IO;

namespace Rebex.Net
{
	/// <summary>
	/// Represents SSH_FXP_EXTENDED - "posix-rename" message.
	/// </summary>
	internal class FxpPosixRename : Packet
	{
		/// <summary>
		/// The name is sent as a string inside the extended message; the server matches on this
		/// text.
		/// </summary>
		public const string ExtendedRequestName = "posix-rename@openssh.com";

		private uint _requestId;
		private string _newPath;
		private string _oldPath;

		/// <summary>
		/// Writes the variant-specific part of the packet.
		/// </summary>
		/// <param name="output">Output buffer.</param>
		public override void Write(EnhancedMemoryStream output)
		{
			Write(output, (byte)PacketType.Extended);
			Write(output, _requestId);
			// The extension name goes right after the request ID and before the arguments that
			// belong to it.
			Write(output, ExtendedRequestName);
			// The old path comes before the new path, the same order as the plain rename message.
			Write(output, _oldPath);
			Write(output, _newPath);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FxpPosixRename"/> class.
		/// </summary>
		/// <param name="requestId">Request ID.</param>
		/// <param name="oldPath">Path of file to be renamed.</param>
		/// <param name="newPath">Path of the result.</param>
		public FxpPosixRename(uint requestId, string oldPath, string newPath)
		{
			_requestId = requestId;
			_oldPath = oldPath;
			_newPath = newPath;
		}

		/// <summary>
		/// Variant-specific ToString override.
		/// </summary>
		public override string ToString()
		{
			// Logged under the extended message type with the extension name, not as a plain
			// rename.
			return StringUtil.Format("SSH_FXP_EXTENDED ({0}, '{1}', '{2}', '{3}')", _requestId, ExtendedRequestName, _oldPath, _newPath);
		}
	}
}
