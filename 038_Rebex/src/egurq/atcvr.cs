/*
 * Two-state internal enum: iqyty is 0 and the default, and parcr is 1.
 */
namespace egurq;

internal enum atcvr
{
	iqyty,
	parcr
}
