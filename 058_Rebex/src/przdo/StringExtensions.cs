/*
 * Maps empty strings to null. TrimToNull also maps whitespace-only strings to null and trims
 * everything else.
 */
namespace przdo
{
    public static class StringExtensions
    {
        public static string? NullIfEmpty(this string s)
            => string.IsNullOrEmpty(s) ? null : s;

        public static string? TrimToNull(this string s)
            => string.IsNullOrWhiteSpace(s) ? null : s.Trim();
    }
}
