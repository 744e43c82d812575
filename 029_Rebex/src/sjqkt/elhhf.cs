/*
 * Int-backed enum whose only values are the even numbers 0, 2 and 4.
 */
namespace sjqkt;

internal enum elhhf : int
{
	flcvi = 0,
	lderh = 2,
	sstdq = 4
}
