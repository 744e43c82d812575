/*
 * Routes a boxed enum value to the XML writer method paired with its exact enum type. WriteEnum
 * tests the value's runtime type against a fixed chain of enum types, in order from top to bottom.
 * On the first match it unboxes the value to that type, passes it with the same XmlWriter to the
 * paired static method, and returns at once. No state is kept between calls, and everything
 * written comes from the chosen method. A value whose type matches no branch falls through the
 * whole chain and leaves the writer untouched, with no error raised.
 */
using System;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Xml;
using Rebex;

namespace kjkwg {
	/// <summary>
	/// Has no fields and needs no instance. Its single static method is a type switch written as a
	/// flat chain of if statements, so each supported enum type adds one comparison and one call.
	/// </summary>
	internal class EnumXmlWriter {
		/// <summary>
		/// The writer w is passed unchanged to whichever method is picked, so that method decides
		/// what is written. The caller must already have the writer positioned where the enum's
		/// content belongs. A null value throws at the first GetType call, before anything is
		/// written. Because the parameter is typed System.Enum, only enum values arrive here,
		/// always boxed.
		/// </summary>
		public static void WriteEnum(System.Xml.XmlWriter w, System.Enum value) {
			// Uses exact type equality rather than an is test, which gives the same result for
			// enums because no type can derive from an enum. The test looks only at the boxed
			// value's runtime type. A combined flags value, or a number outside the named members,
			// still carries its enum type and is routed the same way; the paired method decides
			// how to render it.
			if (value.GetType() == typeof(qzqgt)) {
				// The cast through object unboxes into the enum type this branch has just
				// confirmed. An unboxing mismatch would raise InvalidCastException, and the check
				// above rules that out.
				saalt.hvlko(w, (qzqgt)(object)value);
				// Returning here stops any later branch from being tested, so each call goes
				// through at most one writer method.
				return;
			}
			// Every following block repeats the same steps: compare the type, unbox, call the
			// paired writer and return. A new enum type needs its own block. Its position in the
			// chain only changes how many comparisons run before it is reached, because tests for
			// two different types can never both be true.
			if (value.GetType() == typeof(dkakl)) {
				// For example, a dkakl value fails the qzqgt test above, matches here, and is
				// written by icaml.spwcy after exactly one failed comparison.
				icaml.spwcy(w, (dkakl)(object)value);
				return;
			}
			if (value.GetType() == typeof(rjnkj)) {
				fdkcn.addgx(w, (rjnkj)(object)value);
				return;
			}
			if (value.GetType() == typeof(hkhzy)) {
				txbhd.onrha(w, (hkhzy)(object)value);
				return;
			}
			if (value.GetType() == typeof(mxvkw)) {
				zghdb.lymcm(w, (mxvkw)(object)value);
				return;
			}
			if (value.GetType() == typeof(irsqj)) {
				atwtp.pmwlg(w, (irsqj)(object)value);
				return;
			}
			if (value.GetType() == typeof(ndqfn)) {
				msjhu.avuil(w, (ndqfn)(object)value);
				return;
			}
			if (value.GetType() == typeof(dlhpg)) {
				vlsdi.oitwz(w, (dlhpg)(object)value);
				return;
			}
			if (value.GetType() == typeof(akitj)) {
				jfjns.hbchw(w, (akitj)(object)value);
				return;
			}
			if (value.GetType() == typeof(zbgwh)) {
				fyjgn.juezv(w, (zbgwh)(object)value);
				return;
			}
			if (value.GetType() == typeof(vwbhk)) {
				wivhi.nznmw(w, (vwbhk)(object)value);
				return;
			}
			if (value.GetType() == typeof(zrzma)) {
				vbjuk.wrqiv(w, (zrzma)(object)value);
				return;
			}
			if (value.GetType() == typeof(pkoqt)) {
				wqhdd.kngoa(w, (pkoqt)(object)value);
				return;
			}
			if (value.GetType() == typeof(iveft)) {
				cpjzr.yxadm(w, (iveft)(object)value);
				return;
			}
			if (value.GetType() == typeof(jrrby)) {
				szqhr.wzmiw(w, (jrrby)(object)value);
				return;
			}
			if (value.GetType() == typeof(yqsyl)) {
				xsssd.hqhqw(w, (yqsyl)(object)value);
				return;
			}
			if (value.GetType() == typeof(xzpxy)) {
				rjjzr.wwric(w, (xzpxy)(object)value);
				return;
			}
			if (value.GetType() == typeof(anpig)) {
				zdxom.ksvva(w, (anpig)(object)value);
				return;
			}
			if (value.GetType() == typeof(clbps)) {
				ceaov.hadcy(w, (clbps)(object)value);
				return;
			}
			// The only type in the chain named with its full Rebex.Exchange namespace rather than
			// by a short name. It is still dispatched exactly like the others.
			if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType)) {
				// The writer method receives the value already strongly typed, just as in every
				// other branch.
				bmvpc.yiniy(w, (Rebex.Exchange.SensitivityChoicesType)(object)value);
				return;
			}
			if (value.GetType() == typeof(gvnno)) {
				zntzy.subxi(w, (gvnno)(object)value);
				return;
			}
			if (value.GetType() == typeof(hkzbi)) {
				xdpyg.rirev(w, (hkzbi)(object)value);
				return;
			}
			if (value.GetType() == typeof(cevgm)) {
				yuoyr.eyofm(w, (cevgm)(object)value);
				return;
			}
			if (value.GetType() == typeof(drgmp)) {
				hkywj.kxjvr(w, (drgmp)(object)value);
				return;
			}
			if (value.GetType() == typeof(agtfw)) {
				ddqsn.upjwe(w, (agtfw)(object)value);
				return;
			}
			if (value.GetType() == typeof(nkjwy)) {
				klocb.alidf(w, (nkjwy)(object)value);
				return;
			}
			if (value.GetType() == typeof(eipvx)) {
				wsmxx.rnccq(w, (eipvx)(object)value);
				return;
			}
			if (value.GetType() == typeof(svfuz)) {
				xusou.karcq(w, (svfuz)(object)value);
				return;
			}
			if (value.GetType() == typeof(asspe)) {
				wjhkh.ywowf(w, (asspe)(object)value);
				return;
			}
			if (value.GetType() == typeof(txnou)) {
				uaxiq.bcckb(w, (txnou)(object)value);
				return;
			}
			if (value.GetType() == typeof(holxr)) {
				xledr.qicjd(w, (holxr)(object)value);
				return;
			}
			if (value.GetType() == typeof(nckne)) {
				kkfpc.uoxhs(w, (nckne)(object)value);
				return;
			}
			if (value.GetType() == typeof(ctzob)) {
				inytc.byzna(w, (ctzob)(object)value);
				return;
			}
			if (value.GetType() == typeof(knlvk)) {
				laiur.mhmsd(w, (knlvk)(object)value);
				return;
			}
			if (value.GetType() == typeof(ifhdp)) {
				svzlk.rwtln(w, (ifhdp)(object)value);
				return;
			}
			if (value.GetType() == typeof(iflsn)) {
				xlcod.tgttd(w, (iflsn)(object)value);
				return;
			}
			if (value.GetType() == typeof(mdmpu)) {
				vyihu.cytpc(w, (mdmpu)(object)value);
				return;
			}
			if (value.GetType() == typeof(uocil)) {
				cbdtn.lplpo(w, (uocil)(object)value);
				return;
			}
			if (value.GetType() == typeof(fyfgn)) {
				tmyqo.qbdbv(w, (fyfgn)(object)value);
				return;
			}
			if (value.GetType() == typeof(eigku)) {
				vfgyl.qxtcz(w, (eigku)(object)value);
				return;
			}
			if (value.GetType() == typeof(aaovp)) {
				rqtdd.hfogi(w, (aaovp)(object)value);
				return;
			}
			if (value.GetType() == typeof(vytcj)) {
				rdqqx.koljx(w, (vytcj)(object)value);
				return;
			}
			if (value.GetType() == typeof(zwpsn)) {
				eoqvv.jirxw(w, (zwpsn)(object)value);
				return;
			}
			if (value.GetType() == typeof(byuzk)) {
				wdjcm.kybaw(w, (byuzk)(object)value);
				return;
			}
			if (value.GetType() == typeof(oduxi)) {
				mxqvh.teite(w, (oduxi)(object)value);
				return;
			}
			if (value.GetType() == typeof(dnozu)) {
				ohqea.vtgab(w, (dnozu)(object)value);
				return;
			}
			if (value.GetType() == typeof(tkeaf)) {
				rqyct.kdtim(w, (tkeaf)(object)value);
				return;
			}
			// Dispatch depends only on the identity of each type, not on its numeric values or
			// member names. Two enum types with identical members would still go to their own
			// separate writers.
			if (value.GetType() == typeof(ideke)) {
				ekwxo.uhqay(w, (ideke)(object)value);
				return;
			}
			if (value.GetType() == typeof(htpol)) {
				yidxd.tfnxp(w, (htpol)(object)value);
				return;
			}
			if (value.GetType() == typeof(dhwog)) {
				tbebj.pbzax(w, (dhwog)(object)value);
				return;
			}
			if (value.GetType() == typeof(tvlcb)) {
				raeii.yuedk(w, (tvlcb)(object)value);
				return;
			}
			if (value.GetType() == typeof(zqyvo)) {
				hfveq.xhqoc(w, (zqyvo)(object)value);
				return;
			}
			if (value.GetType() == typeof(tgmdz)) {
				sfczx.gwtwh(w, (tgmdz)(object)value);
				return;
			}
			if (value.GetType() == typeof(ldfwx)) {
				hcwhj.eevkn(w, (ldfwx)(object)value);
				return;
			}
			if (value.GetType() == typeof(litrf)) {
				yegyh.xxupt(w, (litrf)(object)value);
				return;
			}
			if (value.GetType() == typeof(bmlgd)) {
				lohqr.hdtrj(w, (bmlgd)(object)value);
				return;
			}
			if (value.GetType() == typeof(dcrku)) {
				gryfr.etuzm(w, (dcrku)(object)value);
				return;
			}
			if (value.GetType() == typeof(wokhm)) {
				zqzel.wikbn(w, (wokhm)(object)value);
				return;
			}
			if (value.GetType() == typeof(qqxfe)) {
				tesnu.codbr(w, (qqxfe)(object)value);
				return;
			}
			if (value.GetType() == typeof(agpwt)) {
				qgedo.ffgzn(w, (agpwt)(object)value);
				return;
			}
			if (value.GetType() == typeof(ppvpq)) {
				jeabd.yvsuy(w, (ppvpq)(object)value);
				return;
			}
			if (value.GetType() == typeof(liqye)) {
				nlyqf.bqnor(w, (liqye)(object)value);
				return;
			}
			if (value.GetType() == typeof(waklg)) {
				wmgil.yyyem(w, (waklg)(object)value);
				return;
			}
			if (value.GetType() == typeof(fdhqi)) {
				jjyua.wkscu(w, (fdhqi)(object)value);
				return;
			}
			if (value.GetType() == typeof(mivsv)) {
				gtunr.zpruw(w, (mivsv)(object)value);
				return;
			}
			if (value.GetType() == typeof(swdsj)) {
				upsht.reylr(w, (swdsj)(object)value);
				return;
			}
			if (value.GetType() == typeof(mjhws)) {
				gxpqv.ztpzc(w, (mjhws)(object)value);
				return;
			}
			if (value.GetType() == typeof(vqgbm)) {
				wouqk.vnuln(w, (vqgbm)(object)value);
				return;
			}
			if (value.GetType() == typeof(dyqzb)) {
				jclui.reiwx(w, (dyqzb)(object)value);
				return;
			}
			if (value.GetType() == typeof(jbdcg)) {
				jppwe.bwfhv(w, (jbdcg)(object)value);
				return;
			}
			if (value.GetType() == typeof(fzihf)) {
				hlwdw.vtnvk(w, (fzihf)(object)value);
				return;
			}
			if (value.GetType() == typeof(uottz)) {
				razmm.flwnm(w, (uottz)(object)value);
				return;
			}
			// This is the 73rd test in the chain, so a value of this type is written only after 72
			// failed comparisons. Types placed lower in the chain cost proportionally more to
			// reach.
			if (value.GetType() == typeof(xitmq)) {
				ejycm.rfsrd(w, (xitmq)(object)value);
				return;
			}
			if (value.GetType() == typeof(jligv)) {
				fyoxa.fdqrw(w, (jligv)(object)value);
				return;
			}
			if (value.GetType() == typeof(lxfsq)) {
				uraux.yufqy(w, (lxfsq)(object)value);
				return;
			}
			if (value.GetType() == typeof(iikxf)) {
				minlg.guauv(w, (iikxf)(object)value);
				return;
			}
			if (value.GetType() == typeof(syocj)) {
				lvbck.kkiat(w, (syocj)(object)value);
				return;
			}
			if (value.GetType() == typeof(pajoy)) {
				ttsww.mbayq(w, (pajoy)(object)value);
				return;
			}
			if (value.GetType() == typeof(lxvrd)) {
				muxba.dbfhu(w, (lxvrd)(object)value);
				return;
			}
			if (value.GetType() == typeof(wwzhg)) {
				imfnj.zxxwv(w, (wwzhg)(object)value);
				return;
			}
			if (value.GetType() == typeof(hpjwg)) {
				gbdla.knbtz(w, (hpjwg)(object)value);
				return;
			}
			if (value.GetType() == typeof(mefcw)) {
				rjgop.dbjoo(w, (mefcw)(object)value);
				return;
			}
			if (value.GetType() == typeof(zgull)) {
				wcxhd.cploh(w, (zgull)(object)value);
				return;
			}
			if (value.GetType() == typeof(nprhs)) {
				dguzr.tzelg(w, (nprhs)(object)value);
				return;
			}
			if (value.GetType() == typeof(imecx)) {
				jsybh.udxac(w, (imecx)(object)value);
				return;
			}
			if (value.GetType() == typeof(vhphd)) {
				lpevc.gawam(w, (vhphd)(object)value);
				return;
			}
			if (value.GetType() == typeof(eipsh)) {
				homus.usgox(w, (eipsh)(object)value);
				return;
			}
			if (value.GetType() == typeof(lqhfg)) {
				ghvtm.ihskn(w, (lqhfg)(object)value);
				return;
			}
			if (value.GetType() == typeof(vnjrd)) {
				qfdep.hscsi(w, (vnjrd)(object)value);
				return;
			}
			if (value.GetType() == typeof(kqihe)) {
				gkkyv.twtwl(w, (kqihe)(object)value);
				return;
			}
			if (value.GetType() == typeof(clerk)) {
				nhbez.iryma(w, (clerk)(object)value);
				return;
			}
			if (value.GetType() == typeof(pwbkm)) {
				dbwcz.iaiox(w, (pwbkm)(object)value);
				return;
			}
			if (value.GetType() == typeof(bzgra)) {
				bvgos.vnrwt(w, (bzgra)(object)value);
				return;
			}
			if (value.GetType() == typeof(xvime)) {
				qtnhj.kojup(w, (xvime)(object)value);
				return;
			}
			if (value.GetType() == typeof(nhput)) {
				afofy.tzjia(w, (nhput)(object)value);
				return;
			}
			if (value.GetType() == typeof(poxjp)) {
				lzwer.mwjgo(w, (poxjp)(object)value);
				return;
			}
			if (value.GetType() == typeof(gctll)) {
				lrwun.aoune(w, (gctll)(object)value);
				return;
			}
			// The comparisons stay cheap type-handle checks. Their count still grows with each
			// branch placed above a given type, so later entries pay for every earlier one.
			if (value.GetType() == typeof(gvonf)) {
				qtqhe.dbngk(w, (gvonf)(object)value);
				return;
			}
			if (value.GetType() == typeof(zokvg)) {
				ntbml.dgdrz(w, (zokvg)(object)value);
				return;
			}
			if (value.GetType() == typeof(bvxay)) {
				xvzhl.nclkm(w, (bvxay)(object)value);
				return;
			}
			if (value.GetType() == typeof(ttxzo)) {
				wfkti.ywbkj(w, (ttxzo)(object)value);
				return;
			}
			if (value.GetType() == typeof(fsmxm)) {
				zqmys.lijkv(w, (fsmxm)(object)value);
				return;
			}
			if (value.GetType() == typeof(epgnz)) {
				apwao.lvalw(w, (epgnz)(object)value);
				return;
			}
			if (value.GetType() == typeof(bgsag)) {
				zihsd.hwzab(w, (bgsag)(object)value);
				return;
			}
			if (value.GetType() == typeof(hoqag)) {
				xiewa.hqlmh(w, (hoqag)(object)value);
				return;
			}
			if (value.GetType() == typeof(hpdzs)) {
				kmsxa.vvvap(w, (hpdzs)(object)value);
				return;
			}
			if (value.GetType() == typeof(spjep)) {
				hjofq.xrugj(w, (spjep)(object)value);
				return;
			}
			if (value.GetType() == typeof(qbcuk)) {
				etttt.yzayn(w, (qbcuk)(object)value);
				return;
			}
			if (value.GetType() == typeof(ikpqu)) {
				acwzo.zhntp(w, (ikpqu)(object)value);
				return;
			}
			if (value.GetType() == typeof(npakv)) {
				ilnpc.itths(w, (npakv)(object)value);
				return;
			}
			if (value.GetType() == typeof(yljep)) {
				ucoku.imbkp(w, (yljep)(object)value);
				return;
			}
			if (value.GetType() == typeof(oepbl)) {
				negia.bqvoj(w, (oepbl)(object)value);
				return;
			}
			if (value.GetType() == typeof(ubbqq)) {
				xnmde.etfoo(w, (ubbqq)(object)value);
				return;
			}
			if (value.GetType() == typeof(ntwbp)) {
				ufmzw.wqbav(w, (ntwbp)(object)value);
				return;
			}
			if (value.GetType() == typeof(qxjmm)) {
				mtujw.wdhny(w, (qxjmm)(object)value);
				return;
			}
			if (value.GetType() == typeof(otkrh)) {
				npakw.mmfla(w, (otkrh)(object)value);
				return;
			}
			if (value.GetType() == typeof(dmsgd)) {
				fioht.ijloc(w, (dmsgd)(object)value);
				return;
			}
			if (value.GetType() == typeof(hfdos)) {
				vtsqt.kabzj(w, (hfdos)(object)value);
				return;
			}
			if (value.GetType() == typeof(rlnqc)) {
				moqva.vkxfb(w, (rlnqc)(object)value);
				return;
			}
			if (value.GetType() == typeof(rergz)) {
				hnkzs.ajiag(w, (rergz)(object)value);
				return;
			}
			if (value.GetType() == typeof(eobjd)) {
				iixus.zgrlv(w, (eobjd)(object)value);
				return;
			}
			if (value.GetType() == typeof(ggbsx)) {
				rkfyu.fztls(w, (ggbsx)(object)value);
				return;
			}
			if (value.GetType() == typeof(aricj)) {
				bjqoq.ccqxd(w, (aricj)(object)value);
				return;
			}
			if (value.GetType() == typeof(mtlhz)) {
				jdtfx.dlnms(w, (mtlhz)(object)value);
				return;
			}
			if (value.GetType() == typeof(xyogb)) {
				klgrs.agzvz(w, (xyogb)(object)value);
				return;
			}
			if (value.GetType() == typeof(ekczk)) {
				xgwmu.byiba(w, (ekczk)(object)value);
				return;
			}
			if (value.GetType() == typeof(cxgct)) {
				lanbelio.qbomk(w, (cxgct)(object)value);
				return;
			}
			// This is the 128th and last test. If it also fails, control reaches the end of the
			// method with nothing written and no exception. An enum type without a branch above is
			// therefore silently skipped, so any new type that must appear in the XML needs its
			// own block added to the chain.
			if (value.GetType() == typeof(iakis)) {
				wbnnv.psnfc(w, (iakis)(object)value);
				return;
			}
		}
	}
}
