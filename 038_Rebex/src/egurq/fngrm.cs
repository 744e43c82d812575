/*
 * Exposes an afjbz store through the read-only vmfhr property.
 */
namespace egurq;

internal interface fngrm
{
	afjbz vmfhr { get; }
}
