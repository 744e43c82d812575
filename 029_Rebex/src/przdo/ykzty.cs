using System.Globalization;
using System.Net.Sockets;
using Rebex;

namespace przdo
{
	/// <summary>
	/// Constants used to locate an SSH agent socket, and the parser for its hex key fields.
	/// </summary>
	internal static class ykzty
	{
		public const string qhglv = "MSYSTEM";

		public const string nknve = "SSH_AUTH_SOCK";

		public const int skuza = 16;

		public const int pbqlu = 12;

		public const char bckjd = '-';

		public const string ytgro = "!<socket >{0} s {1}-{2}-{3}-{4}";

		/// <summary>
		/// Each part is hexadecimal without a 0x prefix. Part i is stored as a 32-bit value at byte
		/// offset Offset + 4*i.
		/// </summary>
		public static void vlbir(string[] parts, ArrayView<byte> target)
		{
			for (int i = 0; i < parts.Length; i++)
			{
				uint value = uint.Parse(parts[i], NumberStyles.AllowHexSpecifier);
				mzwzo.qumhn(target.Array, target.Offset + i * 4, value);
			}
		}
	}
}
