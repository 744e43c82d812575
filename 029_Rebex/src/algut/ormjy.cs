using Rebex.Common;

namespace algut;

/// <summary>
/// Disposable; iltac takes a qnong and an int, edodu takes nothing, and two methods each return an
/// int for a byte cxmcv.
/// </summary>
internal interface ormjy : System.IDisposable
{
	void iltac(qnong p0, int p1);

	void edodu();

	int hqbbk(cxmcv<byte> p0);

	int zvdoe(cxmcv<byte> p0);
}
