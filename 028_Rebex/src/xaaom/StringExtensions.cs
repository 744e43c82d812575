using System;
using System.Text;
using Rebex;

namespace xaaom
{
	static class StringExtensions
	{
		/// <summary>
		/// Encodes string as ASCII line.
		/// </summary>
		/// <param name="that">String.</param>
		/// <returns>Encoded line.</returns>
		public static string ToAsciiLine(this string that)
		{
			// fast path
			if (zlphc.kfbce(that))
				return that;

			var sb = new System.Text.StringBuilder();
			zlphc.nywgh(sb, that, false);
			return sb.ToString();
		}

		/// <summary>
		/// Encodes string as ASCII quoted string.
		/// </summary>
		/// <param name="that">String.</param>
		/// <returns>Encoded quoted string.</returns>
		public static string ToAsciiQuoted(this string that)
		{
			// fast path
			if (zlphc.kfbce(that) && that.IndexOf('"') < 0)
				return that;

			var sb = new System.Text.StringBuilder();
			zlphc.nywgh(sb, that, true);
			return sb.ToString();
		}
	}
}
