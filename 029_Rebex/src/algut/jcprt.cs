/*
 * Public integer codes 0, 1, 2, 4 and 5; the value 3 has no name.
 */
using Rebex.Common;

namespace algut;

public enum jcprt : int
{
	dhqqv = 0,
	lwicm = 1,
	baqdo = 2,
	rcxyr = 4,
	fmnsf = 5
}
