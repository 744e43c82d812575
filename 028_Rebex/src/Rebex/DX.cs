// Written from its caller (the SSH session IFM, which decodes the peer's version line with it): no
// file declares DX.
using System.Text;

namespace Rebex
{
	internal static class DX
	{
		/// <summary>
		/// Decodes count bytes of buffer from offset with encoding.
		/// </summary>
		public static string M(Encoding encoding, byte[] buffer, int offset, int count)
		{
			return encoding.GetString(buffer, offset, count);
		}
	}
}
