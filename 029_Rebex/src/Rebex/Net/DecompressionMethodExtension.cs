using System;
using System.Linq;
using System.Net;

namespace Rebex.Net {
	/// <summary>
	/// Provides Decompression Method Extension
	/// </summary>
	internal static class DecompressionMethodExtension {

		/// <summary>
		/// The order of this table fixes the order of tokens in the header value. Flags with no
		/// entry here, and None, add nothing.
		/// </summary>
		private static Tuple<DecompressionMethods, string>[] flagHeaderMap = new Tuple<DecompressionMethods, string>[] {
			new Tuple<DecompressionMethods, string>(DecompressionMethods.GZip, "gzip"),
			new Tuple<DecompressionMethods, string>(DecompressionMethods.Deflate, "deflate")
		};

		/// <summary>
		/// Gets the corresponding <see cref="T:System.Net.DecompressionMethods" /> string values for the provided <see cref="T:System.Net.DecompressionMethods" /> instance.
		/// </summary>
		/// <param name="decompression"></param>
		/// <returns>The corresponding <see cref="T:System.Net.DecompressionMethods" /> string value.</returns>
		public static string ToHeaderValue(this DecompressionMethods decompression) {
			// For example, GZip | Deflate gives "gzip, deflate", GZip alone gives "gzip", and None
			// gives an empty string.
			return string.Join(", ",
				flagHeaderMap
				.Where(flagHeader => decompression.HasFlag(flagHeader.Item1))
				.Select(flagHeader => flagHeader.Item2)
				.ToArray()
			);
		}
	}
}
