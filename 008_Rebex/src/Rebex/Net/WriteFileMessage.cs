/*
 * Builds a write request that sends a slice of a caller buffer to an open handle at a 64-bit
 * offset. The order is type byte, request id, handle, offset, then length bytes starting at index.
 * Only a reference to the buffer is stored, so its contents must stay unchanged until WriteTo has
 * run.
 */
using System.Globalization;

namespace Rebex.Net
{
	/// <summary>
	/// SSH_FXP_WRITE message.
	/// </summary>
	internal class WriteFileMessage : BaseMessage
	{
		// write message
		private uint requestId;
		private byte[] handle;
		private long offset;
		private byte[] buffer;
		private int index;
		private int length;

		// constructor
		public WriteFileMessage(uint requestId, byte[] handle, long offset, byte[] buffer, int index, int length)
		{
			this.requestId = requestId;
			this.handle = handle;
			this.offset = offset;
			this.buffer = buffer;
			this.index = index;
			this.length = length;
		}

		public override void WriteTo(MessageWriter writer)
		{
			WriteMessage(writer, (byte)6);
			WriteMessage(writer, requestId);
			WriteMessage(writer, handle, false);
			WriteMessage(writer, offset);
			// Only the slice from index is written; for example, index 10 and length 4 send bytes
			// 10 through 13 of the buffer.
			WriteMessage(writer, buffer, index, length, false);
		}

		public override string ToString()
		{
			return string.Format(
				CultureInfo.InvariantCulture,
				"SSH_FXP_WRITE ({0}, 0x{1}, {2}, {3} byte{4})",
				requestId, GetHex(handle), offset, length, (length != 1) ? "s" : "");
		}
	}
}
