/*
 * Distinguishes full, trial and NuGet editions, numbered zero to two.
 */
namespace Rebex
{
	internal enum EditionType
	{
		Full = 0,
		Trial = 1,
		NuGet = 2,
	}
}
