namespace Common
{
	internal static class StringExtensions
	{
		public static string TrimToNull(this string p0)
		{
			// Whitespace-only input becomes null, so " a " gives "a" but "  " gives null.
			return string.IsNullOrWhiteSpace(p0) ? null : p0.Trim();
		}
	}
}
