/*
 * Builds a file-open request: type byte, request id, path and the open flags as a 32-bit value. An
 * attribute block follows, encoded by SftpAttributes.WriteTo against the stored VersionMessage.
 */
using System.Globalization;

namespace Rebex.Net
{
	/// <summary>
	/// SSH_FXP_OPEN message.
	/// </summary>
	internal class OpenMessage : BaseMessage
	{
		private VersionMessage constants;
		// open message
		private uint requestId;
		private string path;
		private uint openFlags;
		private SftpAttributes attrs;

		// constructor
		public OpenMessage(uint requestId, string path, FileOpenFlags openFlags, VersionMessage constants)
		{
			this.constants = constants;
			this.requestId = requestId;
			this.path = path;
			// The FileOpenFlags value is kept as its raw uint, so the enum's numeric values are
			// exactly what goes on the wire and what ToString prints.
			this.openFlags = (uint)openFlags;
			this.attrs = new SftpAttributes();
		}

		public override void WriteTo(MessageWriter writer)
		{
			WriteMessage(writer, (byte)3);
			WriteMessage(writer, requestId);
			WriteMessage(writer, path);
			WriteMessage(writer, openFlags);
			attrs.WriteTo(writer, constants);
		}

		public override string ToString()
		{
			return string.Format(
				CultureInfo.InvariantCulture,
				"SSH_FXP_OPEN ({0}, '{1}', {2})",
				requestId, path, openFlags);
		}
	}
}
