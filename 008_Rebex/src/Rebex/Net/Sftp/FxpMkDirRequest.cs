/*
 * Builds an SSH_FXP_MKDIR request for a path. The constructor always supplies a new default
 * SftpAttributes, so Serialize writes that empty attribute set in the given version's layout. No
 * attributes chosen by the caller are sent.
 */
namespace Rebex.Net.Sftp
{
	internal class FxpMkDirRequest : FxpMessage
	{
			private uint id;
			private string path;
			private Rebex.Net.SftpAttributes attributes;
			private FxpVersionInfo version;
		public override void Serialize(FxpWriter writer)
		{
				WriteByte(writer, (byte)MessageType.FX_MKDIR);
				WriteUInt32(writer, id);
				WriteString(writer, path);
				attributes.WriteTo(writer, version);
		}

				public FxpMkDirRequest(uint requestId, string path, FxpVersionInfo version)
		{
				this.version = version;
				this.id = requestId;
				this.path = path;
				this.attributes = new Rebex.Net.SftpAttributes();
		}

		public override string ToString()
		{
				return string.Concat("SSH_FXP_MKDIR (", id.ToString(), ", '", path, "')");
		}
	}
}
