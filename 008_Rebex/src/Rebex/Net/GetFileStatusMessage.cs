/*
 * Builds a path-based status request that serves two message kinds, chosen by requestStat. That
 * flag picks both the type byte written and the name ToString prints. Request id and path follow,
 * and the attribute-flags word is appended only when the version is above 3.
 */
using System.Globalization;

namespace Rebex.Net
{
	/// <summary>
	/// SSH_FXP_STAT or SSH_FXP_LSTAT request message.
	/// </summary>
	internal class GetFileStatusMessage : BaseMessage
	{
		// lstat message
		private int version;
		private bool requestStat;
		private uint requestId;
		private string path;
		private RequestType type;

		// constructor
		public GetFileStatusMessage(uint requestId, string path, bool requestStat, RequestType type, int version)
		{
			this.version = version;
			this.requestId = requestId;
			this.path = path;
			this.requestStat = requestStat;
			this.type = type;
		}

		public override void WriteTo(MessageWriter writer)
		{
			// True writes 17, which ToString labels SSH_FXP_STAT; false writes 7, labelled
			// SSH_FXP_LSTAT. This branch and the one in ToString must stay in step.
			if (requestStat)
				WriteMessage(writer, (byte)17);
			else
				WriteMessage(writer, (byte)7);
			WriteMessage(writer, requestId);
			WriteMessage(writer, path);

			if (version > 3)
				WriteMessage(writer, (uint)type);
		}

		public override string ToString()
		{
			if (requestStat)
				return string.Format(
					CultureInfo.InvariantCulture,
					"SSH_FXP_STAT ({0}, '{1}')",
					requestId, path);
			else
				return string.Format(
					CultureInfo.InvariantCulture,
					"SSH_FXP_LSTAT ({0}, '{1}')",
					requestId, path);
		}
	}
}
