/*
 * Normalizes strings to null: TrimToNull also trims and rejects whitespace-only input.
 */
namespace qdhhk;

public static class StringExtensions
{
	public static string? NullIfEmpty(this string? value) => string.IsNullOrEmpty(value) ? null : value;

	public static string? TrimToNull(this string? value) => ((value == null || string.IsNullOrWhiteSpace(value)) ? null : value.Trim());
}
