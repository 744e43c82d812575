/*
 * Runs the server side of one FTP control session. The string constants are the reply lines it
 * sends: a greeting, 425 data-connection failures, and 5xx errors for syntax, command order, login
 * and paths. The fields hold the session's settings, TLS options, sockets, cancellation sources
 * and transfer state, and nearly all of them are readonly except the ones that track
 * per-connection progress. Most methods are asynchronous entry points that pack this instance and
 * their arguments into a value, set its state to -1, start it and return the task. Replies are
 * formatted by adgom and sent through cfzeu or tjcdh, while the few synchronous helpers manage the
 * reusable buffer, the cached zojpi, the socket in aorvo and timeout cancellation.
 */
using Rebex.Net;
using Rebex.Net.Servers;
using Rebex.Security.Certificates;
using System;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace lagni
{
	internal partial class luaeo : coqri, yrtwy, ibsms, qcfml
	{
		/// <summary>
		/// Greeting line with reply code 220, the first reply a client sees on the control
		/// connection.
		/// </summary>
		private const string afewh = "220 Rebex FTP Server ready.";

		private static readonly zojpi ixnyw;

		private static readonly zojpi yjhbq;

		private static readonly zojpi ualuf;

		private static readonly zojpi pljpq;

		private static readonly zojpi nqgzq;

		private static readonly zojpi mwlzt;

		/// <summary>
		/// The 425 replies all report that the data connection could not be opened or secured; they
		/// differ only in the reason given, such as timeout, failure or a required TLS session
		/// resumption.
		/// </summary>
		private const string qciho = "425 Cannot open data connection.";

		private const string fdrun = "425 Attempt to open data connection timed out.";

		private const string ctged = "425 Attempt to secure data connection timed out.";

		private const string zxvlv = "425 Cannot secure data connection.";

		private const string aldoq = "425 Cannot secure data connection - TLS session resumption required.";

		private const string hhyxd = "500 Command too long.";

		private const string xbixc = "500 Command not allowed after 'EPSV ALL'.";

		private const string pjbda = "500 'PASV' not allowed when using IPv6.";

		private const string gcwin = "501 Invalid argument.";

		private const string vonko = "502 'AUTH' command disabled.";

		private const string ceguu = "503 Expected 'RNTO' command.";

		private const string qmxdn = "503 Expected 'RNFR' before 'RNTO' command.";

		private const string zqfkj = "503 Expected 'AUTH' command.";

		/// <summary>
		/// The {0} placeholder appears twice, so one formatting argument fills both slots. With
		/// "STOR" the reply reads "503 Cannot process 'STOR' command after 'REST'. Canceling 'REST'
		/// settings. Send 'STOR' again now."
		/// </summary>
		private const string adrad = "503 Cannot process '{0}' command after 'REST'. Canceling 'REST' settings. Send '{0}' again now.";

		private const string ldixy = "530 Not logged in.";

		private const string ulfyt = "530 Not logged in. 'PASS' command expected.";

		private const string nqoxx = "530 Not logged in. 'ACCT' command expected.";

		private const string dypfj = "550 Internal server error.";

		private const string ttrrl = "550 Invalid path.";

		private const string htydr = "550 Operation timed out.";

		private const string ascmi = "550 No such file or directory.";

		internal const string qvwzp = "FTP";

		/// <summary>
		/// 21 is the standard FTP control port.
		/// </summary>
		private const int enfts = 21;

		/// <summary>
		/// 990 is the standard port for implicit FTPS, where TLS starts before any FTP reply is
		/// exchanged.
		/// </summary>
		private const int qyric = 990;

		private const int cfsoe = 60000;

		private const int mtkvr = 4096;

		private const int tavdo = 65536;

		/// <summary>
		/// Not readonly: ogngn creates it on its first call and reuses it on later calls.
		/// </summary>
		private zojpi aayju;

		private readonly pglni koeln;

		private readonly FileServerSettings sceuc;

		private readonly int vcjif;

		private readonly dvmob<vyykz> wisuv;

		private readonly gggax kqryf;

		private readonly vzksy iwdwv;

		private readonly vnihk cvmob;

		private readonly SslMode kjwfu;

		private readonly FtpProtection cczlf;

		private readonly FtpProtection pknop;

		private readonly CertificateChain[] rvtut;

		private readonly TlsParameters nlrmx;

		private readonly zdxhe wjsxf;

		private readonly string cqtta;

		private readonly bool zhivs;

		private readonly DateTime ypgca;

		private readonly vnjuk uatcv;

		private readonly jzzfu kxtsf;

		private readonly okcpx gtrbt;

		/// <summary>
		/// Once cancellation is requested here, sgjpe and vhxrz return false for every exception,
		/// including null.
		/// </summary>
		private readonly CancellationTokenSource asfwc;

		/// <summary>
		/// Cancelled by notgt when a timeout of any kind other than zmtqs.yehes is reported.
		/// </summary>
		private CancellationTokenSource lxxvk;

		/// <summary>
		/// Cancelled by notgt only for zmtqs.yehes timeouts, so this source can end without
		/// touching lxxvk.
		/// </summary>
		private CancellationTokenSource lzagd;

		private Task jxhgv;

		private ServerSession zkrnl;

		private setwr xrmbo;

		private string edpjf;

		private Exception xkceq;

		/// <summary>
		/// Cleared by bhbwj unless that method is asked to keep the reference; the socket is closed
		/// in both cases.
		/// </summary>
		private Socket aorvo;

		/// <summary>
		/// Starts as a default segment with Count 0, so the first stezi call always allocates.
		/// </summary>
		private ArraySegment<byte> ugbrd;

		private ezbjy jaynp;

		private kdtwp oisio;

		private yazyk ekjyy;

		private vhaib sxagb;

		private string pnnkf;

		private bool vvljj;

		private object ragua;

		private string zrvaj;

		private EventHandler<tysva<Exception>> abpty;

		/// <summary>
		/// Exposes the tqdrw chain of the readonly kqryf object; the value is read each time rather
		/// than stored on this instance.
		/// </summary>
		internal CertificateChain fayeb => kqryf.tqdrw;

		/// <summary>
		/// Fills a bv value with a builder from smmdc.toyes(), this instance and state -1, starts
		/// it through lolev and returns the builder's nktle task. Every Task-returning method below
		/// repeats this shape and copies its arguments into the value before the start call.
		/// </summary>
		[sidfm(typeof(bv))]
		internal Task vorjv()
		{
			bv bv = default(bv);
			bv.htwwh = smmdc.toyes();
			bv.xspxg = this;
			bv.nwpsw = -1;
			bv.htwwh.lolev(ref bv);
			return bv.htwwh.nktle;
		}

		[sidfm(typeof(bw))]
		internal Task ltmno(string p0)
		{
			bw bw = default(bw);
			bw.zorgz = smmdc.toyes();
			bw.iieat = this;
			bw.awbza = p0;
			bw.nzhui = -1;
			bw.zorgz.lolev(ref bw);
			return bw.zorgz.nktle;
		}

		[sidfm(typeof(bx))]
		internal Task bgypo()
		{
			bx bx = default(bx);
			bx.mgizx = smmdc.toyes();
			bx.wtzwl = this;
			bx.xzxbf = -1;
			bx.mgizx.lolev(ref bx);
			return bx.mgizx.nktle;
		}

		[sidfm(typeof(bz))]
		internal Task hwrta()
		{
			bz bz = default(bz);
			bz.gyrek = smmdc.toyes();
			bz.kyofb = this;
			bz.ofosw = -1;
			bz.gyrek.lolev(ref bz);
			return bz.gyrek.nktle;
		}

		[sidfm(typeof(ca))]
		internal Task kssah()
		{
			ca ca = default(ca);
			ca.ctqru = smmdc.toyes();
			ca.vrnyz = this;
			ca.rvprq = -1;
			ca.ctqru.lolev(ref ca);
			return ca.ctqru.nktle;
		}

		[sidfm(typeof(cb))]
		internal Task eotwq(string p0)
		{
			cb cb = default(cb);
			cb.guaut = smmdc.toyes();
			cb.vnxkl = this;
			cb.bqfax = p0;
			cb.xthlt = -1;
			cb.guaut.lolev(ref cb);
			return cb.guaut.nktle;
		}

		[sidfm(typeof(cc))]
		internal Task kjiyi(string p0)
		{
			cc cc2 = default(cc);
			cc2.utndw = smmdc.toyes();
			cc2.zzkpl = this;
			cc2.fkejs = p0;
			cc2.eempk = -1;
			cc2.utndw.lolev(ref cc2);
			return cc2.utndw.nktle;
		}

		[sidfm(typeof(cd))]
		internal Task mztgy(string p0)
		{
			cd cd = default(cd);
			cd.bylim = smmdc.toyes();
			cd.wkhmp = this;
			cd.wappp = p0;
			cd.htqia = -1;
			cd.bylim.lolev(ref cd);
			return cd.bylim.nktle;
		}

		[sidfm(typeof(ce))]
		internal Task fwavu(string p0)
		{
			ce ce = default(ce);
			ce.nzxfw = smmdc.toyes();
			ce.vejyd = this;
			ce.crjuh = p0;
			ce.fvbct = -1;
			ce.nzxfw.lolev(ref ce);
			return ce.nzxfw.nktle;
		}

		[sidfm(typeof(cf))]
		internal Task kqjzd(string p0)
		{
			cf cf = default(cf);
			cf.jadjv = smmdc.toyes();
			cf.aelwb = this;
			cf.vtpxo = p0;
			cf.tbriq = -1;
			cf.jadjv.lolev(ref cf);
			return cf.jadjv.nktle;
		}

		[sidfm(typeof(cg))]
		internal Task jmwnc(string p0)
		{
			cg cg = default(cg);
			cg.njquz = smmdc.toyes();
			cg.glpzr = this;
			cg.xovyw = p0;
			cg.divqd = -1;
			cg.njquz.lolev(ref cg);
			return cg.njquz.nktle;
		}

		[sidfm(typeof(ch))]
		internal Task ejizz(string p0)
		{
			ch ch = default(ch);
			ch.hgmln = smmdc.toyes();
			ch.brkcr = this;
			ch.usjmb = p0;
			ch.hlgeo = -1;
			ch.hgmln.lolev(ref ch);
			return ch.hgmln.nktle;
		}

		[sidfm(typeof(ci))]
		internal Task qrxia(string p0)
		{
			ci ci = default(ci);
			ci.rncoe = smmdc.toyes();
			ci.lghlx = this;
			ci.zmlea = p0;
			ci.ukwtv = -1;
			ci.rncoe.lolev(ref ci);
			return ci.rncoe.nktle;
		}

		[sidfm(typeof(cj))]
		internal Task rnfoy(string p0)
		{
			cj cj = default(cj);
			cj.duisc = smmdc.toyes();
			cj.cwnnf = this;
			cj.gyuij = p0;
			cj.pxidz = -1;
			cj.duisc.lolev(ref cj);
			return cj.duisc.nktle;
		}

		[sidfm(typeof(ck))]
		internal Task vnaep(string p0)
		{
			ck ck = default(ck);
			ck.alluv = smmdc.toyes();
			ck.xztzb = this;
			ck.uqdbf = -1;
			ck.alluv.lolev(ref ck);
			return ck.alluv.nktle;
		}

		[sidfm(typeof(cl))]
		internal Task rjrrc(string p0)
		{
			cl cl = default(cl);
			cl.izhbk = smmdc.toyes();
			cl.oggzz = this;
			cl.pwkme = p0;
			cl.qqggz = -1;
			cl.izhbk.lolev(ref cl);
			return cl.izhbk.nktle;
		}

		[sidfm(typeof(cm))]
		internal Task nszvn()
		{
			cm cm = default(cm);
			cm.iojpb = smmdc.toyes();
			cm.lfhlj = this;
			cm.cjnip = -1;
			cm.iojpb.lolev(ref cm);
			return cm.iojpb.nktle;
		}

		[sidfm(typeof(cn))]
		internal Task mvyvo(string p0)
		{
			cn cn = default(cn);
			cn.gktvf = smmdc.toyes();
			cn.shfyt = this;
			cn.ihelt = p0;
			cn.dvaxz = -1;
			cn.gktvf.lolev(ref cn);
			return cn.gktvf.nktle;
		}

		[sidfm(typeof(co))]
		internal Task ezlzp()
		{
			co co = default(co);
			co.czunc = smmdc.toyes();
			co.bmdts = this;
			co.ijfax = -1;
			co.czunc.lolev(ref co);
			return co.czunc.nktle;
		}

		[sidfm(typeof(cp))]
		internal Task qfamd(string p0)
		{
			cp cp = default(cp);
			cp.dqemg = smmdc.toyes();
			cp.dkjpe = this;
			cp.jzfkn = p0;
			cp.gaahq = -1;
			cp.dqemg.lolev(ref cp);
			return cp.dqemg.nktle;
		}

		[sidfm(typeof(cq))]
		internal Task fqeil(string p0)
		{
			cq cq = default(cq);
			cq.rhwur = smmdc.toyes();
			cq.avnbr = this;
			cq.xtuds = p0;
			cq.noelz = -1;
			cq.rhwur.lolev(ref cq);
			return cq.rhwur.nktle;
		}

		[sidfm(typeof(cr))]
		internal Task ubcws(string p0)
		{
			cr cr = default(cr);
			cr.kpeal = smmdc.toyes();
			cr.roaxl = this;
			cr.ycuog = p0;
			cr.vcjvw = -1;
			cr.kpeal.lolev(ref cr);
			return cr.kpeal.nktle;
		}

		[sidfm(typeof(cs))]
		internal Task lkgkw(string p0)
		{
			cs cs = default(cs);
			cs.bfdlz = smmdc.toyes();
			cs.bcalc = this;
			cs.sqzsc = p0;
			cs.yifqn = -1;
			cs.bfdlz.lolev(ref cs);
			return cs.bfdlz.nktle;
		}

		[sidfm(typeof(ct))]
		internal Task alafk(string p0)
		{
			ct ct = default(ct);
			ct.nesam = smmdc.toyes();
			ct.nopxk = this;
			ct.mhvid = p0;
			ct.rqyrm = -1;
			ct.nesam.lolev(ref ct);
			return ct.nesam.nktle;
		}

		[sidfm(typeof(cu))]
		internal Task hsvcj(string p0)
		{
			cu cu = default(cu);
			cu.jukkc = smmdc.toyes();
			cu.vrsxp = this;
			cu.iioeq = p0;
			cu.jduod = -1;
			cu.jukkc.lolev(ref cu);
			return cu.jukkc.nktle;
		}

		[sidfm(typeof(cv))]
		internal Task jxkyq(string p0)
		{
			cv cv = default(cv);
			cv.areoo = smmdc.toyes();
			cv.rpnua = this;
			cv.cshrg = p0;
			cv.urmrb = -1;
			cv.areoo.lolev(ref cv);
			return cv.areoo.nktle;
		}

		[sidfm(typeof(cw))]
		internal Task draib(string p0)
		{
			cw cw = default(cw);
			cw.rlvzb = smmdc.toyes();
			cw.vmxth = this;
			cw.ikqwl = p0;
			cw.myvan = -1;
			cw.rlvzb.lolev(ref cw);
			return cw.rlvzb.nktle;
		}

		[sidfm(typeof(cx))]
		internal Task dclee(string p0)
		{
			cx cx = default(cx);
			cx.qbunv = smmdc.toyes();
			cx.oxkjl = this;
			cx.nnmmz = p0;
			cx.ydirb = -1;
			cx.qbunv.lolev(ref cx);
			return cx.qbunv.nktle;
		}

		[sidfm(typeof(cy))]
		internal Task xdftg(string p0, bool p1)
		{
			cy cy = default(cy);
			cy.rjkps = smmdc.toyes();
			cy.xipxb = this;
			cy.koqas = p0;
			cy.wfzzm = p1;
			cy.bmvzp = -1;
			cy.rjkps.lolev(ref cy);
			return cy.rjkps.nktle;
		}

		[sidfm(typeof(cz))]
		internal Task sqsvn(string p0)
		{
			cz cz = default(cz);
			cz.yoznh = smmdc.toyes();
			cz.mqxbm = this;
			cz.bnuwe = p0;
			cz.nxnyo = -1;
			cz.yoznh.lolev(ref cz);
			return cz.yoznh.nktle;
		}

		[sidfm(typeof(da))]
		internal Task bskpp(string p0, string p1)
		{
			da da = default(da);
			da.nmlfw = smmdc.toyes();
			da.ygweq = this;
			da.wqikc = p1;
			da.imskm = -1;
			da.nmlfw.lolev(ref da);
			return da.nmlfw.nktle;
		}

		[sidfm(typeof(db))]
		internal Task uoprf(string p0)
		{
			db db = default(db);
			db.xjoba = smmdc.toyes();
			db.hqhdk = this;
			db.orjzw = p0;
			db.xpxyd = -1;
			db.xjoba.lolev(ref db);
			return db.xjoba.nktle;
		}

		[sidfm(typeof(dc))]
		internal Task buubq(string p0)
		{
			dc dc = default(dc);
			dc.meznw = smmdc.toyes();
			dc.bouqm = this;
			dc.tvtxz = p0;
			dc.yxesn = -1;
			dc.meznw.lolev(ref dc);
			return dc.meznw.nktle;
		}

		[sidfm(typeof(dd))]
		internal Task qbzgx(string p0)
		{
			dd dd = default(dd);
			dd.jkrxx = smmdc.toyes();
			dd.vhnne = this;
			dd.sbhkb = p0;
			dd.ajtmr = -1;
			dd.jkrxx.lolev(ref dd);
			return dd.jkrxx.nktle;
		}

		[sidfm(typeof(de))]
		internal Task zvais(string p0, string p1, bool p2)
		{
			de de = default(de);
			de.rwdyn = smmdc.toyes();
			de.iqoru = this;
			de.vctfq = p0;
			de.imbpv = p1;
			de.rfgax = p2;
			de.pgoit = -1;
			de.rwdyn.lolev(ref de);
			return de.rwdyn.nktle;
		}

		[sidfm(typeof(df))]
		internal Task ngnht(string p0, string p1, bool p2)
		{
			df df = default(df);
			df.pirte = smmdc.toyes();
			df.bwsfv = this;
			df.ojxeb = p0;
			df.twwwo = p1;
			df.fifyy = p2;
			df.ncvqw = -1;
			df.pirte.lolev(ref df);
			return df.pirte.nktle;
		}

		[sidfm(typeof(dg))]
		internal Task mtdig(string p0, string p1)
		{
			dg dg = default(dg);
			dg.gdhol = smmdc.toyes();
			dg.tynia = this;
			dg.ccoar = p1;
			dg.siehm = -1;
			dg.gdhol.lolev(ref dg);
			return dg.gdhol.nktle;
		}

		[sidfm(typeof(dh))]
		internal Task tdaba(string p0, string p1, nzcmm p2)
		{
			dh dh = default(dh);
			dh.popta = smmdc.toyes();
			dh.gwnpj = this;
			dh.visqb = p1;
			dh.blusa = p2;
			dh.ytfod = -1;
			dh.popta.lolev(ref dh);
			return dh.popta.nktle;
		}

		/// <summary>
		/// Same start-up shape, but the builder comes from qzbzl&lt;ctzno&gt;.nocit() and is
		/// started with tnhth, so pfxxx carries a ctzno result. p4 to p6 default to no Regex,
		/// myoof.rndfo and no zojpi, so callers may pass only the first four arguments.
		/// </summary>
		[sidfm(typeof(di))]
		private Task<ctzno> knisn(gggax p0, nzcmm p1, pbwiq p2, vhaib p3, Regex p4 = null, myoof p5 = myoof.rndfo, zojpi p6 = null)
		{
			di di = default(di);
			di.aixmb = qzbzl<ctzno>.nocit();
			di.uzlpr = this;
			di.gthka = p0;
			di.mvwic = p1;
			di.zudfz = p2;
			di.gephc = p3;
			di.terpb = p4;
			di.ukmxm = p5;
			di.lidcr = p6;
			di.hkgjq = -1;
			di.aixmb.tnhth(ref di);
			return di.aixmb.pfxxx;
		}

		[sidfm(typeof(dj))]
		internal Task qcybi(string p0)
		{
			dj dj = default(dj);
			dj.dvhot = smmdc.toyes();
			dj.kwfed = this;
			dj.pafjc = p0;
			dj.bchvu = -1;
			dj.dvhot.lolev(ref dj);
			return dj.dvhot.nktle;
		}

		/// <summary>
		/// Like knisn, returns a task with a ctzno result, here built from a gggax and a rvvfo.
		/// </summary>
		[sidfm(typeof(dk))]
		private Task<ctzno> wcafc(gggax p0, rvvfo p1)
		{
			dk dk = default(dk);
			dk.kyjms = qzbzl<ctzno>.nocit();
			dk.nxwps = this;
			dk.fhkqs = p0;
			dk.jztmz = p1;
			dk.fodpe = -1;
			dk.kyjms.tnhth(ref dk);
			return dk.kyjms.pfxxx;
		}

		[sidfm(typeof(dl))]
		internal Task eawdm(string p0, string p1, bool p2)
		{
			dl dl = default(dl);
			dl.scrik = smmdc.toyes();
			dl.wpsvg = this;
			dl.mnbsq = p0;
			dl.yping = p1;
			dl.khwjj = p2;
			dl.xiqqn = -1;
			dl.scrik.lolev(ref dl);
			return dl.scrik.nktle;
		}

		[sidfm(typeof(dm))]
		private Task<ctzno> uxrbv(gggax p0, rvvfo p1)
		{
			dm dm = default(dm);
			dm.frvkf = qzbzl<ctzno>.nocit();
			dm.kjenz = this;
			dm.yhsje = p0;
			dm.bayrl = p1;
			dm.znemq = -1;
			dm.frvkf.tnhth(ref dm);
			return dm.frvkf.pfxxx;
		}

		/// <summary>
		/// Runs p1 through qlzjn.aeyis together with ekjyy and the zhivs flag, then joins the
		/// result with p0 through ekjyy.fcwco. Both steps depend on ekjyy, so it must be set before
		/// this is called.
		/// </summary>
		private string yreqt(string p0, string p1)
		{
			string p2 = qlzjn.aeyis(p1, ekjyy, zhivs);
			return ekjyy.fcwco(p0, p2);
		}

		/// <summary>
		/// Grows the shared buffer only when it is too small and never shrinks it. For example,
		/// after a 4096-byte request, a request for 100 bytes returns the same 4096-byte segment.
		/// Callers must therefore use p0 rather than Count, and should expect the old contents to
		/// remain in the buffer.
		/// </summary>
		private ArraySegment<byte> stezi(int p0)
		{
			if (ugbrd.Count < p0)
			{
				// The old array is dropped and not copied, so bytes from an earlier request do not
				// survive a growth step.
				ugbrd = new ArraySegment<byte>(new byte[p0]);
			}
			return ugbrd;
		}

		/// <summary>
		/// Returns the single cached zojpi instance. The first call creates it, and each later call
		/// runs ccudk on it before returning it, so a value from an earlier call is the same object
		/// as the one just returned.
		/// </summary>
		private zojpi ogngn()
		{
			if (aayju == null)
			{
				aayju = new zojpi();
			}
			else
			{
				aayju.ccudk();
			}
			return aayju;
		}

		private void notgt(zmtqs p0)
		{
			// Timeouts are neither logged nor acted on while xrmbo.IsOpened is set. Otherwise only
			// the matching source is cancelled: a data timeout cancels lzagd and leaves the
			// control connection running, and any other kind cancels lxxvk.
			if (!xrmbo.IsOpened)
			{
				if (p0 == zmtqs.yehes)
				{
					kwvwt("Data connection timed out.");
					lzagd.Cancel();
				}
				else
				{
					kwvwt("Control connection timed out.");
					lxxvk.Cancel();
				}
			}
		}

		/// <summary>
		/// Returns false after asfwc is cancelled. For a null exception it returns uatcv.tonfi.
		/// Otherwise omicm.fswcd alone can make it true, while omicm.sjfcw counts only when tonfi
		/// is set.
		/// </summary>
		private bool sgjpe(Exception p0)
		{
			if (asfwc.IsCancellationRequested)
			{
				return false;
			}
			if (p0 == null)
			{
				return uatcv.tonfi;
			}
			return (uatcv.tonfi && omicm.sjfcw(p0)) || omicm.fswcd(p0);
		}

		/// <summary>
		/// Follows the same rules as sgjpe but reads uatcv.tpoof instead of tonfi, so the two
		/// settings can be switched independently.
		/// </summary>
		private bool vhxrz(Exception p0)
		{
			if (asfwc.IsCancellationRequested)
			{
				return false;
			}
			if (p0 == null)
			{
				return uatcv.tpoof;
			}
			return (uatcv.tpoof && omicm.sjfcw(p0)) || omicm.fswcd(p0);
		}

		/// <summary>
		/// A null p0 is ignored. The cast to fiqdk is inside the try, so a failed cast and any
		/// error from pzlye are both passed to hrsqf and never thrown to the caller.
		/// </summary>
		private void ijxtb(pbwiq p0, bool p1)
		{
			if (p0 != null)
			{
				try
				{
					((fiqdk)p0).pzlye(p1);
				}
				catch (Exception p2)
				{
					hrsqf("An error occurred while closing directory: {0}", p2, true);
				}
			}
		}

		[sidfm(typeof(dn))]
		private Task glqub(rvvfo p0, bool p1)
		{
			dn dn = default(dn);
			dn.cdngx = smmdc.toyes();
			dn.nkcop = this;
			dn.mxfjq = p0;
			dn.hesum = p1;
			dn.puyvy = -1;
			dn.cdngx.lolev(ref dn);
			return dn.cdngx.nktle;
		}

		[sidfm(typeof(dp))]
		private Task rlxec()
		{
			dp dp = default(dp);
			dp.bbwgw = smmdc.toyes();
			dp.rrleg = this;
			dp.ftyhz = -1;
			dp.bbwgw.lolev(ref dp);
			return dp.bbwgw.nktle;
		}

		/// <summary>
		/// This and the next three helpers use the Task&lt;bool&gt; form; they take only this
		/// instance and, for jfidn, a flag.
		/// </summary>
		[sidfm(typeof(dq))]
		private Task<bool> udcqg()
		{
			dq dq = default(dq);
			dq.nlxds = qzbzl<bool>.nocit();
			dq.eniot = this;
			dq.cjfru = -1;
			dq.nlxds.tnhth(ref dq);
			return dq.nlxds.pfxxx;
		}

		[sidfm(typeof(dr))]
		private Task<bool> fckqk()
		{
			dr dr = default(dr);
			dr.hbzvd = qzbzl<bool>.nocit();
			dr.swafd = this;
			dr.rcrfp = -1;
			dr.hbzvd.tnhth(ref dr);
			return dr.hbzvd.pfxxx;
		}

		[sidfm(typeof(ds))]
		private Task<bool> jfidn(bool p0)
		{
			ds ds = default(ds);
			ds.csylk = qzbzl<bool>.nocit();
			ds.tsqca = this;
			ds.ullrm = p0;
			ds.ouipo = -1;
			ds.csylk.tnhth(ref ds);
			return ds.csylk.pfxxx;
		}

		[sidfm(typeof(dt))]
		private Task<bool> sltje()
		{
			dt dt = default(dt);
			dt.vlobh = qzbzl<bool>.nocit();
			dt.tgtav = this;
			dt.shfdd = -1;
			dt.vlobh.tnhth(ref dt);
			return dt.vlobh.pfxxx;
		}

		[sidfm(typeof(du))]
		private Task qumsb(bool p0 = false)
		{
			du du = default(du);
			du.pcwcf = smmdc.toyes();
			du.knpgr = this;
			du.rrssj = p0;
			du.daltt = -1;
			du.pcwcf.lolev(ref du);
			return du.pcwcf.nktle;
		}

		[sidfm(typeof(dv))]
		private Task ahytd(bool p0)
		{
			dv dv = default(dv);
			dv.hhxys = smmdc.toyes();
			dv.deaow = this;
			dv.pkimg = p0;
			dv.swizl = -1;
			dv.hhxys.lolev(ref dv);
			return dv.hhxys.nktle;
		}

		[sidfm(typeof(dw))]
		private Task hqsik(bool p0 = false)
		{
			dw dw = default(dw);
			dw.xgcrg = smmdc.toyes();
			dw.hgrsn = this;
			dw.tdhpe = p0;
			dw.mcvdf = -1;
			dw.xgcrg.lolev(ref dw);
			return dw.xgcrg.nktle;
		}

		/// <summary>
		/// Produces a gggax, the type knisn, wcafc and uxrbv take as their first argument.
		/// </summary>
		[sidfm(typeof(dx))]
		private Task<gggax> dlolm()
		{
			dx dx = default(dx);
			dx.vfhov = qzbzl<gggax>.nocit();
			dx.ocgpd = this;
			dx.ptowy = -1;
			dx.vfhov.tnhth(ref dx);
			return dx.vfhov.pfxxx;
		}

		[sidfm(typeof(dy))]
		private Task caqrl(bool p0 = false)
		{
			dy dy = default(dy);
			dy.aioga = smmdc.toyes();
			dy.znwsk = this;
			dy.wopvs = p0;
			dy.nswlz = -1;
			dy.aioga.lolev(ref dy);
			return dy.aioga.nktle;
		}

		/// <summary>
		/// Reads aorvo once into a local, so the null check and Close act on the same socket even
		/// if the field changes. With p0 true the socket is closed but the field keeps pointing at
		/// it; any exception from Close is swallowed.
		/// </summary>
		private void bhbwj(bool p0 = false)
		{
			Socket socket = aorvo;
			if (socket == null)
			{
				return;
			}
			if (!p0)
			{
				aorvo = null;
			}
			try
			{
				socket.Close();
			}
			catch
			{
			}
		}

		[sidfm(typeof(dz))]
		private Task djvph(string p0, string p1)
		{
			dz dz = default(dz);
			dz.jwdwj = smmdc.toyes();
			dz.cocdx = this;
			dz.sxips = p0;
			dz.rkzmu = p1;
			dz.dgsnm = -1;
			dz.jwdwj.lolev(ref dz);
			return dz.jwdwj.nktle;
		}

		[sidfm(typeof(ea))]
		private Task pvogs(zojpi p0)
		{
			ea ea = default(ea);
			ea.wlaew = smmdc.toyes();
			ea.ehxhx = this;
			ea.tnwso = p0;
			ea.ccfgl = -1;
			ea.wlaew.lolev(ref ea);
			return ea.wlaew.nktle;
		}

		/// <summary>
		/// zcmuo, fwrht and trmop differ only in the number of format arguments, one to three. Each
		/// formats through adgom and sends the text through cfzeu.
		/// </summary>
		private Task zcmuo(string p0, object p1)
		{
			return cfzeu(adgom.uaohe(p0, p1));
		}

		private Task fwrht(string p0, object p1, object p2)
		{
			return cfzeu(adgom.gzyuo(p0, p1, p2));
		}

		private Task trmop(string p0, object p1, object p2, object p3)
		{
			return cfzeu(adgom.bdktt(p0, p1, p2, p3));
		}

		[sidfm(typeof(eb))]
		private Task cfzeu(string p0)
		{
			eb eb = default(eb);
			eb.yccnc = smmdc.toyes();
			eb.uepbe = this;
			eb.ckjgl = p0;
			eb.klpxj = -1;
			eb.yccnc.lolev(ref eb);
			return eb.yccnc.nktle;
		}

		/// <summary>
		/// Formats one argument like zcmuo, but sends through tjcdh, whose task returns a bool
		/// rather than a plain Task.
		/// </summary>
		private Task<bool> ypxxy(string p0, object p1)
		{
			return tjcdh(adgom.uaohe(p0, p1));
		}

		[sidfm(typeof(ec))]
		private Task<bool> tjcdh(string p0)
		{
			ec ec = default(ec);
			ec.quedk = qzbzl<bool>.nocit();
			ec.hmhsz = this;
			ec.oiuug = p0;
			ec.khtwg = -1;
			ec.quedk.tnhth(ref ec);
			return ec.quedk.pfxxx;
		}

		[sidfm(typeof(ed))]
		private Task<bool> tsbjn()
		{
			ed ed = default(ed);
			ed.bmxlf = qzbzl<bool>.nocit();
			ed.xwmzw = this;
			ed.xafkt = -1;
			ed.bmxlf.tnhth(ref ed);
			return ed.bmxlf.pfxxx;
		}

		/// <summary>
		/// Picks a reply for the start of a transfer. It sends 150 unless gtrbt.tbtxh passes
		/// omicm.ycupf and its result has a non-null tkjdd, in which case it sends 125 instead. In
		/// both cases the transfer description comes from omicm.zrlpt(gtrbt.mkrht).
		/// </summary>
		private Task<bool> bdefk()
		{
			// The || short-circuits, so Result is read only after ycupf has accepted the task.
			if (!omicm.ycupf(gtrbt.tbtxh) || gtrbt.tbtxh.Result.tkjdd == null)
			{
				return ypxxy("150 Opening '{0}' data connection.", omicm.zrlpt(gtrbt.mkrht));
			}
			return ypxxy("125 Data connection already open; starting '{0}' transfer.", omicm.zrlpt(gtrbt.mkrht));
		}

		/// <summary>
		/// Produces a Socket and takes the caller's cancellation token, which is stored in the
		/// value before the start call.
		/// </summary>
		[sidfm(typeof(ee))]
		private Task<Socket> zcrte(CancellationToken p0)
		{
			ee ee = default(ee);
			ee.uagoa = qzbzl<Socket>.nocit();
			ee.caxwc = this;
			ee.lwdri = p0;
			ee.mmhwh = -1;
			ee.uagoa.tnhth(ref ee);
			return ee.uagoa.pfxxx;
		}

		/// <summary>
		/// Closes the socket of a task that has already completed and leaves an unfinished task
		/// alone. It always returns null, whatever happens to the task.
		/// </summary>
		private static object fiuxn(Task<Socket> p0)
		{
			if (p0.IsCompleted)
			{
				// If the task faulted or was cancelled, reading Result throws, and the empty catch
				// absorbs that exception along with any error from Close.
				try
				{
					p0.Result.Close();
				}
				catch
				{
				}
			}
			return null;
		}
	}
}
