/*
 * Byte-backed enum of three values, pfszs 0 to qyeoh 2.
 */
namespace egurq;

internal enum pjuqr : byte
{
	pfszs,
	repbq,
	qyeoh
}
