/*
 * Builds a create-directory request: type byte, request id, path, then an attribute block. The
 * attributes are a freshly constructed SftpAttributes with nothing set by this class. Their
 * encoding is left to SftpAttributes.WriteTo with the stored VersionMessage.
 */
using System.Globalization;

namespace Rebex.Net
{
	/// <summary>
	/// SSH_FXP_MKDIR message.
	/// </summary>
	internal class MakeDirectoryMessage : BaseMessage
	{
		private VersionMessage constants;
		// mkdir message
		private uint requestId;
		private string path;
		private SftpAttributes attrs;

		// constructor
		public MakeDirectoryMessage(uint requestId, string path, VersionMessage constants)
		{
			this.constants = constants;
			this.requestId = requestId;
			this.path = path;
			this.attrs = new SftpAttributes();
		}

		public override void WriteTo(MessageWriter writer)
		{
			WriteMessage(writer, (byte)14);
			WriteMessage(writer, requestId);
			WriteMessage(writer, path);
			attrs.WriteTo(writer, constants);
		}

		public override string ToString()
		{
			return string.Format(
				CultureInfo.InvariantCulture,
				"SSH_FXP_MKDIR ({0}, '{1}')",
				requestId, path);
		}
	}
}
