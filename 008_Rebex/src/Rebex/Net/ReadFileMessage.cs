/*
 * Builds a read request for up to length bytes at a 64-bit offset of an open handle. It is written
 * as type byte, request id, handle, offset and length.
 */
using System.Globalization;

namespace Rebex.Net
{
	/// <summary>
	/// SSH_FXP_READ message.
	/// </summary>
	internal class ReadFileMessage : BaseMessage
	{
		private uint requestId;
		private byte[] handle;
		private long offset;
		private uint length;

		public ReadFileMessage(uint requestId, byte[] handle, long offset, int length)
		{
			this.requestId = requestId;
			this.handle = handle;
			this.offset = offset;
			// Length arrives as int but is stored and sent as a 32-bit unsigned value; for
			// example, 32768 is written unchanged.
			this.length = (uint)length;
		}

		public override void WriteTo(MessageWriter writer)
		{
			WriteMessage(writer, (byte)5);
			WriteMessage(writer, requestId);
			WriteMessage(writer, handle, false);
			WriteMessage(writer, offset);
			WriteMessage(writer, length);
		}

		public override string ToString()
		{
			return string.Format(
				CultureInfo.InvariantCulture,
				"SSH_FXP_READ ({0}, 0x{1}, {2}, {3})",
				requestId, GetHex(handle), offset, length);
		}
	}
}
