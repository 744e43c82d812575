/*
 * Byte-backed enumeration of three sequential values, zero through two.
 */
namespace telvetec;

enum wfbir : byte
{
	nbccj = 0,
	caxhz = 1,
	rpzjk = 2,
}
