/*
 * Int-backed four-value enum, 0 to 3, passed as the second argument of qczuk.wqbtp.
 */
namespace sjqkt;

internal enum psuof : int
{
	pfpfz = 0,
	bdqab = 1,
	nanzl = 2,
	cqbwl = 3
}
