/*
 * Turns a set of decompression flags into the comma-separated encoding names used in an HTTP
 * header value.
 */
namespace Rebex.Networking
{
	using System;
	using System.Linq;
	using System.Net;

	internal static class DecompressionMethodsExtensions
	{
		public static string ToHeaderValue(this DecompressionMethods methods)
		{
			// Order follows the Names table, so GZip|Deflate gives "gzip, deflate"; None or flags
			// missing from the table give an empty string.
			var selected = Names.Where(item => methods.HasFlag(item.Item1));
			var separator = ", ";
			return string.Join(separator, selected.Select(item => item.Item2).ToArray());
		}

		private static Tuple<DecompressionMethods, string>[] Names =
			new Tuple<DecompressionMethods, string>[] {
					new Tuple<DecompressionMethods, string>(DecompressionMethods.GZip, "gzip"),
					new Tuple<DecompressionMethods, string>(DecompressionMethods.Deflate, "deflate")
				};
	}
}
