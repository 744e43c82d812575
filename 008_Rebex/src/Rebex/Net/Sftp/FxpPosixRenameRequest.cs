namespace Rebex.Net.Sftp
{
	internal class FxpPosixRenameRequest : FxpMessage
	{
			public const string Name = "posix-rename@openssh.com";
			private uint id;
			private string oldPath;
			private string newPath;
		public override void Serialize(FxpWriter writer)
		{
				WriteByte(writer, (byte)MessageType.FX_EXTENDED);
				WriteUInt32(writer, id);
				WriteString(writer, Name);
				WriteString(writer, oldPath);
				// Old path before new path; the receiver reads them by position.
				WriteString(writer, newPath);
		}

				public FxpPosixRenameRequest(uint requestId, string oldPath, string newPath)
		{
				this.id = requestId;
				this.oldPath = oldPath;
				this.newPath = newPath;
		}

		public override string ToString()
		{
				return string.Concat("SSH_FXP_EXTENDED (", id.ToString(), ", '", Name, "', '", oldPath, "', '", newPath, "')");
		}
	}
}
