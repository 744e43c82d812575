/*
 * Int-backed enum of four consecutive values, bptlw 0 through quqev 3.
 */
namespace sjqkt;

internal enum qghps : int
{
	bptlw = 0,
	jchua = 1,
	xscug = 2,
	quqev = 3
}
