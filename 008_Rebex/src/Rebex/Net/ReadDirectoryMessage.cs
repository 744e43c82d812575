/*
 * Builds a read-directory request for a directory handle: type byte, request id, then the handle
 * bytes. ToString prints the handle in hex so log lines can be matched to the handle reply that
 * produced it.
 */
using System.Globalization;

namespace Rebex.Net
{
	/// <summary>
	/// SSH_FXP_READDIR messge.
	/// </summary>
	internal class ReadDirectoryMessage : BaseMessage
	{
		// readdir message
		private uint requestId;
		private byte[] handle;

		// constructor
		public ReadDirectoryMessage(uint requestId, byte[] handle)
		{
			this.requestId = requestId;
			this.handle = handle;
		}

		public override void WriteTo(MessageWriter writer)
		{
			WriteMessage(writer, (byte)12);
			WriteMessage(writer, requestId);
			WriteMessage(writer, handle, false);
		}

		public override string ToString()
		{
			return string.Format(
				CultureInfo.InvariantCulture,
				"SSH_FXP_READDIR ({0}, 0x{1})",
				requestId, GetHex(handle));
		}
	}
}
