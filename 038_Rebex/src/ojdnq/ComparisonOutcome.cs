/*
 * Invalid is -1, First 1 and Second 2; zero has no member.
 */
namespace ojdnq;

internal enum ComparisonOutcome
{
	Invalid = -1,
	First = 1,
	Second
}
