/*
 * Int-backed enum with three consecutive values, rjbkp 0 through maked 2.
 */
namespace sjqkt;

internal enum drxbi : int
{
	rjbkp = 0,
	jxnrv = 1,
	maked = 2
}
