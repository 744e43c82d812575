/*
 * Int-backed enumeration of three sequential values, zero through two.
 */
namespace telvetec;

enum vqtft : int
{
	pbbil = 0,
	ghwvy = 1,
	mgpkd = 2,
}
