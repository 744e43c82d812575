/*
 * Builds an SSH_FXP_CLOSE request for an open handle: Serialize writes the type byte, the request
 * id and then the handle bytes, and ToString shows the handle in hex for logging.
 */
namespace Rebex.Net.Sftp
{
	internal class FxpCloseRequest : FxpMessage
	{
			private uint id;
			private byte[] handle;
		public override void Serialize(FxpWriter writer)
		{
				WriteByte(writer, (byte)MessageType.FX_CLOSE);
				WriteUInt32(writer, id);
				WriteBytes(writer, handle, false);
		}

				public FxpCloseRequest(uint requestId, byte[] handle)
		{
				this.id = requestId;
				this.handle = handle;
		}

		public override string ToString()
		{
				return string.Concat("SSH_FXP_CLOSE (", id.ToString(), ", 0x", ToHexString(handle), ")");
		}
	}
}
