/*
 * Routes a boxed enum value, together with the XmlWriter it was given, to a static method chosen
 * for that value's exact enum type. WriteEnum reads the runtime type name and matches it against a
 * fixed table of namespace-qualified names. It then casts the value back to that concrete enum
 * type and calls the paired method, so each listed type has one handler. The writer is passed
 * straight through and is never created, flushed or closed here, so the caller owns it and its
 * position in the output. No state is kept between calls, and calls need no particular order.
 */
using System;
using System.Xml;

namespace kfikn
{
	/// <summary>
	/// Converts Enum values into XML.
	/// </summary>
	internal class EnumXmlWriter
	{
		/// <summary>
		/// Converts Enum value into XML.
		/// </summary>
		public static void WriteEnum(XmlWriter writer, Enum value)
		{
			// Type.ToString() gives the full name with namespace, so matching is by exact,
			// case-sensitive text. For example, a value of type kfikn.updxy yields "kfikn.updxy"
			// and selects the first case. Only the runtime type counts, not the numeric value. A
			// zero value, a number no member defines, or a combination of bits still reaches its
			// type's handler. A type whose name appears in no case matches nothing, and the method
			// returns without touching the writer and without an error. A null value throws
			// NullReferenceException here, before anything is passed on.
			switch (value.GetType().ToString())
			{
				// Each case unboxes the Enum to the type its string names, and passes the writer
				// plus that typed value on. The string was read from the value's own type, so the
				// cast lines up with it. A new enum type needs its own case here with its full
				// name, or its values are silently skipped.
				case "kfikn.updxy":	ctppp.euuaf(writer, (kfikn.updxy)value); break;
				case "kfikn.cxjkk":	dauhs.fysol(writer, (kfikn.cxjkk)value); break;
				case "kfikn.ahhuz":	kbftz.wyzwo(writer, (kfikn.ahhuz)value); break;
				case "kfikn.fgghz":	aflaa.rcviq(writer, (kfikn.fgghz)value); break;
				case "kfikn.xrbgb":	mppgn.ghktj(writer, (kfikn.xrbgb)value); break;
				case "kfikn.yzrch":	kobxb.zonnr(writer, (kfikn.yzrch)value); break;
				case "kfikn.ujlyw":	tjynp.rutzn(writer, (kfikn.ujlyw)value); break;
				case "kfikn.bnxem":	jjakj.thedi(writer, (kfikn.bnxem)value); break;
				case "kfikn.glqvw":	jkzwi.kuwib(writer, (kfikn.glqvw)value); break;
				case "kfikn.mavrq":	rnipq.yxxof(writer, (kfikn.mavrq)value); break;
				case "kfikn.vtkqn":	qulko.zqjjr(writer, (kfikn.vtkqn)value); break;
				case "kfikn.lxsci":	dbiqi.zidjc(writer, (kfikn.lxsci)value); break;
				case "kfikn.gatlg":	otsem.jyfyv(writer, (kfikn.gatlg)value); break;
				case "kfikn.mpzqb":	wfmjc.puawh(writer, (kfikn.mpzqb)value); break;
				case "kfikn.faqpq":	izlqn.xbxds(writer, (kfikn.faqpq)value); break;
				case "kfikn.oifmm":	ozxeu.zwpfg(writer, (kfikn.oifmm)value); break;
				case "kfikn.ofxed":	xgegp.gypli(writer, (kfikn.ofxed)value); break;
				case "kfikn.bqyai":	nhqdk.wlvgu(writer, (kfikn.bqyai)value); break;
				case "kfikn.jupoy":	jypxj.jatdo(writer, (kfikn.jupoy)value); break;
				// Unlike the other entries, this type sits in the Rebex.Exchange namespace rather
				// than kfikn, so its case string carries that namespace. Renaming or moving any
				// listed type changes its ToString() result. That breaks its match with no compile
				// error, because the names here are plain strings.
				case "Rebex.Exchange.SensitivityChoicesType":	axvoq.bdkeu(writer, (Rebex.Exchange.SensitivityChoicesType)value); break;
				case "kfikn.obwza":	elzlq.zstnc(writer, (kfikn.obwza)value); break;
				case "kfikn.llslx":	iwfkn.habjk(writer, (kfikn.llslx)value); break;
				case "kfikn.ttach":	vplky.tsdbe(writer, (kfikn.ttach)value); break;
				case "kfikn.bnzjv":	pzpew.dtqzx(writer, (kfikn.bnzjv)value); break;
				case "kfikn.xrimj":	anwlg.dwqlp(writer, (kfikn.xrimj)value); break;
				case "kfikn.nratw":	rszhj.mxfkn(writer, (kfikn.nratw)value); break;
				case "kfikn.uqfzs":	txrpn.nxhzq(writer, (kfikn.uqfzs)value); break;
				case "kfikn.whzpg":	ygznp.rrjkq(writer, (kfikn.whzpg)value); break;
				case "kfikn.ktcza":	obvho.vfiqr(writer, (kfikn.ktcza)value); break;
				case "kfikn.vmzeb":	nijbe.dspuq(writer, (kfikn.vmzeb)value); break;
				case "kfikn.udxmd":	tdhom.xxxdj(writer, (kfikn.udxmd)value); break;
				case "kfikn.xstzc":	kiymo.flvpl(writer, (kfikn.xstzc)value); break;
				case "kfikn.hsabj":	wtvge.mshre(writer, (kfikn.hsabj)value); break;
				case "kfikn.iwnxj":	knrey.qirci(writer, (kfikn.iwnxj)value); break;
				case "kfikn.luqsr":	uuymg.vjhcz(writer, (kfikn.luqsr)value); break;
				case "kfikn.rwwcn":	rczpv.qyfet(writer, (kfikn.rwwcn)value); break;
				case "kfikn.ktmzu":	fxuop.jjssy(writer, (kfikn.ktmzu)value); break;
				case "kfikn.zhqip":	ocoyj.otmib(writer, (kfikn.zhqip)value); break;
				case "kfikn.kgayu":	knpnp.gfllg(writer, (kfikn.kgayu)value); break;
				case "kfikn.boveb":	anwaj.kmgjn(writer, (kfikn.boveb)value); break;
				case "kfikn.zwuah":	fdmqy.htkfi(writer, (kfikn.zwuah)value); break;
				// Every case ends in break, so exactly one handler runs per call. C# rejects
				// duplicate case labels, so no two entries can claim the same type name, and the
				// order of the cases does not change which handler is chosen.
				case "kfikn.bpneg":	izdsr.ckacb(writer, (kfikn.bpneg)value); break;
				case "kfikn.suwti":	dpbgv.vfras(writer, (kfikn.suwti)value); break;
				case "kfikn.uxvaq":	sqrap.fdehi(writer, (kfikn.uxvaq)value); break;
				case "kfikn.ccujh":	nibfv.bhycu(writer, (kfikn.ccujh)value); break;
				case "kfikn.rrqle":	ngmhr.bjtsi(writer, (kfikn.rrqle)value); break;
				case "kfikn.xsall":	tnwko.hzzqx(writer, (kfikn.xsall)value); break;
				case "kfikn.qgjen":	niczm.jsgov(writer, (kfikn.qgjen)value); break;
				case "kfikn.zrroo":	vxjqg.cobvv(writer, (kfikn.zrroo)value); break;
				case "kfikn.hdevl":	ghdft.dkfeq(writer, (kfikn.hdevl)value); break;
				case "kfikn.drkkf":	iviob.quwik(writer, (kfikn.drkkf)value); break;
				case "kfikn.jaiew":	ilrvj.zuaxq(writer, (kfikn.jaiew)value); break;
				case "kfikn.wpxfn":	zuakm.bnxsd(writer, (kfikn.wpxfn)value); break;
				case "kfikn.dluak":	hzzfs.ewhhc(writer, (kfikn.dluak)value); break;
				case "kfikn.baril":	zcrii.xcgrq(writer, (kfikn.baril)value); break;
				case "kfikn.lihct":	bjaqv.argub(writer, (kfikn.lihct)value); break;
				case "kfikn.pqzks":	ikrud.gbdrf(writer, (kfikn.pqzks)value); break;
				case "kfikn.cwehw":	vrfjw.sgdfc(writer, (kfikn.cwehw)value); break;
				case "kfikn.qgpnp":	ajkjm.eqlgi(writer, (kfikn.qgpnp)value); break;
				case "kfikn.pmmru":	vvmkw.tqeny(writer, (kfikn.pmmru)value); break;
				case "kfikn.rlqxh":	jcltm.scfqr(writer, (kfikn.rlqxh)value); break;
				case "kfikn.qxxxt":	jbcwp.wachw(writer, (kfikn.qxxxt)value); break;
				case "kfikn.koxpr":	xeoqb.wjgzz(writer, (kfikn.koxpr)value); break;
				case "kfikn.dbyuo":	sfwpq.pqxgj(writer, (kfikn.dbyuo)value); break;
				case "kfikn.kefex":	ypuwo.phbur(writer, (kfikn.kefex)value); break;
				case "kfikn.nksej":	vemdi.gzukn(writer, (kfikn.nksej)value); break;
				case "kfikn.cthqt":	huazi.qxokc(writer, (kfikn.cthqt)value); break;
				case "kfikn.xmilo":	cequw.zohvy(writer, (kfikn.xmilo)value); break;
				case "kfikn.lwcdm":	zytws.qszog(writer, (kfikn.lwcdm)value); break;
				case "kfikn.hjhwo":	jgnjs.bdbfb(writer, (kfikn.hjhwo)value); break;
				case "kfikn.dscfr":	gnkla.gguhv(writer, (kfikn.dscfr)value); break;
				case "kfikn.dxlhn":	tubgp.arqwu(writer, (kfikn.dxlhn)value); break;
				case "kfikn.jyluy":	rgwas.ttxsf(writer, (kfikn.jyluy)value); break;
				case "kfikn.uwnvt":	brjxt.gkgco(writer, (kfikn.uwnvt)value); break;
				case "kfikn.fbwta":	giaff.wvdkn(writer, (kfikn.fbwta)value); break;
				case "kfikn.igqsd":	etixr.rxbhy(writer, (kfikn.igqsd)value); break;
				case "kfikn.wmack":	xsxsu.zbovt(writer, (kfikn.wmack)value); break;
				case "kfikn.rrrid":	fkvhs.bistz(writer, (kfikn.rrrid)value); break;
				case "kfikn.oxtfq":	rhzkf.lwfyn(writer, (kfikn.oxtfq)value); break;
				case "kfikn.fobmd":	cehtv.gcykz(writer, (kfikn.fobmd)value); break;
				case "kfikn.qsqbj":	jftyt.ibaud(writer, (kfikn.qsqbj)value); break;
				// The paired methods are called on their classes directly, with no instance
				// created here. Any exception they throw passes up through WriteEnum unchanged,
				// with no catch in this method.
				case "kfikn.shbdg":	gekyq.sjyam(writer, (kfikn.shbdg)value); break;
				case "kfikn.alcil":	wywrv.rqfee(writer, (kfikn.alcil)value); break;
				case "kfikn.ugzej":	omfwg.ittpj(writer, (kfikn.ugzej)value); break;
				case "kfikn.oumar":	vkdmi.qnmcf(writer, (kfikn.oumar)value); break;
				case "kfikn.grfoe":	iwlul.rwxjw(writer, (kfikn.grfoe)value); break;
				case "kfikn.oxsur":	xvdkq.wfkfw(writer, (kfikn.oxsur)value); break;
				case "kfikn.qaqox":	ljoxr.sukvy(writer, (kfikn.qaqox)value); break;
				case "kfikn.sutew":	njwzy.zchlk(writer, (kfikn.sutew)value); break;
				case "kfikn.rvvcu":	sxtpj.kmkdw(writer, (kfikn.rvvcu)value); break;
				case "kfikn.xvwwj":	nvsag.beduu(writer, (kfikn.xvwwj)value); break;
				case "kfikn.ubqvk":	gffpj.spscc(writer, (kfikn.ubqvk)value); break;
				case "kfikn.vuhhu":	rsapo.ovomb(writer, (kfikn.vuhhu)value); break;
				case "kfikn.ywaur":	cnctp.kwtdh(writer, (kfikn.ywaur)value); break;
				case "kfikn.habof":	cnvpe.gnjxh(writer, (kfikn.habof)value); break;
				case "kfikn.ahwlu":	dpnma.djhtf(writer, (kfikn.ahwlu)value); break;
				case "kfikn.zpgqg":	tfrnr.hoais(writer, (kfikn.zpgqg)value); break;
				case "kfikn.mlwmo":	ncmjo.wjojm(writer, (kfikn.mlwmo)value); break;
				case "kfikn.kbrce":	ffwph.avmti(writer, (kfikn.kbrce)value); break;
				case "kfikn.akexi":	hygoa.zwrsi(writer, (kfikn.akexi)value); break;
				case "kfikn.gceoi":	mtsjd.tfjmg(writer, (kfikn.gceoi)value); break;
				case "kfikn.tkmcu":	zgrms.hkyql(writer, (kfikn.tkmcu)value); break;
				case "kfikn.ovmow":	mjjtd.wjhoa(writer, (kfikn.ovmow)value); break;
				case "kfikn.eiess":	iuxgg.cdfyi(writer, (kfikn.eiess)value); break;
				case "kfikn.rtjnf":	jkzwx.edmrv(writer, (kfikn.rtjnf)value); break;
				case "kfikn.yugws":	vnlzo.byfpl(writer, (kfikn.yugws)value); break;
				case "kfikn.xpapw":	dzeof.ptqkz(writer, (kfikn.xpapw)value); break;
				case "kfikn.ytcew":	gvvft.qycci(writer, (kfikn.ytcew)value); break;
				case "kfikn.fqenh":	rqxbz.ewanu(writer, (kfikn.fqenh)value); break;
				case "kfikn.okkca":	zjceq.zrvgq(writer, (kfikn.okkca)value); break;
				case "kfikn.khpgn":	kwnku.oawhk(writer, (kfikn.khpgn)value); break;
				case "kfikn.gquet":	qbibr.qzfqw(writer, (kfikn.gquet)value); break;
				case "kfikn.qdyss":	gqtjd.hbhgb(writer, (kfikn.qdyss)value); break;
				case "kfikn.cqxut":	nksin.bqbzr(writer, (kfikn.cqxut)value); break;
				case "kfikn.psune":	svtxx.wzavg(writer, (kfikn.psune)value); break;
				case "kfikn.ipvwh":	ilmwa.ssydj(writer, (kfikn.ipvwh)value); break;
				case "kfikn.bfrnq":	iqozk.wasfy(writer, (kfikn.bfrnq)value); break;
				case "kfikn.qsdzr":	olqvp.zumpx(writer, (kfikn.qsdzr)value); break;
				case "kfikn.gztrj":	olmdw.vashg(writer, (kfikn.gztrj)value); break;
				case "kfikn.gjvel":	dujch.hplau(writer, (kfikn.gjvel)value); break;
				case "kfikn.iomhq":	uvnxw.fymtm(writer, (kfikn.iomhq)value); break;
				case "kfikn.amktk":	pqyjp.seeqe(writer, (kfikn.amktk)value); break;
				case "kfikn.ifrgq":	ehsmb.wjmss(writer, (kfikn.ifrgq)value); break;
				case "kfikn.omfzu":	fjiys.gyrcp(writer, (kfikn.omfzu)value); break;
				case "kfikn.ipmuf":	gzkps.mmzur(writer, (kfikn.ipmuf)value); break;
				case "kfikn.pvpvj":	rqqqk.rxuul(writer, (kfikn.pvpvj)value); break;
				case "kfikn.xpozw":	slcaw.trrmm(writer, (kfikn.xpozw)value); break;
				// There is no default branch, so an unmatched type falls out of the switch after
				// this last entry. Callers that need to know whether a handler ran have to test
				// the type themselves before calling.
				case "kfikn.lbmlf":	uioda.rdddl(writer, (kfikn.lbmlf)value); break;
			}
		}
	}
}
