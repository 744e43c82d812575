/*
 * Exposes state and two Task-returning operations; only drdgs accepts a CancellationToken.
 */
using Rebex.Common;

namespace algut;

internal interface jyvcd
{
	uxudn hgjgd {get;}

	string xvhxz {get;}

	System.Threading.Tasks.Task drdgs(System.Threading.CancellationToken p0);

	zyxcr zccra {get; set;}

	System.Threading.Tasks.Task gugwv();
}
