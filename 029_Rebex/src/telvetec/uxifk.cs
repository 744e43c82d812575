/*
 * Byte-backed enumeration with two values, zero and one.
 */
namespace telvetec;

enum uxifk : byte
{
	rxlkz = 0,
	cgvtx = 1,
}
