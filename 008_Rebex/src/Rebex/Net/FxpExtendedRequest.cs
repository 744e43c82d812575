using System.Text;
using Rebex.IO;

namespace Rebex.Net
{
	/// <summary>
	/// SSH_FXP_EXTENDED request.
	/// </summary>
	internal abstract class FxpExtendedRequest : Packet
	{
		/// <summary>
		/// Parses the reply based on the extended request type.
		/// </summary>
		public abstract Packet ParseReply(byte[] buffer, int offset, int count, Encoding encoding);
	}
}
