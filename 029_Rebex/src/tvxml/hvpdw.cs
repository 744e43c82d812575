/*
 * Constants and a helper for the MSYS2 socket handshake: variable names, the 16- and 12-byte
 * message sizes and the socket file layout.
 */
using System.Buffers;
using System.Net.Sockets;

namespace tvxml
{
	/// <summary>
	/// Shared constants for the MSYS2 socket draterior.
	/// </summary>
	internal static class hvpdw
	{
		public const string gwvgz = "MSYSTEM";
		public const string fynem = "SSH_AUTH_SOCK";

		public const int qhidd = 4 * 4;
		public const int nciqe = 3 * 4;

		public const char ikmar = '-';
		public const string hitbm = "!<socket >{0} s {1}-{2}-{3}-{4}";

		public static void tolte(string[] uuid, mepqk<byte> span)
		{
			for (var i = 0; i < uuid.Length; ++i)
			{
				// Part i lands at byte offset i * 4, so four parts fill the 16 bytes of qhidd.
				var num = uint.Parse(uuid[i], System.Globalization.NumberStyles.AllowHexSpecifier);

				auwxi.ffnfu(span.whulm, span.fqmna + (i * sizeof(uint)), num);
			}
		}
	}
}
