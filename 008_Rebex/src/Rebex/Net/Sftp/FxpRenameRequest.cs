/*
 * Builds an SSH_FXP_RENAME request carrying an old and a new path.
 */
namespace Rebex.Net.Sftp
{
	internal class FxpRenameRequest : FxpMessage
	{
			private uint id;
			private string oldPath;
			private string newPath;
		public override void Serialize(FxpWriter writer)
		{
				WriteByte(writer, (byte)MessageType.FX_RENAME);
				WriteUInt32(writer, id);
				// The old path must precede the new path, because the receiver reads them by
				// position.
				WriteString(writer, oldPath);
				WriteString(writer, newPath);
		}

				public FxpRenameRequest(uint requestId, string oldPath, string newPath)
		{
				this.id = requestId;
				this.oldPath = oldPath;
				this.newPath = newPath;
		}

		public override string ToString()
		{
				return string.Concat("SSH_FXP_RENAME (", id.ToString(), ", '", oldPath, "', '", newPath, "')");
		}
	}
}
