/*
 * Extends lfcxa with one method that takes an akmcn value.
 */
namespace qkgxu;

internal interface lllzx : lfcxa, jtdoy, global::System.IDisposable
{
	void iltrc(akmcn value);
}
