/*
 * Internal enum of three implicit values, iohyy 0 through ihnvd 2.
 */
namespace egurq;

internal enum apeda
{
	iohyy,
	bjnrk,
	ihnvd
}
