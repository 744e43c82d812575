/*
 * Five ordered levels numbered 1 to 5, so no member has value zero.
 */
namespace nfynz;

internal enum Level
{
	First = 1,
	Second,
	Third,
	Fourth,
	Fifth
}
