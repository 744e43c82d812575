/*
 * Builds a symbolic-link request carrying two paths after the type byte and request id. The
 * constructor's twist flag decides which of the two paths is written first.
 */
using System.Globalization;

namespace Rebex.Net
{
	/// <summary>
	/// SSH_FXP_SYMLINK message.
	/// </summary>
	internal class SymlinkMessage : BaseMessage
	{
		// symlink message
		private uint requestId;
		private string linkPath;
		private string targetPath;

		// constructor
		public SymlinkMessage(uint requestId, string linkPath, string targetPath, bool twist)
		{
			this.requestId = requestId;
			// With twist set the fields are swapped: ('/l', '/t', true) writes '/t' then '/l'.
			// ToString shows them in the same swapped order.
			if (twist)
			{
				this.linkPath = targetPath;
				this.targetPath = linkPath;
			}
			else
			{
				this.linkPath = linkPath;
				this.targetPath = targetPath;
			}
		}

		public override void WriteTo(MessageWriter writer)
		{
			WriteMessage(writer, (byte)20);
			WriteMessage(writer, requestId);
			WriteMessage(writer, linkPath);
			WriteMessage(writer, targetPath);
		}

		public override string ToString()
		{
			return string.Format(
				CultureInfo.InvariantCulture,
				"SSH_FXP_SYMLINK ({0}, '{1}', '{2}')",
				requestId, linkPath, targetPath);
		}
	}
}
