/*
 * Builds a real-path request made of the type byte, the request id and the path to resolve,
 * written in that order. ToString echoes the id and path for logs.
 */
using System.Globalization;

namespace Rebex.Net
{
	/// <summary>
	/// SSH_FXP_REALPATH message.
	/// </summary>
	internal class RealPathMessage : BaseMessage
	{
		// realpath message
		private uint requestId;
		private string path;

		// constructor
		public RealPathMessage(uint requestId, string path)
		{
			this.requestId = requestId;
			this.path = path;
		}

		public override void WriteTo(MessageWriter writer)
		{
			WriteMessage(writer, (byte)16);
			WriteMessage(writer, requestId);
			WriteMessage(writer, path);
		}

		public override string ToString()
		{
			return string.Format(
				CultureInfo.InvariantCulture,
				"SSH_FXP_REALPATH ({0}, '{1}')",
				requestId, path);
		}
	}
}
