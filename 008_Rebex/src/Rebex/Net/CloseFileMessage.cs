/*
 * Builds a close request for an open handle. WriteTo emits the type byte, the request id and the
 * handle bytes in that order, and ToString prints the handle in hex for logs.
 */
using System.Globalization;

namespace Rebex.Net
{
	/// <summary>
	/// SSH_FXP_CLOSE message.
	/// </summary>
	internal class CloseFileMessage : BaseMessage
	{
		// close message
		private uint requestId;
		private byte[] handle;

		// constructor
		public CloseFileMessage(uint requestId, byte[] handle)
		{
			this.requestId = requestId;
			this.handle = handle;
		}

		public override void WriteTo(MessageWriter writer)
		{
			WriteMessage(writer, (byte)4);
			WriteMessage(writer, requestId);
			WriteMessage(writer, handle, false);
		}

		public override string ToString()
		{
			return string.Format(
				CultureInfo.InvariantCulture,
				"SSH_FXP_CLOSE ({0}, 0x{1})",
				requestId, GetHex(handle));
		}
	}
}
