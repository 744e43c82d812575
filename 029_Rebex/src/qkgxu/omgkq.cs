/*
 * Int enum with the even values 0, 2 and 4.
 */
namespace qkgxu;

internal enum omgkq : int
{
	odvuy = 0,
	jkehv = 2,
	mffxa = 4,
}
