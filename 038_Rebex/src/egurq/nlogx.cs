/*
 * Internal enum numbered 1 to 3; the default value 0 matches no member.
 */
namespace egurq;

internal enum nlogx
{
	qwfjr = 1,
	emazx,
	imglb
}
