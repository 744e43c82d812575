/*
 * Internal enum with explicit values 0 to 4, with zfivc as the default.
 */
namespace egurq;

internal enum rcjnj
{
	zfivc = 0,
	jmraw = 1,
	ahwpw = 2,
	envhn = 3,
	wfvqm = 4
}
