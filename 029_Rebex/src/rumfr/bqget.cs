/*
 * kgtgy is a disposable contract that exposes nested kgtgy instances through utmnh and lbowf. It
 * offers seventeen methods that each take one distinct argument type and return xfjia<sqowk>, so a
 * new argument type means a new method here and in every implementer. khvib extends gjrmh with a
 * single call that returns a ulong.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Security;

namespace rumfr
{
	internal interface kgtgy : IDisposable
	{
		dppnu zqvzz { get; }

		sabzy ldvtc { get; }

		long wvdcl { get; }

		IEnumerable<kgtgy> utmnh { get; }

		xjszp<kgtgy> lbowf { get; }

		IEnumerable<cqvpw> pcwwa { get; }

		xjszp<uczdg> rozmg { get; }

		xfjia<sqowk> nrcyz(rmhnq p0);

		xfjia<sqowk> odczk(dgnsy p0);

		xfjia<sqowk> wumlv(rovvr p0);

		xfjia<sqowk> zltfi(ptanu p0);

		xfjia<sqowk> nvanv(yxfwl p0);

		xfjia<sqowk> flabf(bzwnd p0);

		xfjia<sqowk> ffzcy(bcqbx p0);

		xfjia<sqowk> bsbwm(oqllz p0);

		xfjia<sqowk> ltmcq(adzid p0);

		xfjia<sqowk> mctfv(vpttd p0);

		xfjia<sqowk> iobvq(cvokp p0);

		xfjia<sqowk> pussx(zlnfi p0);

		xfjia<sqowk> azsld(cnead p0);

		xfjia<sqowk> drqmg(xwiju p0);

		xfjia<sqowk> hfnql(ibxvw p0);

		xfjia<sqowk> hlnxg(dhzap p0);

		xfjia<sqowk> yjwtl(htryx p0);

		/// <summary>
		/// sjolt and jrwlr both choose by key schedule type and return the same wrapper type.
		/// </summary>
		xjszp<uczdg> sjolt(Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType p0);

		xjszp<uczdg> jrwlr(Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType p0);

		void njpni();
	}

	internal interface khvib : gjrmh
	{
		ulong kmpyp();
	}
}
