/*
 * Contract that yields an xqzyx from no input, from an ejxaq key, or from a jvhfc key.
 */
namespace egurq;

internal interface fwflf
{
	xqzyx dgxmm();

	xqzyx hrqdk(ejxaq key);

	xqzyx mighy(jvhfc key);
}
