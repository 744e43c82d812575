/*
 * Builds an SSH_FXP_REALPATH request that asks the server to resolve a path, sent as the type
 * byte, the id and the path string.
 */
namespace Rebex.Net.Sftp
{
	internal class FxpRealPathRequest : FxpMessage
	{
			private uint id;
			private string path;
		public override void Serialize(FxpWriter writer)
		{
				WriteByte(writer, (byte)MessageType.FX_REALPATH);
				WriteUInt32(writer, id);
				WriteString(writer, path);
		}

				public FxpRealPathRequest(uint requestId, string path)
		{
				this.id = requestId;
				this.path = path;
		}

		public override string ToString()
		{
				return string.Concat("SSH_FXP_REALPATH (", id.ToString(), ", '", path, "')");
		}
	}
}
