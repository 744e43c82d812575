/*
 * Builds an SSH_FXP_WRITE request that sends a slice of the caller's buffer to an open handle at a
 * file offset.
 */
namespace Rebex.Net.Sftp
{
	internal class FxpWriteRequest : FxpMessage
	{
			private uint id;
			private byte[] handle;
			private long offset;
			/// <summary>
			/// Only a reference to the caller's array is stored, so the slice must not change until
			/// Serialize has run.
			/// </summary>
			private byte[] buffer;
			private int bufferOffset;
			private int bufferCount;
		public override void Serialize(FxpWriter writer)
		{
				WriteByte(writer, (byte)MessageType.FX_WRITE);
				WriteUInt32(writer, id);
				WriteBytes(writer, handle, false);
				WriteInt64(writer, offset);
				// Only bufferCount bytes starting at bufferOffset go out; bufferOffset 10 with
				// bufferCount 4 sends buffer[10] through buffer[13].
				WriteBytes(writer, buffer, bufferOffset, bufferCount, false);
		}

				public FxpWriteRequest(uint requestId, byte[] handle, long offset, byte[] buffer, int bufferOffset, int bufferCount)
		{
				this.id = requestId;
				this.handle = handle;
				this.offset = offset;
				this.buffer = buffer;
				this.bufferOffset = bufferOffset;
				this.bufferCount = bufferCount;
		}

		public override string ToString()
		{
				return string.Concat("SSH_FXP_WRITE (", id.ToString(), 
						", 0x", ToHexString(handle),
						", ", offset.ToString(),
						", ", bufferCount.ToString(), " byte", (bufferCount != 1) ? "s" : "",
						")");
		}
	}
}
