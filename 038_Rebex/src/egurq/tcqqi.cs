/*
 * Origin argument for lbabc.dbsar: pbrde is 0, dflcn is 1 and xuhyy is 2.
 */
namespace egurq;

internal enum tcqqi
{
	pbrde,
	dflcn,
	xuhyy
}
