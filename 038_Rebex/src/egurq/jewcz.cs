/*
 * Two-member enum: wozhp is 0 and the default, and smlor is 1.
 */
namespace egurq;

internal enum jewcz
{
	wozhp,
	smlor
}
