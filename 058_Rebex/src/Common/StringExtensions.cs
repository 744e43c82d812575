/*
 * Trims text, mapping null, empty or whitespace-only strings to null.
 */
namespace Common
{
	internal static class StringExtensions
	{
		public static string TrimToNull(this string text)
		{
			return string.IsNullOrWhiteSpace(text) ? null : text.Trim();
		}
	}
}
