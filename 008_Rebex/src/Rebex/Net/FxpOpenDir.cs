using Rebex.IO;

namespace Rebex.Net
{
	/// <summary>
	/// Represents SSH_FXP_OPENDIR message.
	/// </summary>
	internal class FxpOpenDir : Packet
	{
		private uint _requestId;
		private string _path;

		/// <summary>
		/// Writes the variant-specific part of the packet.
		/// </summary>
		/// <param name="output">Output buffer.</param>
		public override void Write(EnhancedMemoryStream output)
		{
			// Field order is type, request ID, then path; the server reads them in this fixed
			// order.
			Write(output, (byte)PacketType.OpenDir);
			Write(output, _requestId);
			Write(output, _path);
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="FxpOpenDir"/> class.
		/// </summary>
		/// <param name="requestId">Request ID.</param>
		/// <param name="path">Path of the directory to be open.</param>
		public FxpOpenDir(uint requestId, string path)
		{
			_requestId = requestId;
			// The path is stored as given and encoded only when Write runs.
			_path = path;
		}

		/// <summary>
		/// Variant-specific ToString override.
		/// </summary>
		public override string ToString()
		{
			return StringUtil.Format("SSH_FXP_OPENDIR ({0}, '{1}')", _requestId, _path);
		}
	}
}
