/*
 * Int-backed enumeration of four sequential values, zero through three.
 */
namespace telvetec;

enum ypxgi : int
{
	bidkb = 0,
	kzjjp = 1,
	hensh = 2,
	bqejb = 3,
}
