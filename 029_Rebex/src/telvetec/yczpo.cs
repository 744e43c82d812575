/*
 * Disposable contract exposing several properties, including a long value and sequences of yczpo
 * and mvuxu, so implementations can reference other yczpo instances. It declares seventeen
 * methods, each taking one distinct parameter type and returning lpilx of ujqiu, plus a
 * parameterless void call.
 */
using System;
using System.Collections.Generic;
using Rebex.Net.Tls13.CryptoServices.KeySchedule;

namespace telvetec;

interface yczpo : IDisposable
{
	easgc kttcv { get; }
	iknsw oodbv { get; }
	long ptske { get; }
	IEnumerable<yczpo> vylcq { get; }
	utgwc<yczpo> lpkkh { get; }
	IEnumerable<mvuxu> vgtvy { get; }
	utgwc<mfgvx> wqzdm { get; }

	lpilx<ujqiu> camsj(ytepk p0);
	lpilx<ujqiu> mgcwf(evxrs p0);
	lpilx<ujqiu> xwmxu(txdss p0);
	lpilx<ujqiu> qdtja(ntbfu p0);
	lpilx<ujqiu> jifgh(haciz p0);
	lpilx<ujqiu> ezflf(kcxvj p0);
	lpilx<ujqiu> otxet(yzprk p0);
	lpilx<ujqiu> nzbvy(olkjb p0);
	lpilx<ujqiu> pxjzq(hbvud p0);
	lpilx<ujqiu> tkthb(pyqbk p0);
	lpilx<ujqiu> tqcej(jyjeu p0);
	lpilx<ujqiu> riteo(wckzc p0);
	lpilx<ujqiu> dbyrb(umuwa p0);
	lpilx<ujqiu> eapus(fyfpc p0);
	lpilx<ujqiu> wbded(ccegs p0);
	lpilx<ujqiu> ewlam(uudqr p0);
	lpilx<ujqiu> cbfvp(oonst p0);
	/// <summary>
	/// Both KeyScheduleType lookups return the same utgwc of mfgvx type as the wqzdm property.
	/// </summary>
	utgwc<mfgvx> svqds(KeyScheduleType p0);
	utgwc<mfgvx> maybf(KeyScheduleType p0);
	void xqbqm();
}
