/*
 * Picks, for a boxed enum value, the static method that writes values of that exact enum type to
 * an XmlWriter. The one method tests the value's runtime type against a fixed list of enum types,
 * one after another. On the first match it unboxes the value to that type and passes it, with the
 * same writer, to a static method on a paired class that belongs to that enum type alone. The
 * class keeps no fields, so calls are independent and need no set-up or order. Choosing how to
 * render each enum is left entirely to those paired methods.
 */
using System;
using System.Xml;
using System.Xml.Schema;

namespace uwgxd {
	/// <summary>
	/// Has no fields and a single static method, so it never needs an instance. Being internal, it
	/// is reachable only from code in the same assembly.
	/// </summary>
	internal class EnumXmlWriter {

		/// <summary>
		/// The value arrives as System.Enum, which means it is boxed, and its runtime type decides
		/// the branch. A null instance throws NullReferenceException at the first GetType call,
		/// before anything is written. The writer is not checked here and is passed on unchanged,
		/// so what happens to a null writer depends on the chosen callee. A value whose enum type
		/// is not listed matches no branch: the method returns without writing anything and without
		/// an exception, so the caller cannot tell from here whether output was produced. The test
		/// looks only at the type, never the numeric value, so undefined or combined values still
		/// reach their type's writer.
		/// </summary>
		public static void WriteEnum(XmlWriter writer, Enum instance) {
			// Each test compares Type objects for exact equality. Enum types cannot be derived
			// from, so this gives the same result as an is-test. GetType is called again in every
			// branch, and the chain is searched in order, so an enum near the end pays for all the
			// comparisons before it. The double cast through object is an unboxing to the type
			// just checked, so it cannot throw InvalidCastException. To support a new enum, add a
			// branch with its writer. If a type appeared twice, only its first branch would ever
			// run, because the first match wins.
			if (instance.GetType() == typeof(qwovw))
				qhadm.pocpj(writer, (qwovw)(object)instance);
			else if (instance.GetType() == typeof(iaxws))
				ywntb.rokjq(writer, (iaxws)(object)instance);
			else if (instance.GetType() == typeof(wufad))
				vjptv.ucvcq(writer, (wufad)(object)instance);
			else if (instance.GetType() == typeof(asvtt))
				akajw.qntjw(writer, (asvtt)(object)instance);
			else if (instance.GetType() == typeof(mntsu))
				ypcyb.mbjbb(writer, (mntsu)(object)instance);
			else if (instance.GetType() == typeof(cuybv))
				qchpe.euiru(writer, (cuybv)(object)instance);
			else if (instance.GetType() == typeof(uvvep))
				hwffz.jlgun(writer, (uvvep)(object)instance);
			else if (instance.GetType() == typeof(trwpi))
				vmvmh.haexv(writer, (trwpi)(object)instance);
			else if (instance.GetType() == typeof(zopvp))
				vofmu.aascp(writer, (zopvp)(object)instance);
			else if (instance.GetType() == typeof(kidrc))
				xxnna.yerlp(writer, (kidrc)(object)instance);
			else if (instance.GetType() == typeof(ufltb))
				nvpej.hpjor(writer, (ufltb)(object)instance);
			else if (instance.GetType() == typeof(celvk))
				lpmcz.nfjbe(writer, (celvk)(object)instance);
			else if (instance.GetType() == typeof(fjpts))
				mpolv.eljbx(writer, (fjpts)(object)instance);
			else if (instance.GetType() == typeof(qqwqw))
				qfwhv.oxhpn(writer, (qqwqw)(object)instance);
			else if (instance.GetType() == typeof(vjjlf))
				eltku.savda(writer, (vjjlf)(object)instance);
			else if (instance.GetType() == typeof(gojmu))
				blcsu.pktde(writer, (gojmu)(object)instance);
			else if (instance.GetType() == typeof(jlktk))
				icegx.rikfb(writer, (jlktk)(object)instance);
			else if (instance.GetType() == typeof(maaro))
				frkea.sinbl(writer, (maaro)(object)instance);
			else if (instance.GetType() == typeof(yrnlq))
				nnzkv.kxqez(writer, (yrnlq)(object)instance);
			else if (instance.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType))
				pgcnh.qpwjy(writer, (Rebex.Exchange.SensitivityChoicesType)(object)instance);
			else if (instance.GetType() == typeof(kojrp))
				brsji.wdgeh(writer, (kojrp)(object)instance);
			else if (instance.GetType() == typeof(lvxsi))
				wwcuq.avupw(writer, (lvxsi)(object)instance);
			else if (instance.GetType() == typeof(csewl))
				brwio.xsiuz(writer, (csewl)(object)instance);
			else if (instance.GetType() == typeof(ikjcq))
				vbjfi.qiuhu(writer, (ikjcq)(object)instance);
			else if (instance.GetType() == typeof(qldzh))
				bdofo.nblfy(writer, (qldzh)(object)instance);
			else if (instance.GetType() == typeof(ctwne))
				dykhi.dgaxs(writer, (ctwne)(object)instance);
			else if (instance.GetType() == typeof(keckt))
				oouxl.txtjf(writer, (keckt)(object)instance);
			else if (instance.GetType() == typeof(zzdmo))
				hzmff.diqhs(writer, (zzdmo)(object)instance);
			else if (instance.GetType() == typeof(qhmbr))
				vphit.drjvr(writer, (qhmbr)(object)instance);
			else if (instance.GetType() == typeof(dgwcg))
				lwues.trzhy(writer, (dgwcg)(object)instance);
			else if (instance.GetType() == typeof(blzes))
				uivwf.jkztg(writer, (blzes)(object)instance);
			else if (instance.GetType() == typeof(ulcow))
				ggfyo.zalhx(writer, (ulcow)(object)instance);
			else if (instance.GetType() == typeof(ktntx))
				xtbws.jqbsz(writer, (ktntx)(object)instance);
			else if (instance.GetType() == typeof(crazf))
				qfqhh.mzozj(writer, (crazf)(object)instance);
			else if (instance.GetType() == typeof(lncsz))
				pwhyd.uigsi(writer, (lncsz)(object)instance);
			else if (instance.GetType() == typeof(pukqk))
				qkoey.lntrk(writer, (pukqk)(object)instance);
			else if (instance.GetType() == typeof(ldkkt))
				aqcqq.lhgyj(writer, (ldkkt)(object)instance);
			else if (instance.GetType() == typeof(ohuiw))
				cyhhm.kbysf(writer, (ohuiw)(object)instance);
			else if (instance.GetType() == typeof(snpog))
				qyzpz.ushih(writer, (snpog)(object)instance);
			else if (instance.GetType() == typeof(xoctm))
				qhugt.chgkd(writer, (xoctm)(object)instance);
			else if (instance.GetType() == typeof(rykmu))
				uecsl.oglpp(writer, (rykmu)(object)instance);
			else if (instance.GetType() == typeof(rftig))
				xmwun.pqevw(writer, (rftig)(object)instance);
			else if (instance.GetType() == typeof(taona))
				sfpfz.xodjm(writer, (taona)(object)instance);
			else if (instance.GetType() == typeof(kkrwo))
				niwmz.weibl(writer, (kkrwo)(object)instance);
			else if (instance.GetType() == typeof(ihoss))
				ppzob.kgxin(writer, (ihoss)(object)instance);
			else if (instance.GetType() == typeof(pqafv))
				pnjae.wwrac(writer, (pqafv)(object)instance);
			else if (instance.GetType() == typeof(lcvbx))
				niilu.gbjgr(writer, (lcvbx)(object)instance);
			else if (instance.GetType() == typeof(ohwxj))
				pdjir.izgcl(writer, (ohwxj)(object)instance);
			else if (instance.GetType() == typeof(jidru))
				wnvcl.mxydb(writer, (jidru)(object)instance);
			else if (instance.GetType() == typeof(jesnx))
				egaal.wtizd(writer, (jesnx)(object)instance);
			else if (instance.GetType() == typeof(tgded))
				nuwwq.eejcm(writer, (tgded)(object)instance);
			else if (instance.GetType() == typeof(hiaus))
				etasc.ppfin(writer, (hiaus)(object)instance);
			else if (instance.GetType() == typeof(rayud))
				emdpi.emfzm(writer, (rayud)(object)instance);
			else if (instance.GetType() == typeof(jyvna))
				ofqlw.agtmc(writer, (jyvna)(object)instance);
			else if (instance.GetType() == typeof(zumjn))
				iqocm.exrsb(writer, (zumjn)(object)instance);
			else if (instance.GetType() == typeof(duyci))
				bjnkv.gfyer(writer, (duyci)(object)instance);
			else if (instance.GetType() == typeof(txexn))
				eazkk.umjar(writer, (txexn)(object)instance);
			else if (instance.GetType() == typeof(dxguf))
				lzjav.qunlv(writer, (dxguf)(object)instance);
			else if (instance.GetType() == typeof(ihgvu))
				fbztr.zqlgp(writer, (ihgvu)(object)instance);
			else if (instance.GetType() == typeof(rpoyb))
				qcfgo.nmnld(writer, (rpoyb)(object)instance);
			else if (instance.GetType() == typeof(tgeut))
				omtpy.azuac(writer, (tgeut)(object)instance);
			else if (instance.GetType() == typeof(wotwu))
				axhho.ketfk(writer, (wotwu)(object)instance);
			else if (instance.GetType() == typeof(sluhf))
				xocsb.parkr(writer, (sluhf)(object)instance);
			else if (instance.GetType() == typeof(ulmmw))
				aeooi.jejst(writer, (ulmmw)(object)instance);
			else if (instance.GetType() == typeof(vzesi))
				rhdhg.jokyw(writer, (vzesi)(object)instance);
			else if (instance.GetType() == typeof(fesob))
				lxrku.ymgmh(writer, (fesob)(object)instance);
			else if (instance.GetType() == typeof(pkpyr))
				iknsj.sideg(writer, (pkpyr)(object)instance);
			else if (instance.GetType() == typeof(ksaqw))
				slitc.xdgxp(writer, (ksaqw)(object)instance);
			else if (instance.GetType() == typeof(ousfm))
				fendt.fkpoo(writer, (ousfm)(object)instance);
			else if (instance.GetType() == typeof(wnfva))
				dxwwg.ijayz(writer, (wnfva)(object)instance);
			else if (instance.GetType() == typeof(ymrrd))
				nknrn.vbydv(writer, (ymrrd)(object)instance);
			else if (instance.GetType() == typeof(umjtf))
				jfuhe.itwbh(writer, (umjtf)(object)instance);
			else if (instance.GetType() == typeof(wxkeb))
				gxnju.obfrw(writer, (wxkeb)(object)instance);
			else if (instance.GetType() == typeof(ufegl))
				kkynt.fdpal(writer, (ufegl)(object)instance);
			else if (instance.GetType() == typeof(fhbsc))
				hguyo.eldda(writer, (fhbsc)(object)instance);
			else if (instance.GetType() == typeof(tfeyi))
				sqhcc.mwruy(writer, (tfeyi)(object)instance);
			else if (instance.GetType() == typeof(tydba))
				iglnh.lefen(writer, (tydba)(object)instance);
			else if (instance.GetType() == typeof(jpqhj))
				avfqj.irfmh(writer, (jpqhj)(object)instance);
			else if (instance.GetType() == typeof(pmwma))
				cohcg.qexkr(writer, (pmwma)(object)instance);
			else if (instance.GetType() == typeof(yjzlk))
				jrrja.gujcv(writer, (yjzlk)(object)instance);
			else if (instance.GetType() == typeof(mpldj))
				bmfvd.pjwgv(writer, (mpldj)(object)instance);
			else if (instance.GetType() == typeof(rppaf))
				twmfg.dggmc(writer, (rppaf)(object)instance);
			else if (instance.GetType() == typeof(roirq))
				mgesg.srwdz(writer, (roirq)(object)instance);
			else if (instance.GetType() == typeof(tbnaa))
				ousmq.cvrfy(writer, (tbnaa)(object)instance);
			else if (instance.GetType() == typeof(hleri))
				qwvzn.dzgsh(writer, (hleri)(object)instance);
			else if (instance.GetType() == typeof(eoqsg))
				znxap.xiokm(writer, (eoqsg)(object)instance);
			else if (instance.GetType() == typeof(vfyhy))
				xxwsa.ylhom(writer, (vfyhy)(object)instance);
			else if (instance.GetType() == typeof(vntfs))
				zxtxg.plhtn(writer, (vntfs)(object)instance);
			else if (instance.GetType() == typeof(hvunq))
				pnavw.jqrrf(writer, (hvunq)(object)instance);
			else if (instance.GetType() == typeof(xiado))
				ayrsz.faxjn(writer, (xiado)(object)instance);
			else if (instance.GetType() == typeof(jwrjm))
				xecwa.rmwvs(writer, (jwrjm)(object)instance);
			else if (instance.GetType() == typeof(nmwhr))
				xtfxg.holjv(writer, (nmwhr)(object)instance);
			else if (instance.GetType() == typeof(ufksb))
				flhvh.acgok(writer, (ufksb)(object)instance);
			else if (instance.GetType() == typeof(xdfwo))
				wkovg.chiem(writer, (xdfwo)(object)instance);
			else if (instance.GetType() == typeof(zmodh))
				uqeyp.wprpt(writer, (zmodh)(object)instance);
			else if (instance.GetType() == typeof(uupxy))
				zxzue.wyrrb(writer, (uupxy)(object)instance);
			else if (instance.GetType() == typeof(vwram))
				hcaci.uckwg(writer, (vwram)(object)instance);
			else if (instance.GetType() == typeof(ipdxb))
				zkqxo.zghwp(writer, (ipdxb)(object)instance);
			else if (instance.GetType() == typeof(cmzfm))
				omfcs.ekzyc(writer, (cmzfm)(object)instance);
			else if (instance.GetType() == typeof(juzhp))
				aymve.qkltv(writer, (juzhp)(object)instance);
			else if (instance.GetType() == typeof(qjrzj))
				omkxb.bekaz(writer, (qjrzj)(object)instance);
			else if (instance.GetType() == typeof(pvrjb))
				jrclk.xdxwm(writer, (pvrjb)(object)instance);
			else if (instance.GetType() == typeof(xezut))
				iyxvu.ouatr(writer, (xezut)(object)instance);
			else if (instance.GetType() == typeof(xomvl))
				kzgeq.nsnzj(writer, (xomvl)(object)instance);
			else if (instance.GetType() == typeof(wtbix))
				zmthb.lceqa(writer, (wtbix)(object)instance);
			else if (instance.GetType() == typeof(kajrl))
				zysws.gosgp(writer, (kajrl)(object)instance);
			else if (instance.GetType() == typeof(hsiio))
				ibizj.jwqws(writer, (hsiio)(object)instance);
			else if (instance.GetType() == typeof(ekxrw))
				gfhbg.uhifo(writer, (ekxrw)(object)instance);
			else if (instance.GetType() == typeof(ndtov))
				qkmld.ojmcr(writer, (ndtov)(object)instance);
			else if (instance.GetType() == typeof(tarbq))
				yymtb.iisdb(writer, (tarbq)(object)instance);
			else if (instance.GetType() == typeof(tihxe))
				xveeg.cofmp(writer, (tihxe)(object)instance);
			else if (instance.GetType() == typeof(swflp))
				onvxc.vhdum(writer, (swflp)(object)instance);
			else if (instance.GetType() == typeof(lkuqe))
				uhngd.jbsin(writer, (lkuqe)(object)instance);
			else if (instance.GetType() == typeof(ebxzt))
				uwfbm.xrkyu(writer, (ebxzt)(object)instance);
			else if (instance.GetType() == typeof(pkezt))
				rnbpg.drxbz(writer, (pkezt)(object)instance);
			else if (instance.GetType() == typeof(lzqeq))
				qexbz.unmam(writer, (lzqeq)(object)instance);
			else if (instance.GetType() == typeof(rbzfc))
				okzbw.ciaqj(writer, (rbzfc)(object)instance);
			else if (instance.GetType() == typeof(aqwlt))
				mgqvr.uptyp(writer, (aqwlt)(object)instance);
			else if (instance.GetType() == typeof(pdhsq))
				oracn.fnbfr(writer, (pdhsq)(object)instance);
			else if (instance.GetType() == typeof(rxfba))
				hrisi.zxfaf(writer, (rxfba)(object)instance);
			else if (instance.GetType() == typeof(diiwe))
				urbdp.rcndq(writer, (diiwe)(object)instance);
			else if (instance.GetType() == typeof(arnic))
				ddelj.zresy(writer, (arnic)(object)instance);
			else if (instance.GetType() == typeof(ivtvw))
				fbvcj.cxjhh(writer, (ivtvw)(object)instance);
			else if (instance.GetType() == typeof(cxzqv))
				ybmcb.rmyzn(writer, (cxzqv)(object)instance);
			else if (instance.GetType() == typeof(quftr))
				hiiow.gbiud(writer, (quftr)(object)instance);
			else if (instance.GetType() == typeof(uypyc))
				bndcd.nlccw(writer, (uypyc)(object)instance);
			else if (instance.GetType() == typeof(bxirs))
				ryevh.kukzz(writer, (bxirs)(object)instance);
			else if (instance.GetType() == typeof(rahdh))
				rqnra.nlcmv(writer, (rahdh)(object)instance);
		}
	}
}
