/*
 * Writes a boxed enum value to an XmlWriter by finding the per-type writer method that matches the
 * value's runtime enum type. The single static method compares the runtime type against a fixed
 * chain of enum types, one at a time and in order. On the first match it unboxes the value to that
 * type and hands both the writer and the typed value to the static method paired with that type.
 * The writer is passed through untouched, so whatever element or text state the caller has set up
 * is where the paired method's output lands. A value whose type appears nowhere in the chain falls
 * through every test, and nothing is written.
 */
using System;
using System.Xml;
using tomjb;

#pragma warning disable CS1591

namespace Rebex.Net.Ews
{
	/// <summary>
	/// Stateless holder for the enum dispatch. Callers only need a ready XmlWriter and a non-null
	/// enum value, and they never create an instance.
	/// </summary>
	internal class utilxml
	{
		// === ENUM ===

		public static void write_enum(XmlWriter writer, Enum value)
		{
			// Each test compares the value's exact runtime type with `==` on Type objects. Because
			// enums cannot be subclassed, this picks out exactly one enum type, and the cast that
			// follows is a plain unbox that cannot fail. A null value throws at the first
			// GetType() call, before anything is written. Tests run top to bottom, so a type near
			// the end pays for every comparison above it. If a type were listed twice, only its
			// first branch would ever run. To support another enum, add a branch that pairs its
			// type with its writer method.
			if (value.GetType() == typeof(tluzs)) gghnx.pgjlk(writer, (tluzs)value);
			else if (value.GetType() == typeof(ipcvu)) kpyrj.rnsbq(writer, (ipcvu)value);
			else if (value.GetType() == typeof(kclkv)) tvgdu.ksvxm(writer, (kclkv)value);
			else if (value.GetType() == typeof(gwrht)) zlwnc.hpnks(writer, (gwrht)value);
			else if (value.GetType() == typeof(febuj)) ixsrr.begvf(writer, (febuj)value);
			else if (value.GetType() == typeof(ldjey)) bzetc.dztcy(writer, (ldjey)value);
			else if (value.GetType() == typeof(ootjb)) helws.pdedi(writer, (ootjb)value);
			else if (value.GetType() == typeof(gmygz)) gsjbm.oqkds(writer, (gmygz)value);
			else if (value.GetType() == typeof(cadnu)) veaxp.vrxbp(writer, (cadnu)value);
			else if (value.GetType() == typeof(wmyoa)) uglny.vzdqa(writer, (wmyoa)value);
			else if (value.GetType() == typeof(wcfuf)) epygv.yhdbp(writer, (wcfuf)value);
			else if (value.GetType() == typeof(wmkuu)) hzxxr.gtfwb(writer, (wmkuu)value);
			else if (value.GetType() == typeof(nquop)) qveux.hpvjd(writer, (nquop)value);
			else if (value.GetType() == typeof(djcmq)) ajdtc.tyqyd(writer, (djcmq)value);
			else if (value.GetType() == typeof(fwlha)) dhfcj.pqqmv(writer, (fwlha)value);
			else if (value.GetType() == typeof(rshvh)) qbwtt.pcjax(writer, (rshvh)value);
			else if (value.GetType() == typeof(baadh)) jsbjs.ytwhe(writer, (baadh)value);
			else if (value.GetType() == typeof(oxnob)) qzpel.pfbmy(writer, (oxnob)value);
			else if (value.GetType() == typeof(xatee)) bzpud.lvbla(writer, (xatee)value);
			else if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType)) guoiq.swhzw(writer, (Rebex.Exchange.SensitivityChoicesType)value);
			else if (value.GetType() == typeof(awuzh)) sshcn.dooax(writer, (awuzh)value);
			else if (value.GetType() == typeof(ymrnp)) dapey.elngk(writer, (ymrnp)value);
			else if (value.GetType() == typeof(zhvxi)) jytfr.rbfbq(writer, (zhvxi)value);
			else if (value.GetType() == typeof(wixas)) tfifu.bkpjb(writer, (wixas)value);
			else if (value.GetType() == typeof(vrngk)) ilkpa.fvbzm(writer, (vrngk)value);
			else if (value.GetType() == typeof(laccd)) qomki.ijitj(writer, (laccd)value);
			else if (value.GetType() == typeof(kzyvn)) pqsqt.xayvj(writer, (kzyvn)value);
			else if (value.GetType() == typeof(pqonk)) iquqo.bqlvq(writer, (pqonk)value);
			else if (value.GetType() == typeof(kfeew)) fnzqf.tothn(writer, (kfeew)value);
			else if (value.GetType() == typeof(xbqmu)) kaxsm.hxdhl(writer, (xbqmu)value);
			else if (value.GetType() == typeof(ugtah)) hskce.pzcaj(writer, (ugtah)value);
			else if (value.GetType() == typeof(dlrtf)) ebxnu.itovj(writer, (dlrtf)value);
			else if (value.GetType() == typeof(wqzjq)) cviio.yzmhi(writer, (wqzjq)value);
			else if (value.GetType() == typeof(vleof)) jdtdd.pcoum(writer, (vleof)value);
			else if (value.GetType() == typeof(sqvml)) rzslk.bfbex(writer, (sqvml)value);
			else if (value.GetType() == typeof(xxhmi)) srtma.firkv(writer, (xxhmi)value);
			else if (value.GetType() == typeof(runax)) aukou.ibcwz(writer, (runax)value);
			else if (value.GetType() == typeof(vxesv)) njkie.jvzqw(writer, (vxesv)value);
			else if (value.GetType() == typeof(ivkkl)) ctyip.hzruv(writer, (ivkkl)value);
			else if (value.GetType() == typeof(yecmv)) kikom.amldy(writer, (yecmv)value);
			else if (value.GetType() == typeof(nchze)) yfjnm.jqmfd(writer, (nchze)value);
			else if (value.GetType() == typeof(dufaa)) bwvjj.cibnu(writer, (dufaa)value);
			else if (value.GetType() == typeof(hptej)) xfzce.gmczl(writer, (hptej)value);
			else if (value.GetType() == typeof(upstz)) zchmz.lmwza(writer, (upstz)value);
			else if (value.GetType() == typeof(ubigm)) wqzqc.nobef(writer, (ubigm)value);
			else if (value.GetType() == typeof(tvkky)) vgair.niyli(writer, (tvkky)value);
			else if (value.GetType() == typeof(foveh)) nfqbf.mxtnp(writer, (foveh)value);
			else if (value.GetType() == typeof(npdkv)) kddhx.ylvuz(writer, (npdkv)value);
			else if (value.GetType() == typeof(wsgwp)) utiky.npttq(writer, (wsgwp)value);
			else if (value.GetType() == typeof(ptcww)) wdlwr.guwsu(writer, (ptcww)value);
			else if (value.GetType() == typeof(gkndf)) bxqqn.mtwkp(writer, (gkndf)value);
			else if (value.GetType() == typeof(jlaas)) jbgca.btnsf(writer, (jlaas)value);
			else if (value.GetType() == typeof(nukcu)) doexc.ukdxz(writer, (nukcu)value);
			else if (value.GetType() == typeof(rpwzd)) bhkwu.emvik(writer, (rpwzd)value);
			else if (value.GetType() == typeof(mxigx)) bdsjl.uegbs(writer, (mxigx)value);
			else if (value.GetType() == typeof(otsdu)) seszm.hkpkr(writer, (otsdu)value);
			else if (value.GetType() == typeof(jefhe)) yesnn.uelmf(writer, (jefhe)value);
			else if (value.GetType() == typeof(sehll)) oxjjg.hlkja(writer, (sehll)value);
			else if (value.GetType() == typeof(yknvy)) qubup.jliie(writer, (yknvy)value);
			else if (value.GetType() == typeof(jitit)) ojhsy.bxrsz(writer, (jitit)value);
			else if (value.GetType() == typeof(mzufu)) iyypz.pwafs(writer, (mzufu)value);
			else if (value.GetType() == typeof(xqirc)) rtgrc.chjmd(writer, (xqirc)value);
			else if (value.GetType() == typeof(eepsw)) xliyt.jngmh(writer, (eepsw)value);
			else if (value.GetType() == typeof(skxmu)) mztom.twsci(writer, (skxmu)value);
			else if (value.GetType() == typeof(erfpo)) zgrnf.yfrek(writer, (erfpo)value);
			else if (value.GetType() == typeof(tybsb)) kzwej.qymzi(writer, (tybsb)value);
			else if (value.GetType() == typeof(wptqp)) gigtn.djbxj(writer, (wptqp)value);
			else if (value.GetType() == typeof(tqgoq)) gfmgl.etgjl(writer, (tqgoq)value);
			else if (value.GetType() == typeof(uggza)) yaxqq.xxuen(writer, (uggza)value);
			else if (value.GetType() == typeof(mvfqi)) ocvkh.wonko(writer, (mvfqi)value);
			else if (value.GetType() == typeof(qhppx)) zftlf.ggixn(writer, (qhppx)value);
			else if (value.GetType() == typeof(uxgqn)) xzkvf.udswl(writer, (uxgqn)value);
			else if (value.GetType() == typeof(uzmvi)) atiqi.wmjol(writer, (uzmvi)value);
			else if (value.GetType() == typeof(cpmwp)) lgvaj.bwafm(writer, (cpmwp)value);
			else if (value.GetType() == typeof(hmjcs)) trysu.hzaqw(writer, (hmjcs)value);
			else if (value.GetType() == typeof(ynzsf)) yyyrs.csyax(writer, (ynzsf)value);
			else if (value.GetType() == typeof(ktnms)) dsarh.wgnwd(writer, (ktnms)value);
			else if (value.GetType() == typeof(worzh)) fowpu.zfknc(writer, (worzh)value);
			else if (value.GetType() == typeof(uafaz)) cbjfb.ssrfv(writer, (uafaz)value);
			else if (value.GetType() == typeof(kontb)) vxsrr.irhao(writer, (kontb)value);
			else if (value.GetType() == typeof(npgdl)) emqml.eimiq(writer, (npgdl)value);
			else if (value.GetType() == typeof(wvwhf)) vahhk.gllnk(writer, (wvwhf)value);
			else if (value.GetType() == typeof(rocxx)) laghw.naevz(writer, (rocxx)value);
			else if (value.GetType() == typeof(plcgm)) jfqvo.mnxys(writer, (plcgm)value);
			else if (value.GetType() == typeof(zczxn)) dydkl.rrezo(writer, (zczxn)value);
			else if (value.GetType() == typeof(ybyun)) atpex.noznb(writer, (ybyun)value);
			else if (value.GetType() == typeof(yyqnq)) pjzay.mwhoo(writer, (yyqnq)value);
			else if (value.GetType() == typeof(etiag)) qqahs.huxoo(writer, (etiag)value);
			else if (value.GetType() == typeof(rsjjy)) ektit.xydqs(writer, (rsjjy)value);
			else if (value.GetType() == typeof(lrinx)) nhmaz.hyaqf(writer, (lrinx)value);
			else if (value.GetType() == typeof(bdjgp)) kthho.qcsaw(writer, (bdjgp)value);
			else if (value.GetType() == typeof(znwtb)) pfska.dkoba(writer, (znwtb)value);
			else if (value.GetType() == typeof(wcnyv)) kdrng.gnuek(writer, (wcnyv)value);
			else if (value.GetType() == typeof(lothy)) ghljo.zouoe(writer, (lothy)value);
			else if (value.GetType() == typeof(ffucg)) iafhw.spcwx(writer, (ffucg)value);
			else if (value.GetType() == typeof(shzvl)) klliz.ydesi(writer, (shzvl)value);
			else if (value.GetType() == typeof(ishkm)) yggop.rrjog(writer, (ishkm)value);
			else if (value.GetType() == typeof(opnnu)) xwsej.pqque(writer, (opnnu)value);
			else if (value.GetType() == typeof(ssdet)) yrhdz.pyjkt(writer, (ssdet)value);
			else if (value.GetType() == typeof(yrigm)) hrvdq.czhcd(writer, (yrigm)value);
			else if (value.GetType() == typeof(xcusk)) blxje.njqcg(writer, (xcusk)value);
			else if (value.GetType() == typeof(svaqz)) nysrf.hkgrm(writer, (svaqz)value);
			else if (value.GetType() == typeof(mjjte)) kbors.wufrn(writer, (mjjte)value);
			else if (value.GetType() == typeof(zblbn)) ukdrd.givig(writer, (zblbn)value);
			else if (value.GetType() == typeof(fiopg)) xgwbi.auqfk(writer, (fiopg)value);
			else if (value.GetType() == typeof(gskul)) zkubj.ypclu(writer, (gskul)value);
			else if (value.GetType() == typeof(xfovr)) dnzoe.yugwt(writer, (xfovr)value);
			else if (value.GetType() == typeof(lqvgj)) zyhio.hxxaz(writer, (lqvgj)value);
			else if (value.GetType() == typeof(dxuqs)) rfvhd.cxriz(writer, (dxuqs)value);
			else if (value.GetType() == typeof(blaki)) jyjnr.lmrja(writer, (blaki)value);
			else if (value.GetType() == typeof(mttop)) jbbie.gshza(writer, (mttop)value);
			else if (value.GetType() == typeof(ltote)) pwalw.xnfle(writer, (ltote)value);
			else if (value.GetType() == typeof(tfspj)) njovy.bwigt(writer, (tfspj)value);
			else if (value.GetType() == typeof(tnzdx)) puxtu.tmpaz(writer, (tnzdx)value);
			else if (value.GetType() == typeof(dilds)) icdsi.khpzz(writer, (dilds)value);
			else if (value.GetType() == typeof(ppzsw)) rmmvt.qydoj(writer, (ppzsw)value);
			else if (value.GetType() == typeof(wcpeg)) wbqtd.rifsw(writer, (wcpeg)value);
			else if (value.GetType() == typeof(vrmlj)) ngezd.ujevy(writer, (vrmlj)value);
			else if (value.GetType() == typeof(migoc)) inkzm.ziqlh(writer, (migoc)value);
			else if (value.GetType() == typeof(upsvu)) sakhw.vgrnz(writer, (upsvu)value);
			else if (value.GetType() == typeof(urfdh)) iocmh.zffjf(writer, (urfdh)value);
			else if (value.GetType() == typeof(mgjgh)) qjals.gtqxt(writer, (mgjgh)value);
			else if (value.GetType() == typeof(woraq)) qavwi.tazii(writer, (woraq)value);
			else if (value.GetType() == typeof(mppkx)) lilau.lncnj(writer, (mppkx)value);
			else if (value.GetType() == typeof(jlalz)) lhfra.smpfj(writer, (jlalz)value);
			else if (value.GetType() == typeof(ssmap)) qipog.kseyf(writer, (ssmap)value);
			else if (value.GetType() == typeof(citya)) sachd.gapdv(writer, (citya)value);
			else if (value.GetType() == typeof(jjxdf)) gtmca.ndxfz(writer, (jjxdf)value);
		}
	}
}
