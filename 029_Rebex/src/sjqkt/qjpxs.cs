/*
 * Int-backed enum of six consecutive values, izdsm 0 through iorfh 5.
 */
namespace sjqkt;

internal enum qjpxs : int
{
	izdsm = 0,
	kvdwv = 1,
	tsogv = 2,
	dmdpi = 3,
	uhysp = 4,
	iorfh = 5
}
