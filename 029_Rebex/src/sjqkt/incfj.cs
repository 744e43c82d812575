/*
 * Byte-backed enum with values 1 to 3; no member maps to zero.
 */
namespace sjqkt;

internal enum incfj : byte
{
	tdazu = 1,
	alveu = 2,
	gkzuh = 3
}
