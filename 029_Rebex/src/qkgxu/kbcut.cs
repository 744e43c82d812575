/*
 * Declares a disposable contract with seventeen handler methods, one per message type, each
 * returning akdzq<xxebb>. It also has properties for a context, related kbcut instances and ykbui
 * values, and two lookups keyed by KeySchedule.KeyScheduleType.
 */
using global::System.Collections.Generic;
using Rebex.Net.Tls13.CryptoServices;

namespace qkgxu;

internal interface kbcut : global::System.IDisposable
{
	ezmyl qpghn { get; }

	fboub fbidz { get; }

	long cxjxc { get; }

	/// <summary>
	/// Related kbcut instances appear twice, once as a plain enumerable here and once wrapped in
	/// wgshr below.
	/// </summary>
	IEnumerable<kbcut> bgchn { get; }

	wgshr<kbcut> zllaa { get; }

	IEnumerable<zzlcp> ypguc { get; }

	wgshr<ykbui> iuaaq { get; }

	akdzq<xxebb> hughx(xysrc message);

	akdzq<xxebb> fhfbo(qbraz message);

	akdzq<xxebb> xquwc(lyccg message);

	akdzq<xxebb> vijtf(gjogf message);

	akdzq<xxebb> vstfg(luxjw message);

	akdzq<xxebb> knjoj(tixzi message);

	akdzq<xxebb> qxqks(ramck message);

	akdzq<xxebb> pwwjx(hmrfs message);

	akdzq<xxebb> tzehw(hqtan message);

	akdzq<xxebb> fiapt(ahowt message);

	akdzq<xxebb> sscos(igqgl message);

	akdzq<xxebb> xpfpy(bvdnw message);

	akdzq<xxebb> jolwg(omtxj message);

	akdzq<xxebb> ucvkw(vfvbs message);

	akdzq<xxebb> rhwgm(heqla message);

	akdzq<xxebb> mgsmk(ylmwq message);

	akdzq<xxebb> lciia(jripu message);

	/// <summary>
	/// Both schedule lookups take the same KeyScheduleType argument and return a wgshr of ykbui, so
	/// callers choose between them by method rather than by argument.
	/// </summary>
	wgshr<ykbui> hbkpj(KeySchedule.KeyScheduleType scheduleType);

	wgshr<ykbui> zggpu(KeySchedule.KeyScheduleType scheduleType);

	void lcjtc();
}
