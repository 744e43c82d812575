/*
 * Writes an enum value to an XmlWriter by finding the value's concrete enum type and passing the
 * writer and the unboxed value to the static helper paired with that type. The single method runs
 * an else-if chain of 128 exact type tests. The first test that matches makes the only call, and
 * every later test is skipped. No state is kept between calls, and the writer is handed straight
 * through, so whatever the helper writes goes wherever the caller's writer currently stands. A
 * value whose type is not listed produces no output and no exception.
 */
using System;
using System.Xml;
using Rebex.Exchange;

namespace ioqcn;

/// <summary>
/// Has no fields and only a static method, so it is used without an instance and carries nothing
/// from one call to the next.
/// </summary>
internal class EnumXmlSerializer
{
	/// <summary>
	/// The value arrives boxed as System.Enum, so GetType returns its concrete enum type rather
	/// than Enum itself, and the chain compares only that type, never the underlying number. A null
	/// value makes the first GetType call throw NullReferenceException before anything is written.
	/// The writer is not checked here; it is passed unchanged to the matching helper.
	/// </summary>
	public static void WriteEnum(XmlWriter writer, Enum value)
	{
		// Each test uses exact Type equality, so it matches one enum type only. Enum types cannot
		// be derived from, so at most one branch can succeed. The order therefore decides only how
		// many comparisons run first, not which helper is called. GetType is evaluated again in
		// each test rather than stored once.
		if (value.GetType() == typeof(rjeaw))
		{
			// The cast unboxes to the type that was just confirmed, so it cannot fail here, and
			// the helper receives the typed value instead of the Enum reference.
			uapcw.ztruo(writer, (rjeaw)value);
		}
		else if (value.GetType() == typeof(fpmtn))
		{
			uzala.nggwb(writer, (fpmtn)value);
		}
		else if (value.GetType() == typeof(wbchp))
		{
			// Example: for a value of type wbchp, the tests for rjeaw and fpmtn fail and the third
			// succeeds. The writer and the value go to bwkaw.juqeq, and none of the remaining
			// tests is evaluated.
			bwkaw.juqeq(writer, (wbchp)value);
		}
		else if (value.GetType() == typeof(rdjjv))
		{
			zydao.wslfr(writer, (rdjjv)value);
		}
		else if (value.GetType() == typeof(cjghz))
		{
			gadfk.gqlhf(writer, (cjghz)value);
		}
		else if (value.GetType() == typeof(ttktu))
		{
			nsztj.bawdn(writer, (ttktu)value);
		}
		else if (value.GetType() == typeof(nmyfk))
		{
			dewga.krgvx(writer, (nmyfk)value);
		}
		else if (value.GetType() == typeof(wamjs))
		{
			// This method writes nothing itself: it opens no element and closes none. Whatever
			// appears in the output comes from the helper that is called, written through the same
			// writer instance the caller supplied.
			jydsr.vdatk(writer, (wamjs)value);
		}
		else if (value.GetType() == typeof(fflnc))
		{
			wyoba.rayrj(writer, (fflnc)value);
		}
		else if (value.GetType() == typeof(lxsjp))
		{
			vqxuc.mifyk(writer, (lxsjp)value);
		}
		else if (value.GetType() == typeof(udkaf))
		{
			uopet.usoev(writer, (udkaf)value);
		}
		else if (value.GetType() == typeof(mxsmk))
		{
			alioi.qieoe(writer, (mxsmk)value);
		}
		else if (value.GetType() == typeof(ncqui))
		{
			pduvs.jztic(writer, (ncqui)value);
		}
		else if (value.GetType() == typeof(lkaod))
		{
			thuqg.tuofg(writer, (lkaod)value);
		}
		else if (value.GetType() == typeof(vvhmk))
		{
			ldbqn.wpvqx(writer, (vvhmk)value);
		}
		else if (value.GetType() == typeof(bmxjc))
		{
			nwges.pxoid(writer, (bmxjc)value);
		}
		else if (value.GetType() == typeof(ncejy))
		{
			wbrat.bffox(writer, (ncejy)value);
		}
		else if (value.GetType() == typeof(pokau))
		{
			kmsor.cidag(writer, (pokau)value);
		}
		else if (value.GetType() == typeof(kcqaa))
		{
			miywr.tckff(writer, (kcqaa)value);
		}
		else if (value.GetType() == typeof(SensitivityChoicesType))
		{
			yuxvj.yowsm(writer, (SensitivityChoicesType)value);
		}
		else if (value.GetType() == typeof(ebtjk))
		{
			lzmrl.wddlz(writer, (ebtjk)value);
		}
		else if (value.GetType() == typeof(ovfwr))
		{
			ajucg.jnyqq(writer, (ovfwr)value);
		}
		else if (value.GetType() == typeof(owmvt))
		{
			exqdm.popuc(writer, (owmvt)value);
		}
		else if (value.GetType() == typeof(hgotn))
		{
			kilti.wvxhk(writer, (hgotn)value);
		}
		else if (value.GetType() == typeof(fmyzn))
		{
			ouubn.mtfrs(writer, (fmyzn)value);
		}
		else if (value.GetType() == typeof(vvesx))
		{
			tsaos.xuudv(writer, (vvesx)value);
		}
		else if (value.GetType() == typeof(fmdkm))
		{
			oscwh.mffau(writer, (fmdkm)value);
		}
		else if (value.GetType() == typeof(yiiwa))
		{
			dblre.ftpwh(writer, (yiiwa)value);
		}
		else if (value.GetType() == typeof(adxks))
		{
			qfhwh.icbhj(writer, (adxks)value);
		}
		else if (value.GetType() == typeof(zeoxs))
		{
			umgda.xasjp(writer, (zeoxs)value);
		}
		else if (value.GetType() == typeof(xckhu))
		{
			wtben.weqnv(writer, (xckhu)value);
		}
		else if (value.GetType() == typeof(jmhbl))
		{
			prwmt.kotqn(writer, (jmhbl)value);
		}
		else if (value.GetType() == typeof(gvubi))
		{
			cqutt.nxdis(writer, (gvubi)value);
		}
		else if (value.GetType() == typeof(ocqed))
		{
			xgdxq.iuovl(writer, (ocqed)value);
		}
		else if (value.GetType() == typeof(ufdgx))
		{
			fevna.icdov(writer, (ufdgx)value);
		}
		else if (value.GetType() == typeof(ucnzr))
		{
			sbbis.cuxpt(writer, (ucnzr)value);
		}
		else if (value.GetType() == typeof(nktiz))
		{
			liwgg.vtena(writer, (nktiz)value);
		}
		else if (value.GetType() == typeof(drxsg))
		{
			fsizt.hqqyg(writer, (drxsg)value);
		}
		else if (value.GetType() == typeof(rjuit))
		{
			zpjkm.ntwqr(writer, (rjuit)value);
		}
		else if (value.GetType() == typeof(zlsdi))
		{
			hebzy.ovywh(writer, (zlsdi)value);
		}
		else if (value.GetType() == typeof(fiheg))
		{
			eowtn.vbysd(writer, (fiheg)value);
		}
		else if (value.GetType() == typeof(ulhmn))
		{
			wfscr.zupbz(writer, (ulhmn)value);
		}
		else if (value.GetType() == typeof(bnjem))
		{
			ekolb.vxryq(writer, (bnjem)value);
		}
		else if (value.GetType() == typeof(azjvk))
		{
			khmck.vrmtw(writer, (azjvk)value);
		}
		else if (value.GetType() == typeof(alzyf))
		{
			aivoj.zujxr(writer, (alzyf)value);
		}
		else if (value.GetType() == typeof(qrmvg))
		{
			gowtk.twekz(writer, (qrmvg)value);
		}
		else if (value.GetType() == typeof(rirpg))
		{
			gvqfu.gieag(writer, (rirpg)value);
		}
		else if (value.GetType() == typeof(gijvq))
		{
			jpusp.duygw(writer, (gijvq)value);
		}
		else if (value.GetType() == typeof(dzlin))
		{
			ocviw.gzzph(writer, (dzlin)value);
		}
		else if (value.GetType() == typeof(topxz))
		{
			mvrvu.lyjiy(writer, (topxz)value);
		}
		else if (value.GetType() == typeof(klmck))
		{
			vgafv.okqjy(writer, (klmck)value);
		}
		else if (value.GetType() == typeof(voqqa))
		{
			mnmla.ffjli(writer, (voqqa)value);
		}
		else if (value.GetType() == typeof(cdurl))
		{
			kyeey.ljzob(writer, (cdurl)value);
		}
		else if (value.GetType() == typeof(ybxlz))
		{
			hradf.bvwda(writer, (ybxlz)value);
		}
		else if (value.GetType() == typeof(qumpx))
		{
			gdhht.dqznd(writer, (qumpx)value);
		}
		else if (value.GetType() == typeof(pvtnc))
		{
			phpwb.dmdiy(writer, (pvtnc)value);
		}
		else if (value.GetType() == typeof(zzucz))
		{
			uscce.nhidy(writer, (zzucz)value);
		}
		else if (value.GetType() == typeof(kxkbg))
		{
			kbwlo.stbsn(writer, (kxkbg)value);
		}
		else if (value.GetType() == typeof(lghnh))
		{
			pjoxo.vvtan(writer, (lghnh)value);
		}
		else if (value.GetType() == typeof(hhfxm))
		{
			tdlen.yoeom(writer, (hhfxm)value);
		}
		else if (value.GetType() == typeof(hheor))
		{
			wxejz.wyyyj(writer, (hheor)value);
		}
		else if (value.GetType() == typeof(ajpsz))
		{
			ygplu.vqybj(writer, (ajpsz)value);
		}
		else if (value.GetType() == typeof(ipala))
		{
			bmrlq.tkvdg(writer, (ipala)value);
		}
		else if (value.GetType() == typeof(ztwce))
		{
			lowih.olcct(writer, (ztwce)value);
		}
		else if (value.GetType() == typeof(ddfwp))
		{
			// Entries follow no sorted order, so you must search the whole chain to tell whether a
			// type is handled. If a type were listed twice, its second branch could never run,
			// because the first match ends the chain.
			suwkt.grrsw(writer, (ddfwp)value);
		}
		else if (value.GetType() == typeof(pbwyb))
		{
			itwbv.psleg(writer, (pbwyb)value);
		}
		else if (value.GetType() == typeof(uyicp))
		{
			zfxax.etbgb(writer, (uyicp)value);
		}
		else if (value.GetType() == typeof(nteiq))
		{
			owdjw.zopcf(writer, (nteiq)value);
		}
		else if (value.GetType() == typeof(akhwr))
		{
			zsrmm.ybsyj(writer, (akhwr)value);
		}
		else if (value.GetType() == typeof(qkngh))
		{
			twvst.yrccs(writer, (qkngh)value);
		}
		else if (value.GetType() == typeof(ourkr))
		{
			skoap.zraia(writer, (ourkr)value);
		}
		else if (value.GetType() == typeof(nyeag))
		{
			zowua.lrbjm(writer, (nyeag)value);
		}
		else if (value.GetType() == typeof(dsdds))
		{
			xupkm.kpozt(writer, (dsdds)value);
		}
		else if (value.GetType() == typeof(bnkkg))
		{
			ktfzd.kwutp(writer, (bnkkg)value);
		}
		else if (value.GetType() == typeof(ehpuc))
		{
			ocjwp.snemv(writer, (ehpuc)value);
		}
		else if (value.GetType() == typeof(dvsqc))
		{
			avrbw.xxmth(writer, (dvsqc)value);
		}
		else if (value.GetType() == typeof(wqdrp))
		{
			hmoef.uluig(writer, (wqdrp)value);
		}
		else if (value.GetType() == typeof(yaltk))
		{
			ydrnk.qnnqp(writer, (yaltk)value);
		}
		else if (value.GetType() == typeof(mfgpv))
		{
			kzvhz.bynep(writer, (mfgpv)value);
		}
		else if (value.GetType() == typeof(qnxez))
		{
			hpwen.tiokg(writer, (qnxez)value);
		}
		else if (value.GetType() == typeof(bgxlw))
		{
			vhjgv.ptxdn(writer, (bgxlw)value);
		}
		else if (value.GetType() == typeof(khajp))
		{
			uvrjd.zvhcn(writer, (khajp)value);
		}
		else if (value.GetType() == typeof(ggyew))
		{
			djcul.wbvos(writer, (ggyew)value);
		}
		else if (value.GetType() == typeof(scyip))
		{
			rpdeb.qbpdl(writer, (scyip)value);
		}
		else if (value.GetType() == typeof(rxwah))
		{
			zcttx.fsxjl(writer, (rxwah)value);
		}
		else if (value.GetType() == typeof(nwooz))
		{
			wzqts.firve(writer, (nwooz)value);
		}
		else if (value.GetType() == typeof(ppuay))
		{
			ekizl.pbmib(writer, (ppuay)value);
		}
		else if (value.GetType() == typeof(doyun))
		{
			rrdnl.eqcin(writer, (doyun)value);
		}
		else if (value.GetType() == typeof(yiexi))
		{
			oybas.lasuv(writer, (yiexi)value);
		}
		else if (value.GetType() == typeof(odaxq))
		{
			hacrs.moabr(writer, (odaxq)value);
		}
		else if (value.GetType() == typeof(ctzdu))
		{
			pfdvs.vrwqp(writer, (ctzdu)value);
		}
		else if (value.GetType() == typeof(nobot))
		{
			poehm.vsvja(writer, (nobot)value);
		}
		else if (value.GetType() == typeof(ubuub))
		{
			pvykq.woior(writer, (ubuub)value);
		}
		else if (value.GetType() == typeof(iljqf))
		{
			anrvk.babxm(writer, (iljqf)value);
		}
		else if (value.GetType() == typeof(hsvwv))
		{
			jtuvm.fvzgp(writer, (hsvwv)value);
		}
		else if (value.GetType() == typeof(xqcyd))
		{
			vqday.zpbvz(writer, (xqcyd)value);
		}
		else if (value.GetType() == typeof(trimg))
		{
			shzwm.pucmy(writer, (trimg)value);
		}
		else if (value.GetType() == typeof(exwps))
		{
			blyzf.eczpl(writer, (exwps)value);
		}
		else if (value.GetType() == typeof(vajfi))
		{
			jpuni.gpkpu(writer, (vajfi)value);
		}
		else if (value.GetType() == typeof(npgtr))
		{
			vjgqt.ejypd(writer, (npgtr)value);
		}
		else if (value.GetType() == typeof(ooxex))
		{
			alvns.kmqoi(writer, (ooxex)value);
		}
		else if (value.GetType() == typeof(denud))
		{
			msxcl.edabg(writer, (denud)value);
		}
		else if (value.GetType() == typeof(pnqwa))
		{
			ukhuw.byysv(writer, (pnqwa)value);
		}
		else if (value.GetType() == typeof(zmomk))
		{
			fvnka.cgbbx(writer, (zmomk)value);
		}
		else if (value.GetType() == typeof(tnaeg))
		{
			hqizs.uswxb(writer, (tnaeg)value);
		}
		else if (value.GetType() == typeof(clqpo))
		{
			rjzsd.laubz(writer, (clqpo)value);
		}
		else if (value.GetType() == typeof(icoet))
		{
			vjkdb.wanmt(writer, (icoet)value);
		}
		else if (value.GetType() == typeof(pevds))
		{
			qdepf.dxjin(writer, (pevds)value);
		}
		else if (value.GetType() == typeof(yixim))
		{
			nfpxy.rvroa(writer, (yixim)value);
		}
		else if (value.GetType() == typeof(txswj))
		{
			mspcm.uafeo(writer, (txswj)value);
		}
		else if (value.GetType() == typeof(pxhsu))
		{
			zyjim.ncrns(writer, (pxhsu)value);
		}
		else if (value.GetType() == typeof(bznjn))
		{
			vixcx.xusvb(writer, (bznjn)value);
		}
		else if (value.GetType() == typeof(hefdj))
		{
			tvabc.hyini(writer, (hefdj)value);
		}
		else if (value.GetType() == typeof(zjfni))
		{
			qqygk.yqgpf(writer, (zjfni)value);
		}
		else if (value.GetType() == typeof(xmyqn))
		{
			fjlyo.jfncu(writer, (xmyqn)value);
		}
		else if (value.GetType() == typeof(mbdca))
		{
			sdxgu.iytxm(writer, (mbdca)value);
		}
		else if (value.GetType() == typeof(rrext))
		{
			vhjat.ulqbw(writer, (rrext)value);
		}
		else if (value.GetType() == typeof(jqnww))
		{
			arvnr.frdmw(writer, (jqnww)value);
		}
		else if (value.GetType() == typeof(zbuje))
		{
			fkrer.jvsvl(writer, (zbuje)value);
		}
		else if (value.GetType() == typeof(tktvw))
		{
			aaifv.wyguo(writer, (tktvw)value);
		}
		else if (value.GetType() == typeof(qziqt))
		{
			vbkot.vvhoo(writer, (qziqt)value);
		}
		else if (value.GetType() == typeof(djauz))
		{
			nnslf.zsoyv(writer, (djauz)value);
		}
		else if (value.GetType() == typeof(noavc))
		{
			otxxp.bzply(writer, (noavc)value);
		}
		else if (value.GetType() == typeof(dzriz))
		{
			xipie.ddkqp(writer, (dzriz)value);
		}
		else if (value.GetType() == typeof(gcbvg))
		{
			mzjxd.itzxh(writer, (gcbvg)value);
		}
		else if (value.GetType() == typeof(dbmrf))
		{
			mzmos.nsihq(writer, (dbmrf)value);
		}
		else if (value.GetType() == typeof(fvrxd))
		{
			iitcn.fntnc(writer, (fvrxd)value);
		}
		else if (value.GetType() == typeof(vvoag))
		{
			// A vvoag value passes through all 128 comparisons before its helper runs, which is
			// the longest path. Any enum type not listed falls out of the chain, and the method
			// returns without writing anything, so the caller gets no signal that the value was
			// skipped.
			tufga.dsett(writer, (vvoag)value);
		}
	}
}
