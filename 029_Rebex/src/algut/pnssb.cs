using Rebex.Common;

namespace algut;

/// <summary>
/// Extends ybszd and dnzcq with lzets, which accepts a ygpth.
/// </summary>
internal interface pnssb : ybszd, dnzcq, System.IDisposable
{
	void lzets(ygpth p0);
}
