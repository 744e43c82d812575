/*
 * Disposable; uchbk returns a jjlci for an mqvej and an azwah<nfxny>, and mmrhs returns a bool for
 * an mqvej.
 */
using Rebex.Common;

namespace algut;

internal interface igcog : System.IDisposable
{
	jjlci uchbk(mqvej p0, azwah<nfxny> p1);

	bool mmrhs(mqvej p0);
}
