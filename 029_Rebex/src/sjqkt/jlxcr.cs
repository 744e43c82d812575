/*
 * Int-backed enum with three consecutive values 0 to 2, taken by both ekqbv and qczuk.
 */
namespace sjqkt;

internal enum jlxcr : int
{
	hfvty = 0,
	exmxd = 1,
	gkuyi = 2
}
