using Rebex.Common;

namespace algut;

/// <summary>
/// Extends ybszd and dnzcq with izkxb, which accepts a vexnw.
/// </summary>
internal interface qfhoy : ybszd, dnzcq, System.IDisposable
{
	void izkxb(vexnw p0);
}
