/*
 * Extends lfcxa, and through it jtdoy, with one method that accepts a znxmx value.
 */
namespace qkgxu;

internal interface juygb : lfcxa, jtdoy, global::System.IDisposable
{
	void fjmqf(znxmx value);
}
