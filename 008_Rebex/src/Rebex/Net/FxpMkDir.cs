using System.IO;

namespace Rebex.Net
{
	/// <summary>
	/// Represents an SSH_FXP_MKDIR packet.
	/// </summary>
	internal class FxpMkDir : Packet
	{
		/// <summary>
		/// SFTP version in use.
		/// </summary>
		private FxpVersion _version;

		/// <summary>
		/// Request ID.
		/// </summary>
		private uint _requestId;

		/// <summary>
		/// Directory path to create.
		/// </summary>
		private string _path;

		/// <summary>
		/// Attributes for the new directory (optional).
		/// </summary>
		private SftpAttributes _attrs;

		/// <summary>
		/// Writes the packet to output stream.
		/// </summary>
		public override void Write(EnhancedMemoryStream output)
		{
			Packet.Write(output, (byte)FxpPacketType.SSH_FXP_MKDIR);
			Packet.Write(output, _requestId);
			Packet.Write(output, _path);
			// The attribute block is always written, even when it is empty, because the message
			// layout requires one after the path.
			_attrs.Write(output, _version);
		}

		/// <summary>
		/// Creates the packet.
		/// </summary>
		public FxpMkDir(uint requestId, string path, FxpVersion version)
		{
			_version = version;
			_requestId = requestId;
			_path = path;
			// A fresh, empty attribute set is used, so no attributes are requested for the new
			// directory.
			_attrs = new SftpAttributes();
		}

		/// <summary>
		/// Returns a string that represents the packet.
		/// </summary>
		public override string ToString()
		{
			return StringUtil.Format("SSH_FXP_MKDIR ({0}, '{1}')", _requestId, _path);
		}
	}
}
