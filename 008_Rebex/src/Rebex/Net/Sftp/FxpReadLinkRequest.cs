/*
 * Builds an SSH_FXP_READLINK request that asks for the target of the link at a path, sent as the
 * type byte, the id and the path string.
 */
namespace Rebex.Net.Sftp
{
	internal class FxpReadLinkRequest : FxpMessage
	{
			private uint id;
			private string path;
		public override void Serialize(FxpWriter writer)
		{
				WriteByte(writer, (byte)MessageType.FX_READLINK);
				WriteUInt32(writer, id);
				WriteString(writer, path);
		}

				public FxpReadLinkRequest(uint requestId, string path)
		{
				this.id = requestId;
				this.path = path;
		}

		public override string ToString()
		{
				return string.Concat("SSH_FXP_READLINK (", id.ToString(), ", '", path, "')");
		}
	}
}
