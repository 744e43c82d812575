/*
 * Asynchronously disposable; dpcgk returns a qvsks built from ysdbr, an int, axeui and ybnlk.
 */
namespace sjqkt;

internal interface qpjfb : System.IAsyncDisposable
{
	qvsks dpcgk(ysdbr p0, int p1, axeui p2, ybnlk p3);
}
