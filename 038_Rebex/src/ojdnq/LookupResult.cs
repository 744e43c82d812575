/*
 * Lookup outcome in which NotFound is zero, so the default reads as not found.
 */
namespace ojdnq;

internal enum LookupResult
{
	NotFound = 0,
	Found,
	Ambiguous
}
