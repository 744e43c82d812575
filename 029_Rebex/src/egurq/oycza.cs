/*
 * An interface returning a ycxdl, an scrgf or a dxnig; two of its methods take an hedim.
 */
using System.Net;
using System.Threading.Tasks;

namespace egurq
{
	internal interface oycza
	{
		Task<ycxdl> jemws(hedim p0, bool p1);

		scrgf gryko();

		dxnig fzmwe(hedim p0, EndPoint p1, string p2, string p3);
	}
}
