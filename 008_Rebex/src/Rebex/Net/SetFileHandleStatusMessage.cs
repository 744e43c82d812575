/*
 * Builds a set-attributes request addressed by open handle: type byte, request id, handle, then
 * the caller's SftpAttributes. The attributes are encoded by their own WriteTo using the stored
 * VersionMessage, which supplies the version-dependent layout.
 */
using System.Globalization;

namespace Rebex.Net
{
	/// <summary>
	/// SSH_FXP_FSETSTAT message.
	/// </summary>
	internal class SetFileHandleStatusMessage : BaseMessage
	{
		VersionMessage constants;
		// fsetstat message
		private uint requestId;
		private byte[] handle;
		private SftpAttributes attrs;

		// constructor
		public SetFileHandleStatusMessage(uint requestId, byte[] handle, SftpAttributes attributes, VersionMessage constants)
		{
			this.constants = constants;
			this.requestId = requestId;
			this.handle = handle;
			this.attrs = attributes;
		}

		public override void WriteTo(MessageWriter writer)
		{
			WriteMessage(writer, (byte)10);
			WriteMessage(writer, requestId);
			WriteMessage(writer, handle, false);
			attrs.WriteTo(writer, constants);
		}

		public override string ToString()
		{
			return string.Format(
				CultureInfo.InvariantCulture,
				"SSH_FXP_FSETSTAT ({0}, 0x{1})",
				requestId, GetHex(handle));
		}
	}
}
