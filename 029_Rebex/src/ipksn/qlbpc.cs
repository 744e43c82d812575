/*
 * Disposable; it yields an rjtkq either from an int and a bbvoa, optionally with an fyvxf, or from
 * an existing rjtkq with a zdxln.
 */
namespace ipksn
{
	internal interface qlbpc : System.IDisposable
	{
		rjtkq xmjtk(int p0, bbvoa p1);
		rjtkq oqnrw(int p0, bbvoa p1);
		rjtkq qgqey(int p0, fyvxf p1, bbvoa p2);
		rjtkq icekm(int p0, fyvxf p1, bbvoa p2);
		rjtkq mugce(rjtkq p0, zdxln p1);
		rjtkq fxnke(rjtkq p0, zdxln p1, fyvxf p2);
	}
}
