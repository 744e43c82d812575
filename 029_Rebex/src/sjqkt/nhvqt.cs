/*
 * Byte-backed enum with values 1, 3 and 4; no member has 0 or 2.
 */
namespace sjqkt;

internal enum nhvqt : byte
{
	kqdys = 1,
	fbiif = 3,
	fzcqg = 4
}
