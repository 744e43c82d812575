/*
 * Builds an SSH_FXP_SYMLINK request. Serialize always writes the targetPath field first and the
 * linkPath field second, and the constructor decides which argument lands in each.
 */
namespace Rebex.Net.Sftp
{
	internal class FxpSymbolicLinkRequest : FxpMessage
	{
			private uint id;
			private string targetPath;
			private string linkPath;
		public override void Serialize(FxpWriter writer)
		{
				WriteByte(writer, (byte)MessageType.FX_SYMLINK);
				WriteUInt32(writer, id);
				WriteString(writer, targetPath);
				WriteString(writer, linkPath);
		}

				public FxpSymbolicLinkRequest(uint requestId, string linkPath, string targetPath, bool reverseSymlinkArgs)
		{
				this.id = requestId;
				// With link "a" and target "b", reverseSymlinkArgs true sends "b" then "a", and
				// false sends "a" then "b". ToString logs the fields in this same wire order.
				if (reverseSymlinkArgs)
				{
					this.targetPath = targetPath;
					this.linkPath = linkPath;
				}
				else
				{
					this.targetPath = linkPath;
					this.linkPath = targetPath;
				}
		}

		public override string ToString()
		{
				return string.Concat("SSH_FXP_SYMLINK (", id.ToString(), ", '", targetPath, "', '", linkPath, "')");
		}
	}
}
