/*
 * Builds an SSH_FXP_READDIR request for an open directory handle, written as the type byte, the
 * request id and the handle. The handle is logged in hex.
 */
namespace Rebex.Net.Sftp
{
	internal class FxpReadDirRequest : FxpMessage
	{
			private uint id;
			private byte[] handle;
		public override void Serialize(FxpWriter writer)
		{
				WriteByte(writer, (byte)MessageType.FX_READDIR);
				WriteUInt32(writer, id);
				WriteBytes(writer, handle, false);
		}

				public FxpReadDirRequest(uint requestId, byte[] handle)
		{
				this.id = requestId;
				this.handle = handle;
		}

		public override string ToString()
		{
				return string.Concat("SSH_FXP_READDIR (", id.ToString(), ", 0x", ToHexString(handle), ")");
		}
	}
}
