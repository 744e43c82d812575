/*
 * Builds an SSH_FXP_OPEN request made of the path, the FxpOpenFlags value in numeric form, and a
 * default SftpAttributes written for the stored version. The flags are kept as uint, so ToString
 * logs the number rather than enum names.
 */
namespace Rebex.Net.Sftp
{
	internal class FxpOpenRequest : FxpMessage
	{
			private FxpVersionInfo version;
			private uint id;
			private string path;
			private uint pflags;
			private Rebex.Net.SftpAttributes attributes;
		public override void Serialize(FxpWriter writer)
		{
				WriteByte(writer, (byte)MessageType.FX_OPEN);
				WriteUInt32(writer, id);
				WriteString(writer, path);
				WriteUInt32(writer, (uint)pflags);
				attributes.WriteTo(writer, version);
		}

				public FxpOpenRequest(uint requestId, string filename, FxpOpenFlags pflags, FxpVersionInfo version)
		{
				this.version = version;
				this.id = requestId;
				this.path = filename;
				this.pflags = (uint)pflags;
				this.attributes = new Rebex.Net.SftpAttributes();
		}

		public override string ToString()
		{
				return string.Concat("SSH_FXP_OPEN (", id.ToString(), ", '", path, "', ", pflags.ToString(), ")");
		}
	}
}
