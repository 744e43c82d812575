/*
 * Builds an SSH_FXP_SETSTAT request that applies attributes to a path. Serialize writes the type
 * byte, the id and the path, then has SftpAttributes write itself in the layout of the stored
 * FxpVersionInfo.
 */
namespace Rebex.Net.Sftp
{
	internal class FxpSetStatRequest : FxpMessage
	{
			private FxpVersionInfo version;
			private uint id;
			private string path;
			private Rebex.Net.SftpAttributes attributes;
		public override void Serialize(FxpWriter writer)
		{
				WriteByte(writer, (byte)MessageType.FX_SETSTAT);
				WriteUInt32(writer, id);
				WriteString(writer, path);
				attributes.WriteTo(writer, version);
		}

				public FxpSetStatRequest(uint requestId, string path, Rebex.Net.SftpAttributes attributes, FxpVersionInfo version)
		{
				this.version = version;
				this.id = requestId;
				this.path = path;
				this.attributes = attributes;
		}

		public override string ToString()
		{
				return string.Concat("SSH_FXP_SETSTAT (", id.ToString(), ", '", path, "')");
		}
	}
}
