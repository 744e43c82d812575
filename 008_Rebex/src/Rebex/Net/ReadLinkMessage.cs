/*
 * Builds a read-link request made of the type byte, the request id and the link path, written in
 * that order. ToString echoes the id and path for logs.
 */
using System.Globalization;

namespace Rebex.Net
{
	/// <summary>
	/// SSH_FXP_READLINK message.
	/// </summary>
	internal class ReadLinkMessage : BaseMessage
	{
		// readlink message
		private uint requestId;
		private string path;

		// constructor
		public ReadLinkMessage(uint requestId, string path)
		{
			this.requestId = requestId;
			this.path = path;
		}

		public override void WriteTo(MessageWriter writer)
		{
			WriteMessage(writer, (byte)19);
			WriteMessage(writer, requestId);
			WriteMessage(writer, path);
		}

		public override string ToString()
		{
			return string.Format(
				CultureInfo.InvariantCulture,
				"SSH_FXP_READLINK ({0}, '{1}')",
				requestId, path);
		}
	}
}
