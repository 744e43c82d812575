/*
 * Int-backed enumeration of four sequential values, zero through three.
 */
namespace telvetec;

enum vblzr : int
{
	fqfec = 0,
	gzwkd = 1,
	wloiv = 2,
	mthth = 3,
}
