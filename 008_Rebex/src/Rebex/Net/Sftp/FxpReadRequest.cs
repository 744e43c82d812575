/*
 * Builds an SSH_FXP_READ request for a byte range of an open handle: the handle, a 64-bit file
 * offset and a 32-bit length.
 */
namespace Rebex.Net.Sftp
{
	internal class FxpReadRequest : FxpMessage
	{
			private uint id;
			private byte[] handle;
			private long offset;
			private uint length;
		public override void Serialize(FxpWriter writer)
		{
				WriteByte(writer, (byte)MessageType.FX_READ);
				WriteUInt32(writer, id);
				WriteBytes(writer, handle, false);
				// The offset is written as a signed 64-bit value and the length as an unsigned
				// 32-bit value; offset 65536 with len 32768 asks for bytes 65536 through 98303.
				WriteInt64(writer, offset);
				WriteUInt32(writer, length);
		}

				public FxpReadRequest(uint requestId, byte[] handle, long offset, int len)
		{
				this.id = requestId;
				this.handle = handle;
				this.offset = offset;
				this.length = (uint)len;
		}

		public override string ToString()
		{
				return string.Concat("SSH_FXP_READ (", id.ToString(), ", 0x", ToHexString(handle), ", ", offset.ToString(), ", ", length.ToString(), ")");
		}
	}
}
