/*
 * Writes an enum value to an XmlWriter by finding the value's exact runtime enum type and handing
 * the writer and the typed value to the static method paired with that type. Control runs down one
 * long if/else-if chain in which every test compares value.GetType() with a single enum type, so
 * at most one branch runs per call. The class holds no fields and keeps no state between calls;
 * all output comes from the paired methods, written at whatever position the writer is currently
 * in. A value whose type has no branch produces no output and no error.
 */
#nullable enable
using System;
using System.Xml;
using Rebex;
using Rebex.Exchange;
using Rebex.Exchange.Internal.Properties;
namespace xeoqy;

/// <summary>
/// Only a static method is declared here, so callers never need an instance, and concurrent calls
/// share nothing inside this class beyond what they pass in.
/// </summary>
internal class EnumXmlWriter
{
	/// <summary>
	/// Expects a non-null boxed enum; a null value fails with NullReferenceException at the first
	/// GetType call, before anything is written. The writer is used as given and is never flushed
	/// or closed here, and any exception thrown by a paired method propagates to the caller
	/// unchanged.
	/// </summary>
	public static void Write(XmlWriter writer, Enum value)
	{
		// GetType on a boxed enum returns the enum type itself, not its underlying integer type.
		// Because enum types are sealed, this exact-type test matches the same values an "is" test
		// would. A boxed Nullable of an enum with a value arrives as the plain enum type and takes
		// that enum's branch; one without a value boxes to null and throws.
		if (value.GetType() == typeof(acvce))
		{
			// The cast unboxes to the enum type that was just matched, so it cannot fail here, and
			// the paired method receives a strongly typed value rather than a System.Enum.
			yxoxy.qytmm(writer, (acvce)value);
		}
		else if (value.GetType() == typeof(irhoz))
		{
			vtbbd.pjjpz(writer, (irhoz)value);
		}
		else if (value.GetType() == typeof(wjdof))
		{
			hskts.vxytu(writer, (wjdof)value);
		}
		else if (value.GetType() == typeof(xktaq))
		{
			mejmk.wxyml(writer, (xktaq)value);
		}
		else if (value.GetType() == typeof(frmwr))
		{
			sufmi.ifyep(writer, (frmwr)value);
		}
		else if (value.GetType() == typeof(hwzdx))
		{
			bdrmw.gzpvx(writer, (hwzdx)value);
		}
		else if (value.GetType() == typeof(ygrgn))
		{
			xvhhr.ufjgr(writer, (ygrgn)value);
		}
		else if (value.GetType() == typeof(dhghu))
		{
			bvims.nhjva(writer, (dhghu)value);
		}
		else if (value.GetType() == typeof(dqjki))
		{
			kxltv.lfjeq(writer, (dqjki)value);
		}
		else if (value.GetType() == typeof(hkesb))
		{
			agbnm.vghkc(writer, (hkesb)value);
		}
		else if (value.GetType() == typeof(ofryt))
		{
			// Matching depends only on the type, never on the numeric value, so an undefined value
			// such as (ofryt)999 still goes to uabae.rorvh, which must then decide what to do with
			// it.
			uabae.rorvh(writer, (ofryt)value);
		}
		else if (value.GetType() == typeof(lmjxb))
		{
			vletc.ufupr(writer, (lmjxb)value);
		}
		else if (value.GetType() == typeof(wyhck))
		{
			jkfpa.eollp(writer, (wyhck)value);
		}
		else if (value.GetType() == typeof(ayqxd))
		{
			sblow.alqlr(writer, (ayqxd)value);
		}
		else if (value.GetType() == typeof(wapmm))
		{
			apsfj.xebgf(writer, (wapmm)value);
		}
		else if (value.GetType() == typeof(xydch))
		{
			dllck.vhepe(writer, (xydch)value);
		}
		else if (value.GetType() == typeof(csfkp))
		{
			zbdgb.nganu(writer, (csfkp)value);
		}
		else if (value.GetType() == typeof(bkzgm))
		{
			hjcrj.qodnp(writer, (bkzgm)value);
		}
		else if (value.GetType() == typeof(ogbof))
		{
			ncszl.csoww(writer, (ogbof)value);
		}
		else if (value.GetType() == typeof(SensitivityChoicesType))
		{
			// SensitivityChoicesType comes from an imported namespace, while its neighbours are
			// the namespace's own enums. It is dispatched the same way, and its place in the chain
			// has no effect on which method runs.
			ywlub.iaetl(writer, (SensitivityChoicesType)value);
		}
		else if (value.GetType() == typeof(hpmit))
		{
			uwuao.ibyri(writer, (hpmit)value);
		}
		else if (value.GetType() == typeof(zbmpm))
		{
			rusht.oaync(writer, (zbmpm)value);
		}
		else if (value.GetType() == typeof(ujefm))
		{
			tuhrq.xwnic(writer, (ujefm)value);
		}
		else if (value.GetType() == typeof(uvsuu))
		{
			dgsku.bgspa(writer, (uvsuu)value);
		}
		else if (value.GetType() == typeof(fertj))
		{
			wyjto.rwbrw(writer, (fertj)value);
		}
		else if (value.GetType() == typeof(neini))
		{
			ngmni.blbbg(writer, (neini)value);
		}
		else if (value.GetType() == typeof(xtvvi))
		{
			ziuzd.oxgiy(writer, (xtvvi)value);
		}
		else if (value.GetType() == typeof(iroue))
		{
			urxhh.qgqcz(writer, (iroue)value);
		}
		else if (value.GetType() == typeof(pqslw))
		{
			zdtwm.dlbvb(writer, (pqslw)value);
		}
		else if (value.GetType() == typeof(kxakz))
		{
			rbwrc.vfneb(writer, (kxakz)value);
		}
		else if (value.GetType() == typeof(aoeyr))
		{
			yljde.lgemp(writer, (aoeyr)value);
		}
		else if (value.GetType() == typeof(nnmsj))
		{
			zmsad.snsqb(writer, (nnmsj)value);
		}
		else if (value.GetType() == typeof(rplyw))
		{
			fcckc.tuhyn(writer, (rplyw)value);
		}
		else if (value.GetType() == typeof(ajvmo))
		{
			maggv.akskj(writer, (ajvmo)value);
		}
		else if (value.GetType() == typeof(zjzut))
		{
			glwzg.ujtom(writer, (zjzut)value);
		}
		else if (value.GetType() == typeof(gbvdu))
		{
			qxice.cxlls(writer, (gbvdu)value);
		}
		else if (value.GetType() == typeof(lmppe))
		{
			aomvf.hewil(writer, (lmppe)value);
		}
		else if (value.GetType() == typeof(akqrl))
		{
			wgecg.lxmpy(writer, (akqrl)value);
		}
		else if (value.GetType() == typeof(jehbg))
		{
			lxqkk.pktnz(writer, (jehbg)value);
		}
		else if (value.GetType() == typeof(ujaac))
		{
			hvvwl.loigs(writer, (ujaac)value);
		}
		else if (value.GetType() == typeof(zdozl))
		{
			lhtjm.amgij(writer, (zdozl)value);
		}
		else if (value.GetType() == typeof(aiiln))
		{
			skggc.wyzjg(writer, (aiiln)value);
		}
		else if (value.GetType() == typeof(syivc))
		{
			amtqh.hbtjt(writer, (syivc)value);
		}
		else if (value.GetType() == typeof(rmfgm))
		{
			cnael.wakwz(writer, (rmfgm)value);
		}
		else if (value.GetType() == typeof(spqmm))
		{
			wlxiy.ycdii(writer, (spqmm)value);
		}
		else if (value.GetType() == typeof(dzjnn))
		{
			tmxee.bioli(writer, (dzjnn)value);
		}
		else if (value.GetType() == typeof(perbh))
		{
			// Each test calls GetType again, so the number of comparisons grows with a type's
			// position in the chain. For example, a perbh value is checked against every type
			// listed above it before it reaches niygg.skkwt. The output is the same wherever a
			// type sits.
			niygg.skkwt(writer, (perbh)value);
		}
		else if (value.GetType() == typeof(bkmtl))
		{
			myanb.psnia(writer, (bkmtl)value);
		}
		else if (value.GetType() == typeof(ftxto))
		{
			nandz.xzrti(writer, (ftxto)value);
		}
		else if (value.GetType() == typeof(vmusj))
		{
			gdznf.jknfk(writer, (vmusj)value);
		}
		else if (value.GetType() == typeof(qfqve))
		{
			hyciq.swoxt(writer, (qfqve)value);
		}
		else if (value.GetType() == typeof(nahij))
		{
			qpyvn.vmwyu(writer, (nahij)value);
		}
		else if (value.GetType() == typeof(maeze))
		{
			jxebm.aynst(writer, (maeze)value);
		}
		else if (value.GetType() == typeof(hxveu))
		{
			vvpfv.lrqwd(writer, (hxveu)value);
		}
		else if (value.GetType() == typeof(scfid))
		{
			mfjuj.lboni(writer, (scfid)value);
		}
		else if (value.GetType() == typeof(iimvl))
		{
			hpmal.cgtan(writer, (iimvl)value);
		}
		else if (value.GetType() == typeof(qfuaz))
		{
			bpdwe.jcmce(writer, (qfuaz)value);
		}
		else if (value.GetType() == typeof(qfmxv))
		{
			momlx.njfxw(writer, (qfmxv)value);
		}
		else if (value.GetType() == typeof(zppgv))
		{
			uqxdn.jgcki(writer, (zppgv)value);
		}
		else if (value.GetType() == typeof(ksaoj))
		{
			wxyop.foxck(writer, (ksaoj)value);
		}
		else if (value.GetType() == typeof(jytmo))
		{
			sragr.yxtmp(writer, (jytmo)value);
		}
		else if (value.GetType() == typeof(rindo))
		{
			qbxxa.rudbg(writer, (rindo)value);
		}
		else if (value.GetType() == typeof(yvbkq))
		{
			ezngr.emotl(writer, (yvbkq)value);
		}
		else if (value.GetType() == typeof(znvxd))
		{
			ipcra.zugoy(writer, (znvxd)value);
		}
		else if (value.GetType() == typeof(dpqez))
		{
			qgkmy.dalro(writer, (dpqez)value);
		}
		else if (value.GetType() == typeof(xlfjr))
		{
			yccci.vtuid(writer, (xlfjr)value);
		}
		else if (value.GetType() == typeof(frgtm))
		{
			iyagu.mpegf(writer, (frgtm)value);
		}
		else if (value.GetType() == typeof(rtipv))
		{
			xisgf.hhcae(writer, (rtipv)value);
		}
		else if (value.GetType() == typeof(ntgus))
		{
			rojfu.tiijm(writer, (ntgus)value);
		}
		else if (value.GetType() == typeof(xmzse))
		{
			ixqpf.grmmt(writer, (xmzse)value);
		}
		else if (value.GetType() == typeof(ohsvd))
		{
			cznrq.eghuc(writer, (ohsvd)value);
		}
		else if (value.GetType() == typeof(qzfku))
		{
			// A combined flags value keeps its enum type, so it takes the same branch as a single
			// flag, and the paired method receives the whole combined value.
			qoxrw.rgmps(writer, (qzfku)value);
		}
		else if (value.GetType() == typeof(isvmc))
		{
			imlcd.xcgvg(writer, (isvmc)value);
		}
		else if (value.GetType() == typeof(uvtcw))
		{
			tgncn.dprxv(writer, (uvtcw)value);
		}
		else if (value.GetType() == typeof(uwqwc))
		{
			tpben.uxmnf(writer, (uwqwc)value);
		}
		else if (value.GetType() == typeof(vcwqu))
		{
			jcopa.wyqno(writer, (vcwqu)value);
		}
		else if (value.GetType() == typeof(akjwc))
		{
			bkuue.zxsiu(writer, (akjwc)value);
		}
		else if (value.GetType() == typeof(xnwhv))
		{
			faoti.npdud(writer, (xnwhv)value);
		}
		else if (value.GetType() == typeof(ryclt))
		{
			swuku.gbmxk(writer, (ryclt)value);
		}
		else if (value.GetType() == typeof(gbfzw))
		{
			nrlvu.gacev(writer, (gbfzw)value);
		}
		else if (value.GetType() == typeof(qvekz))
		{
			jrulo.zlvil(writer, (qvekz)value);
		}
		else if (value.GetType() == typeof(hdfzl))
		{
			rcfti.monem(writer, (hdfzl)value);
		}
		else if (value.GetType() == typeof(crfhs))
		{
			mkzxo.zfoee(writer, (crfhs)value);
		}
		else if (value.GetType() == typeof(rbnyt))
		{
			azmuv.zuhrs(writer, (rbnyt)value);
		}
		else if (value.GetType() == typeof(ghtvu))
		{
			igrqc.qnqgo(writer, (ghtvu)value);
		}
		else if (value.GetType() == typeof(pfycj))
		{
			napbj.xhmbj(writer, (pfycj)value);
		}
		else if (value.GetType() == typeof(wbtxp))
		{
			qqmhk.cfkbp(writer, (wbtxp)value);
		}
		else if (value.GetType() == typeof(uecsi))
		{
			lwlao.njirh(writer, (uecsi)value);
		}
		else if (value.GetType() == typeof(rxpgp))
		{
			pujmj.gzixe(writer, (rxpgp)value);
		}
		else if (value.GetType() == typeof(wuobo))
		{
			ukpvx.mxqbu(writer, (wuobo)value);
		}
		else if (value.GetType() == typeof(yieje))
		{
			wpkzl.rfxmc(writer, (yieje)value);
		}
		else if (value.GetType() == typeof(dayqw))
		{
			drala.nizzc(writer, (dayqw)value);
		}
		else if (value.GetType() == typeof(kmzbg))
		{
			rybcv.ipnyl(writer, (kmzbg)value);
		}
		else if (value.GetType() == typeof(kfgrn))
		{
			yajfr.fnbbf(writer, (kfgrn)value);
		}
		else if (value.GetType() == typeof(knmdn))
		{
			mrzae.csfch(writer, (knmdn)value);
		}
		else if (value.GetType() == typeof(otnls))
		{
			qhldi.qlwyj(writer, (otnls)value);
		}
		else if (value.GetType() == typeof(qdyrc))
		{
			// The writer passes through unchanged, so element or attribute context opened by the
			// caller is still open when dvpbs.wqgzq writes. The caller also owns closing that
			// context afterwards.
			dvpbs.wqgzq(writer, (qdyrc)value);
		}
		else if (value.GetType() == typeof(yoybl))
		{
			dhlhg.nlnec(writer, (yoybl)value);
		}
		else if (value.GetType() == typeof(tvkdc))
		{
			xtkso.bstpz(writer, (tvkdc)value);
		}
		else if (value.GetType() == typeof(wcyio))
		{
			hlhdb.rrqrb(writer, (wcyio)value);
		}
		else if (value.GetType() == typeof(fopzg))
		{
			pmzxx.ujnhn(writer, (fopzg)value);
		}
		else if (value.GetType() == typeof(unlyg))
		{
			levjc.xjbfx(writer, (unlyg)value);
		}
		else if (value.GetType() == typeof(mjgmx))
		{
			yymjz.dceec(writer, (mjgmx)value);
		}
		else if (value.GetType() == typeof(amzpx))
		{
			clhpm.tiwwk(writer, (amzpx)value);
		}
		else if (value.GetType() == typeof(ionep))
		{
			qnmwr.yzvie(writer, (ionep)value);
		}
		else if (value.GetType() == typeof(rpdop))
		{
			jwraf.pqbkc(writer, (rpdop)value);
		}
		else if (value.GetType() == typeof(qarxo))
		{
			zulvx.ysklx(writer, (qarxo)value);
		}
		else if (value.GetType() == typeof(nhjsb))
		{
			vccqd.aokvw(writer, (nhjsb)value);
		}
		else if (value.GetType() == typeof(nixog))
		{
			hucfd.zdpxq(writer, (nixog)value);
		}
		else if (value.GetType() == typeof(hzcrn))
		{
			bwmom.dbrkf(writer, (hzcrn)value);
		}
		else if (value.GetType() == typeof(nxthe))
		{
			xebdc.hzlbl(writer, (nxthe)value);
		}
		else if (value.GetType() == typeof(rcrih))
		{
			mnuyh.lpajc(writer, (rcrih)value);
		}
		else if (value.GetType() == typeof(xhzxf))
		{
			ikewe.xzbyy(writer, (xhzxf)value);
		}
		else if (value.GetType() == typeof(ibfye))
		{
			iueoo.mfrvy(writer, (ibfye)value);
		}
		else if (value.GetType() == typeof(nbsxp))
		{
			ynqvj.zrdeu(writer, (nbsxp)value);
		}
		else if (value.GetType() == typeof(cubmc))
		{
			kivmx.blize(writer, (cubmc)value);
		}
		else if (value.GetType() == typeof(qxyei))
		{
			cxalc.omrgo(writer, (qxyei)value);
		}
		else if (value.GetType() == typeof(uuqjz))
		{
			jkbbm.zwcsq(writer, (uuqjz)value);
		}
		else if (value.GetType() == typeof(lwuhx))
		{
			jpijm.wxuar(writer, (lwuhx)value);
		}
		else if (value.GetType() == typeof(fgncb))
		{
			qnkss.aynsq(writer, (fgncb)value);
		}
		else if (value.GetType() == typeof(jandr))
		{
			vialr.horpb(writer, (jandr)value);
		}
		else if (value.GetType() == typeof(rjwuo))
		{
			qbtoz.sakbf(writer, (rjwuo)value);
		}
		else if (value.GetType() == typeof(tarwk))
		{
			aodup.zcfkm(writer, (tarwk)value);
		}
		else if (value.GetType() == typeof(ykasg))
		{
			kroce.stoda(writer, (ykasg)value);
		}
		else if (value.GetType() == typeof(lytrx))
		{
			whwwp.gonov(writer, (lytrx)value);
		}
		else if (value.GetType() == typeof(tmzcc))
		{
			zzkwu.hrsjp(writer, (tmzcc)value);
		}
		else if (value.GetType() == typeof(yapbc))
		{
			cctke.cdcph(writer, (yapbc)value);
		}
		else if (value.GetType() == typeof(dugvg))
		{
			// Last branch. When no test matches, the method returns without writing or throwing,
			// so the caller cannot tell from the writer whether anything was emitted. A newly
			// added enum type gets no output until a branch pairing it with a writer method is
			// added to this chain.
			fkwwe.kzsbg(writer, (dugvg)value);
		}
	}
}
