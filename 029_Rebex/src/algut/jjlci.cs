/*
 * Disposable; vzrdo takes a byte cxmcv and an ebwjn and returns a ztvfd.
 */
using Rebex.Common;

namespace algut;

internal interface jjlci : System.IDisposable
{
	ztvfd vzrdo(cxmcv<byte> p0, ebwjn p1);
}
