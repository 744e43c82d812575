/*
 * Builds a set-attributes request addressed by path: type byte, request id, path, then the
 * caller's SftpAttributes. The attributes are encoded by their own WriteTo using the stored
 * VersionMessage, so the version-dependent layout is decided there.
 */
using System.Globalization;

namespace Rebex.Net
{
	/// <summary>
	/// SSH_FXP_SETSTAT message.
	/// </summary>
	internal class SetFileStatusMessage : BaseMessage
	{
		VersionMessage constants;
		// setstat message
		private uint requestId;
		private string path;
		private SftpAttributes attrs;

		// constructor
		public SetFileStatusMessage(uint requestId, string path, SftpAttributes attributes, VersionMessage constants)
		{
			this.constants = constants;
			this.requestId = requestId;
			this.path = path;
			this.attrs = attributes;
		}

		public override void WriteTo(MessageWriter writer)
		{
			WriteMessage(writer, (byte)9);
			WriteMessage(writer, requestId);
			WriteMessage(writer, path);
			attrs.WriteTo(writer, constants);
		}

		public override string ToString()
		{
			return string.Format(
				CultureInfo.InvariantCulture,
				"SSH_FXP_SETSTAT ({0}, '{1}')",
				requestId, path);
		}
	}
}
