/*
 * Disposable; woroc returns a bool for a byte cxmcv, and ymena returns a bool with no input.
 */
using Rebex.Common;

namespace algut;

internal interface lxobu : System.IDisposable
{
	bool woroc(cxmcv<byte> p0);

	bool ymena();
}
