/*
 * A single method, oqdnj, that returns a byte cxmcv for an scvgo.
 */
using Rebex.Common;

namespace algut;

internal interface itolo
{
	cxmcv<byte> oqdnj(scvgo p0);
}
