using Rebex.IO;

namespace Rebex.Net
{
	/// <summary>
	/// Represents SSH_FXP_REMOVE message.
	/// </summary>
	internal class FxpRemove : Packet
	{
		private uint _requestId;
		private string _filename;

		/// <summary>
		/// Writes the variant-specific part of the packet.
		/// </summary>
		/// <param name="output">Output buffer.</param>
		public override void Write(EnhancedMemoryStream output)
		{
			// The layout is type, request ID, then file name; changing the order breaks the
			// message.
			Write(output, (byte)PacketType.Remove);
			Write(output, _requestId);
			Write(output, _filename);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FxpRemove"/> class.
		/// </summary>
		/// <param name="requestId">Request ID.</param>
		/// <param name="path">Path of file to be removed.</param>
		public FxpRemove(uint requestId, string path)
		{
			_requestId = requestId;
			// The path is stored as given and is not checked or normalized here.
			_filename = path;
		}

		/// <summary>
		/// Variant-specific ToString override.
		/// </summary>
		public override string ToString()
		{
			return StringUtil.Format("SSH_FXP_REMOVE ({0}, '{1}')", _requestId, _filename);
		}
	}
}
