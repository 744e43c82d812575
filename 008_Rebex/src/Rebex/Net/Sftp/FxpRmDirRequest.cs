/*
 * Builds an SSH_FXP_RMDIR request that removes the directory at a path, sent as the type byte, the
 * id and the path string.
 */
namespace Rebex.Net.Sftp
{
	internal class FxpRmDirRequest : FxpMessage
	{
			private uint id;
			private string path;
		public override void Serialize(FxpWriter writer)
		{
				WriteByte(writer, (byte)MessageType.FX_RMDIR);
				WriteUInt32(writer, id);
				WriteString(writer, path);
		}

				public FxpRmDirRequest(uint requestId, string path)
		{
				this.id = requestId;
				this.path = path;
		}

		public override string ToString()
		{
				return string.Concat("SSH_FXP_RMDIR (", id.ToString(), ", '", path, "')");
		}
	}
}
