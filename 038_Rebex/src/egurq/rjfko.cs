/*
 * Single-method contract taking a chlko key through aktrm.
 */
namespace egurq;

internal interface rjfko
{
	void aktrm(chlko key);
}
