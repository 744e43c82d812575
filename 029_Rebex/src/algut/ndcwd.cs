/*
 * Disposable operations over otaem, cnmhg and opkmo values. ircda returns a poedv, four methods
 * return bools, conversions between otaem and cxmcv<opkmo> run in both directions, and ukfcj
 * returns an hvxpf for an otaem and a qtoim.
 */
using Rebex.Common;

namespace algut;

internal interface ndcwd : System.IDisposable
{
	poedv ircda(dmtfv p0, System.Collections.Generic.IEnumerable<cnmhg> p1, cxmcv<byte> p2, yjxuo p3);

	bool hlxyk(dmtfv p0, cxmcv<byte> p1, cnmhg p2, cxmcv<byte> p3, yjxuo p4);

	bool zivww(cnmhg p0);

	bool wepmd(otaem p0, cnmhg p1);

	cxmcv<opkmo> zarfa(otaem p0, ulnsi p1);

	cxmcv<opkmo> hyydn(otaem p0);

	azwah<otaem> nggus(cxmcv<opkmo> p0);

	azwah<otaem> purhq(cxmcv<pmgxp> p0);

	azwah<otaem> mqhks(cxmcv<otaem> p0, cxmcv<cnmhg> p1, cxmcv<cnmhg> p2);

	hvxpf ukfcj(otaem p0, qtoim p1);
}
