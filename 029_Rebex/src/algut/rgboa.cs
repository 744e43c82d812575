/*
 * Disposable; wuhhh returns an ijpwu from three inputs, and aubxq turns a wcxje<ijpwu> plus bytes
 * into a wcxje<asgnx>.
 */
using Rebex.Common;

namespace algut;

internal interface rgboa : System.IDisposable
{
	ijpwu wuhhh(bembe p0, bxblr p1, bapxx p2);

	wcxje<asgnx> aubxq(wcxje<ijpwu> p0, cxmcv<byte> p1, eyvxr p2);
}
