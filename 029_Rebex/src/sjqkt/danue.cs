/*
 * Byte-backed enum with two members, 1 and 2; no member is zero.
 */
namespace sjqkt;

internal enum danue : byte
{
	ujwlz = 1,
	cyjfh = 2
}
