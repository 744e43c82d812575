using Rebex.Common;

namespace algut;

/// <summary>
/// Extends ndcwd with fobtq, which returns a cxmcv&lt;pmgxp&gt; for a qtoim; ndcwd.purhq accepts
/// that same type.
/// </summary>
internal interface nyylm : ndcwd, System.IDisposable
{
	cxmcv<pmgxp> fobtq(qtoim p0);
}
