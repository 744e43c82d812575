/*
 * Holds a shared set of sixteen optional slots and defines two fgnsf subclasses that differ in the
 * zmjuz value they pass to the base. gbhyy builds its results by chaining steps through gacax, and
 * every path reads or replaces the shared kehoy secret. Sending with bwzbw rotates kehoy through
 * resjn. An incoming qyetl whose rmliz is not bwtxd rotates kehoy through ohxao. Any other
 * incoming qyetl rotates it through bvfno and answers with an rmnkk message. Tickets are issued
 * after the base vlpze step, as many as yyocp.hhhif asks for, or two when it gives none.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Rebex.Net.Tls13.CryptoServices.KeySchedule;

#pragma warning disable CS1591
#pragma warning disable CS0618
#pragma warning disable CA2251

namespace przdo
{
	#region rftnm.cs
	internal class rftnm
	{
		public krgyz<rrrwy> duxvc
		{
			get { return mltve; }
			set { mltve = value; }
		}

		public krgyz<woala> cvhyg
		{
			get { return wwkqc; }
			set { wwkqc = value; }
		}

		public krgyz<vuqbe> ffwyn
		{
			get { return dnegk; }
			set { dnegk = value; }
		}

		public krgyz<bqhac> knvgk
		{
			get { return dzpnh; }
			set { dzpnh = value; }
		}

		public krgyz<uhqyo> nnoyz
		{
			get { return vhsna; }
			set { vhsna = value; }
		}

		public krgyz<ukomi> pyxrb
		{
			get { return akvlj; }
			set { akvlj = value; }
		}

		public krgyz<xptjq> geipg
		{
			get { return xjlqx; }
			set { xjlqx = value; }
		}

		public krgyz<rvkqt> loeqv
		{
			get { return hbvof; }
			set { hbvof = value; }
		}

		public krgyz<jhhqk> ekahy
		{
			get { return zcxrd; }
			set { zcxrd = value; }
		}

		public krgyz<chklg> nzcwg
		{
			get { return cawai; }
			set { cawai = value; }
		}

		public krgyz<vykiv> imxra
		{
			get { return ifqcj; }
			set { ifqcj = value; }
		}

		public krgyz<tnazc> xmnrz
		{
			get { return mocjs; }
			set { mocjs = value; }
		}

		public krgyz<ocebc> cvqsd
		{
			get { return xlupc; }
			set { xlupc = value; }
		}

		public krgyz<jthdy> dpwgk
		{
			get { return ojvdk; }
			set { ojvdk = value; }
		}

		public krgyz<pfjpa> grvto
		{
			get { return xsifs; }
			set { xsifs = value; }
		}

		public krgyz<nedlx> sjprh
		{
			get { return lvlga; }
			set { lvlga = value; }
		}

		/// <summary>
		/// Every slot starts as krgyz&lt;T&gt;.snfsr, so code that reads a slot must check wopni
		/// before calling zqxrh.
		/// </summary>
		public rftnm()
		{
			duxvc = krgyz<rrrwy>.snfsr;
			cvhyg = krgyz<woala>.snfsr;
			ffwyn = krgyz<vuqbe>.snfsr;
			knvgk = krgyz<bqhac>.snfsr;
			nnoyz = krgyz<uhqyo>.snfsr;
			pyxrb = krgyz<ukomi>.snfsr;
			geipg = krgyz<xptjq>.snfsr;
			loeqv = krgyz<rvkqt>.snfsr;
			ekahy = krgyz<jhhqk>.snfsr;
			imxra = krgyz<vykiv>.snfsr;
			xmnrz = krgyz<tnazc>.snfsr;
			sjprh = krgyz<nedlx>.snfsr;
			cvqsd = krgyz<ocebc>.snfsr;
			nzcwg = krgyz<chklg>.snfsr;
			dpwgk = krgyz<jthdy>.snfsr;
			grvto = krgyz<pfjpa>.snfsr;
			xlknn = false;
		}

		/// <summary>
		/// Returns the one instance built by the static initializer, so every caller shares the
		/// same slots.
		/// </summary>
		public static rftnm wemsd
		{
			get { return iranx; }
		}

		/// <summary>
		/// Returns at once when xlknn is set; otherwise disposes the zqxrh value of each slot named
		/// below whose wopni is true.
		/// </summary>
		public void jnqrf()
		{
			if (xlknn) return;
			if (duxvc.wopni) duxvc.zqxrh().Dispose();
			if (cvhyg.wopni) cvhyg.zqxrh().Dispose();
			if (ffwyn.wopni) ffwyn.zqxrh().Dispose();
			if (nnoyz.wopni) nnoyz.zqxrh().Dispose();
			if (pyxrb.wopni) pyxrb.zqxrh().Dispose();
			if (geipg.wopni) geipg.zqxrh().Dispose();
			if (loeqv.wopni) loeqv.zqxrh().Dispose();
			if (ekahy.wopni) ekahy.zqxrh().Dispose();
			if (cvqsd.wopni) cvqsd.zqxrh().Dispose();
			if (dpwgk.wopni) dpwgk.zqxrh().Dispose();
			if (sjprh.wopni) sjprh.zqxrh().Dispose();
			if (cvqsd.wopni) cvqsd.zqxrh().Dispose();
			if (nzcwg.wopni) nzcwg.zqxrh().Dispose();
			if (dpwgk.wopni) dpwgk.zqxrh().Dispose();
		}

		private readonly bool xlknn;
		private krgyz<rrrwy> mltve;
		private krgyz<woala> wwkqc;
		private krgyz<vuqbe> dnegk;
		private krgyz<bqhac> dzpnh;
		private krgyz<uhqyo> vhsna;
		private krgyz<ukomi> akvlj;
		private krgyz<xptjq> xjlqx;
		private krgyz<rvkqt> hbvof;
		private krgyz<jhhqk> zcxrd;
		private krgyz<chklg> cawai;
		private krgyz<vykiv> ifqcj;
		private krgyz<tnazc> mocjs;
		private krgyz<ocebc> xlupc;
		private krgyz<jthdy> ojvdk;
		private krgyz<pfjpa> xsifs;
		private krgyz<nedlx> lvlga;

		private static readonly rftnm iranx = new rftnm();
	}
	#endregion
	#region Rebex.Net.Tls13/gbhyy.cs
	internal class gbhyy : fgnsf
	{
		private const int DefaultTicketCount = 2;

		private readonly xptjq secretSource;
		private readonly jthdy ticketIssuer;
		private readonly qfkqa ticketMode;
		private readonly int ticketCount;

		/// <summary>
		/// The ticket mode and count are read once here and kept in readonly fields, so later
		/// changes to yyocp.hhhif do not reach this instance.
		/// </summary>
		public gbhyy(szwyn p0, vykiv p1, fgnsf p2, xptjq p3, jthdy p4) : base(p0, p1, p2, zmjuz.ozkdw)
		{
			if (p3 == null) throw new ArgumentNullException(global::gp.he(37700));
			if (p4 == null) throw new ArgumentNullException(global::gp.he(37719));
			secretSource = p3;
			ticketIssuer = p4;
			ticketMode = GetTicketMode();
			ticketCount = GetTicketCount();
		}

		protected override nhffi<qpxjr> vlpze(orqtg p0)
		{
			// Runs base.vlpze, then pxtig, then IssueTickets, then pairs the result with
			// p0.ygpsd.zqxrh(). The final qpxjr joins igjak.aooxt and qcmom.fzwwf into one array.
			return gacax.eqsxm(
				gacax.eqsxm(
					gacax.grunm(
						gacax.grunm(base.vlpze(p0), p1 => pxtig(), (p2, p3) => new aissv<qpxjr, bool>(p2, p3)),
						p4 => IssueTickets(),
						(p5, p6) => new fbapp<aissv<qpxjr, bool>, IEnumerable<brsti>>(p5, p6)),
					p7 => new zmwur<fbapp<aissv<qpxjr, bool>, IEnumerable<brsti>>, qpxjr>(p7, p0.ygpsd.zqxrh())),
				p8 => new qpxjr(p8.igjak.lucaa, (vtjyj<brsti>)p8.igjak.aooxt.Concat(p8.qcmom.fzwwf).ToArray()));
		}

		protected override nhffi<qpxjr> bqmlt(qyetl p0)
		{
			// Begin always yields euinp.rhdaw. After nller(p0), HandleKeyUpdate decides whether a
			// brsti comes back; when none does, the result carries an empty list.
			return gacax.grunm(
				gacax.grunm(Begin(p0), p1 => nller(p0), (p2, p3) => new xyfng<euinp, hrwgf>(p2, p3)),
				p4 => HandleKeyUpdate(p0),
				(p5, p6) =>
				{
					vtjyj<brsti> tickets;
					if (p6.wopni) tickets = (vtjyj<brsti>)p6.zqxrh();
					else tickets = itbpu.tkvce<brsti>();
					return new qpxjr((bttvl)this, tickets);
				});
		}

		protected override nhffi<qpxjr> bwzbw(evsjx p0)
		{
			// Passes p0 to nller, sends the update message, then rotates the local secret; the
			// brsti pairs the message's gjnad with the pre-rotation secret.
			return gacax.grunm(
				gacax.grunm(nller(p0), p1 => SendKeyUpdate(), (p2, p3) => new bpqgq<hrwgf, qyetl>(p2, p3)),
				p4 => ApplyLocalKeyUpdate(),
				(p5, p6) => new qpxjr((bttvl)this, (vtjyj<brsti>)new brsti(p5.gjnad, (krgyz<yhxoa>)p6.yktcm(), false, ovcec.ppwwv)));
		}

		protected override nhffi<qpxjr> fsrzr(vdkes p0)
		{
			return new qpxjr((bttvl)this, (vtjyj<brsti>)IssueTicket(kehoy.zqxrh()));
		}

		private nhffi<qyetl> SendKeyUpdate()
		{
			// Builds a qyetl marked bwtxd, passes it through bbznt and then nller, and returns
			// that same message.
			return gacax.grunm(
				gacax.grunm(gacax.hbxri(new qyetl(feqqf.bwtxd)), p0 => bbznt(p0), (p1, p2) => new avaie<qyetl, hrwgf>(p1, p2)),
				p3 => nller(p3.invky),
				(p4, p5) => p4.gpljr);
		}

		private nhffi<yhxoa> ApplyLocalKeyUpdate()
		{
			// Reads the Application secret before kehoy is replaced; the old secret is returned
			// undisposed, because bwzbw places it in the brsti it creates.
			krgyz<yhxoa> current = rlfjd(KeyScheduleType.Application);
			var secret = current.zqxrh();
			kehoy = (krgyz<yhxoa>)secretSource.resjn(secret);
			return (nhffi<yhxoa>)secret;
		}

		private nhffi<IEnumerable<brsti>> IssueTickets()
		{
			// With a count of three, IssueTicket runs three times on the same n; Select is
			// deferred, so each ticket is created only when the sequence is enumerated.
			if (ticketCount == 0) return itbpu.tkvce<brsti>();
			var n = kehoy.zqxrh();
			if (ticketCount == 1) return itbpu.izqqk<brsti>(IssueTicket(n));
			return gacax.hbxri<IEnumerable<brsti>>(Enumerable.Range(0, ticketCount).Select(p0 => IssueTicket(n)));
		}

		private brsti IssueTicket(yhxoa p0)
		{
			// The issuer's xewwy output goes through bbznt and nller, and the ticket keeps p0
			// together with that message's wtpci.
			var n = new lrmkx(ticketIssuer.vwfrp(nbire, p0, ticketMode).xewwy);
			return new brsti(gacax.zpwwo(bbznt(n), p1 => nller(p1)).wtpci, (krgyz<yhxoa>)p0, false, ovcec.ppwwv);
		}

		private static nhffi<euinp> Begin(qyetl p0)
		{
			return (nhffi<euinp>)euinp.rhdaw;
		}

		private nhffi<krgyz<brsti>> HandleKeyUpdate(qyetl p0)
		{
			// Only a message whose rmliz is bwtxd gets an answer; any other value only rotates the
			// peer secret.
			if (p0.rmliz != feqqf.bwtxd) return (nhffi<krgyz<brsti>>)ApplyPeerKeyUpdate();
			return gacax.eqsxm(RespondToKeyUpdate(), p1 => ulvsv.wisfe(p1));
		}

		private krgyz<brsti> ApplyPeerKeyUpdate()
		{
			krgyz<yhxoa> current = rlfjd(KeyScheduleType.Application);
			var secret = current.zqxrh();
			// The old secret is disposed right after ohxao derives the new kehoy from it, and
			// snfsr is returned so bqmlt finishes with an empty ticket list.
			kehoy = (krgyz<yhxoa>)secretSource.ohxao(secret);
			secret.Dispose();
			return krgyz<brsti>.snfsr;
		}

		private nhffi<brsti> RespondToKeyUpdate()
		{
			// The reply is a new qyetl marked rmnkk, sent through bbznt and nller; its brsti is
			// the only one in this class built with true.
			return gacax.grunm(
				gacax.grunm(
					gacax.eqsxm(PrepareKeyUpdateResponse(), v0 => new oztkq<yhxoa, qyetl>(v0, new qyetl(feqqf.rmnkk))),
					p0 => bbznt(p0.jepim),
					(p1, p2) => new qbhtq<oztkq<yhxoa, qyetl>, hrwgf>(p1, p2)),
				p3 => nller(p3.ouwra),
				(p4, p5) => new brsti(p4.hwdas.jepim, (krgyz<yhxoa>)p4.hwdas.hefwn.yktcm(), true, ovcec.ppwwv));
		}

		private nhffi<yhxoa> PrepareKeyUpdateResponse()
		{
			// current must be read before kehoy is swapped via rwzdf.tmeyh and bvfno, since the
			// returned secret is the one from before the swap.
			krgyz<yhxoa> current = rlfjd(KeyScheduleType.Application);
			kehoy = rwzdf.tmeyh(kehoy, p0 => secretSource.bvfno(p0));
			return (nhffi<yhxoa>)current.zqxrh();
		}

		private qfkqa GetTicketMode()
		{
			var p = yyocp.hhhif;
			// oflve is chosen only when hhhif is not ufeas and its yfhae has the rwkvr bit; every
			// other case gives wynxs.
			if (!p.ufeas && (p.zqxrh().yfhae & tuagy.rwkvr) != 0) return qfkqa.oflve;
			return qfkqa.wynxs;
		}

		private int GetTicketCount()
		{
			var p = yyocp.hhhif;
			// An absent setting means DefaultTicketCount; a negative ctdey such as -5 gives 0, and
			// any other value is used as given.
			if (!p.wopni) return DefaultTicketCount;
			var a = p.zqxrh();
			if (a.ctdey < 0) return 0;
			return a.ctdey;
		}
	}
	#endregion
	#region Rebex.Net.Tls13/nikgl.cs
	internal class nikgl : fgnsf
	{
		/// <summary>
		/// p2 and p1 are passed to the base in swapped order to match its parameter order, with
		/// zmjuz.jbrjo as the last argument.
		/// </summary>
		public nikgl(szwyn p0, fgnsf p1, vykiv p2) : base(p0, p2, p1, zmjuz.jbrjo)
		{
		}
	}
	#endregion
}
