/*
 * Builds a status request addressed by an open handle. The type byte, request id and handle are
 * always written. The version given at construction decides whether a requested-attributes word
 * follows.
 */
using System.Globalization;

namespace Rebex.Net
{
	/// <summary>
	/// SSH_FXP_FSTAT message.
	/// </summary>
	internal class GetFileHandleStatus : BaseMessage
	{
		private int version;
		// fstat message
		private uint requestId;
		private byte[] handle;
		private RequestType type;

		// constructor
		public GetFileHandleStatus(uint requestId, byte[] handle, RequestType type, int version)
		{
			this.version = version;
			this.requestId = requestId;
			this.handle = handle;
			this.type = type;
		}

		public override void WriteTo(MessageWriter writer)
		{
			WriteMessage(writer, (byte)8);
			WriteMessage(writer, requestId);
			WriteMessage(writer, handle, false);
			// For version 3 or lower the message ends after the handle; for example, version 4
			// appends (uint)type as a fourth field.
			if (version > 3)
				WriteMessage(writer, (uint)type);
		}

		public override string ToString()
		{
			return string.Format(
				CultureInfo.InvariantCulture,
				"SSH_FXP_FSTAT ({0}, 0x{1})",
				requestId, GetHex(handle));
		}
	}
}
