/*
 * Aggregates seven base interfaces, including both disposal forms, and adds asynchronous
 * operations taking feozr, dqtta or bmsag, each of which extends pctcd.
 */
using System.Threading.Tasks;
using Rebex.Net;

namespace sjqkt;

internal interface cunbt : ysdbr, sqxtp, puupd, System.IDisposable, System.IAsyncDisposable, fxckt, vlpjm
{
	Task uurbc(feozr p0);

	Task pxole(dqtta p0);

	Task iqapm(bmsag p0);

	Task<int> nrlop(pctiw p0, ogsvz<ifscs> p1, ogsvz<ifscs> p2);

	Task<int> lnuuq(pctiw p0, ogsvz<ifscs> p1, ogsvz<ifscs> p2, bool p3);

	Task<sdolh> ugnqn();

	Task mrwjd(ogsvz<ifscs> p0);
}
