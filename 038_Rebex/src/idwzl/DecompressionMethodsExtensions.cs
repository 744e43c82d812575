/*
 * Turns a DecompressionMethods flag set into a comma-separated list of encoding names by testing
 * each table entry's flag against the set.
 */
using System.Net;
using System.Linq;

namespace idwzl
{
	/// <summary>
	/// Provides extension methods for working with <see cref="DecompressionMethods"/> values.
	/// </summary>
	internal static class DecompressionMethodsExtensions
	{
		private static srsxy<DecompressionMethods, string>[] SupportedEncodings =
		{
			new srsxy<DecompressionMethods, string>(DecompressionMethods.GZip, "gzip"),
			new srsxy<DecompressionMethods, string>(DecompressionMethods.Deflate, "deflate")
		};

		/// <summary>
		/// Names follow table order, so GZip | Deflate gives "gzip, deflate"; None gives an empty
		/// string.
		/// </summary>
		public static string ToEncodingList(this DecompressionMethods methods) =>
			string.Join(
				", ",
				SupportedEncodings
					.Where(supported => methods.HasMethod(supported.erhxd))
					.Select(supported => supported.vhdof)
					.ToArray()
				);

		/// <summary>
		/// True only when every bit of method is set, so a None argument is always true.
		/// </summary>
		public static bool HasMethod(this DecompressionMethods methods, DecompressionMethods method) =>
			(methods & method) == method;
	}
}
