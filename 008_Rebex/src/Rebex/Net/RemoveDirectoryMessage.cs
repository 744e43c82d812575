/*
 * Builds a remove-directory request made of the type byte, the request id and the directory path,
 * written in that order. ToString echoes the id and path for logs.
 */
using System.Globalization;

namespace Rebex.Net
{
	/// <summary>
	/// SSH_FXP_RMDIR message.
	/// </summary>
	internal class RemoveDirectoryMessage : BaseMessage
	{
		// rmdir message
		private uint requestId;
		private string path;

		// constructor
		public RemoveDirectoryMessage(uint requestId, string path)
		{
			this.requestId = requestId;
			this.path = path;
		}

		public override void WriteTo(MessageWriter writer)
		{
			WriteMessage(writer, (byte)15);
			WriteMessage(writer, requestId);
			WriteMessage(writer, path);
		}

		public override string ToString()
		{
			return string.Format(
				CultureInfo.InvariantCulture,
				"SSH_FXP_RMDIR ({0}, '{1}')",
				requestId, path);
		}
	}
}
