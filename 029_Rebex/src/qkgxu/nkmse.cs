/*
 * Disposable contract set up with a mode and a size, with two int-returning methods that work on
 * byte buffers.
 */
namespace qkgxu;

internal interface nkmse : global::System.IDisposable
{
	void rnwbh(pfurc mode, int size);

	void zacdg();

	int najyp(yycjl<byte> buffer);

	int rmebg(yycjl<byte> buffer);
}
