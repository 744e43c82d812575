/*
 * Builds an open-directory request from the type byte, the request id and the path, written in
 * that order. ToString echoes the id and path for logging.
 */
using System.Globalization;

namespace Rebex.Net
{
	/// <summary>
	/// SSH_FXP_OPENDIR message.
	/// </summary>
	internal class OpenDirectoryMessage : BaseMessage
	{
		// opendir message
		private uint requestId;
		private string path;

		// constructor
		public OpenDirectoryMessage(uint requestId, string path)
		{
			this.requestId = requestId;
			this.path = path;
		}

		public override void WriteTo(MessageWriter writer)
		{
			WriteMessage(writer, (byte)11);
			WriteMessage(writer, requestId);
			WriteMessage(writer, path);
		}

		public override string ToString()
		{
			return string.Format(
				CultureInfo.InvariantCulture,
				"SSH_FXP_OPENDIR ({0}, '{1}')",
				requestId, path);
		}
	}
}
