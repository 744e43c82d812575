/*
 * Disposable; pfaff accepts a pqyjh, and qmggy returns a pqyjh built from a byte cxmcv.
 */
using Rebex.Common;

namespace algut;

internal interface iqzsk : System.IDisposable
{
	void pfaff(pqyjh p0);

	pqyjh qmggy(cxmcv<byte> p0);
}
