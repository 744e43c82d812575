/*
 * Routes a boxed enum value to the static method that matches its exact runtime type, passing the
 * same XmlWriter along unchanged. WriteEnum, the single entry point, walks a fixed chain of 128
 * type comparisons. The first match casts the boxed value back to its enum type, calls one method
 * on a companion class, and returns. No state is kept between calls, so calls can come in any
 * order and any number of times. A value whose type matches none of the listed enums leaves the
 * writer untouched and raises no error.
 */
using System;
using Rebex.Exchange;

namespace ictql
{
	/// <summary>
	/// Declares no fields, and its only member is static, so callers reach the dispatch as
	/// EnumXmlWriter.WriteEnum without needing an instance.
	/// </summary>
	internal class EnumXmlWriter
	{
		/// <summary>
		/// The parameter is typed as System.Enum, so every enum argument arrives boxed and must be
		/// unboxed to its concrete type before a typed helper can take it. A null value fails at
		/// the first GetType call with a NullReferenceException before any branch runs. The writer
		/// is never checked here; it goes as given to whichever helper matches, so its current
		/// position decides where any output lands.
		/// </summary>
		public static void WriteEnum(System.Xml.XmlWriter writer, System.Enum value)
		{
			// Equality on Type objects matches only the exact enum type, with no base-type
			// matching, and enums cannot derive from one another. Each test therefore picks out a
			// single enum, and position in the chain sets how many comparisons run before a match.
			// For example, a pjsfo value fails this test and passes the next, costing two
			// comparisons, while a value of the last listed type costs 128.
			if (value.GetType() == (typeof(ramjv)))
			{
				// This cast is an unboxing conversion to ramjv; it cannot throw here because the
				// test above proved the boxed value is exactly that type. The helper receives an
				// unboxed copy of the enum value.
				ihlam.uagkp(writer, (ramjv)(value));
				// Returning right after the call stops the remaining comparisons; without it,
				// evaluation would run on through every later test for nothing.
				return;
			}
			// Every later block repeats this shape: exact type test, unboxing cast, one call,
			// return. The helper differs per type, so how each enum is written is left entirely to
			// its companion method, not decided here.
			if (value.GetType() == (typeof(pjsfo)))
			{
				fhori.qoeez(writer, (pjsfo)(value));
				return;
			}
			// Each test calls GetType afresh instead of reusing one result, so the cost of
			// dispatch grows linearly with how far down the chain a type sits.
			if (value.GetType() == (typeof(ptorw)))
			{
				mzptc.npmle(writer, (ptorw)(value));
				return;
			}
			if (value.GetType() == (typeof(wisfk)))
			{
				ltzff.ssdkc(writer, (wisfk)(value));
				return;
			}
			if (value.GetType() == (typeof(loqim)))
			{
				izuzo.kgmlf(writer, (loqim)(value));
				return;
			}
			if (value.GetType() == (typeof(hzwte)))
			{
				wkfue.dgusg(writer, (hzwte)(value));
				return;
			}
			if (value.GetType() == (typeof(zdjbu)))
			{
				hthxh.vqyhs(writer, (zdjbu)(value));
				return;
			}
			if (value.GetType() == (typeof(mhvew)))
			{
				hdrnc.ytwec(writer, (mhvew)(value));
				return;
			}
			if (value.GetType() == (typeof(xchfx)))
			{
				khpfs.phyfu(writer, (xchfx)(value));
				return;
			}
			if (value.GetType() == (typeof(mgrjn)))
			{
				hpzem.mjner(writer, (mgrjn)(value));
				return;
			}
			if (value.GetType() == (typeof(emktn)))
			{
				msjqr.alsjd(writer, (emktn)(value));
				return;
			}
			if (value.GetType() == (typeof(qwtsp)))
			{
				xjtqb.mxeeo(writer, (qwtsp)(value));
				return;
			}
			if (value.GetType() == (typeof(auhjo)))
			{
				gavzw.ndxdh(writer, (auhjo)(value));
				return;
			}
			if (value.GetType() == (typeof(iyqup)))
			{
				vttek.pakxr(writer, (iyqup)(value));
				return;
			}
			if (value.GetType() == (typeof(nkioy)))
			{
				ukpbb.qjnhw(writer, (nkioy)(value));
				return;
			}
			if (value.GetType() == (typeof(zjnbz)))
			{
				brwzs.asgdm(writer, (zjnbz)(value));
				return;
			}
			if (value.GetType() == (typeof(viyys)))
			{
				elvaq.fmapz(writer, (viyys)(value));
				return;
			}
			if (value.GetType() == (typeof(bfexk)))
			{
				ivyic.ogynl(writer, (bfexk)(value));
				return;
			}
			if (value.GetType() == (typeof(xhgpt)))
			{
				lzxfj.dlfij(writer, (xhgpt)(value));
				return;
			}
			// SensitivityChoicesType goes through the same pattern as its neighbours: an exact
			// type test, an unboxing cast, and one call to rsohc.lfkcn.
			if (value.GetType() == (typeof(SensitivityChoicesType)))
			{
				rsohc.lfkcn(writer, (SensitivityChoicesType)(value));
				return;
			}
			if (value.GetType() == (typeof(whfii)))
			{
				yetpu.phxts(writer, (whfii)(value));
				return;
			}
			if (value.GetType() == (typeof(jjink)))
			{
				eagfx.xgsga(writer, (jjink)(value));
				return;
			}
			if (value.GetType() == (typeof(sgorz)))
			{
				hryuy.sgyqp(writer, (sgorz)(value));
				return;
			}
			if (value.GetType() == (typeof(gsror)))
			{
				cwfqn.hgbws(writer, (gsror)(value));
				return;
			}
			if (value.GetType() == (typeof(rfenq)))
			{
				zeyth.sgdrh(writer, (rfenq)(value));
				return;
			}
			if (value.GetType() == (typeof(sawms)))
			{
				uqmlr.zjebs(writer, (sawms)(value));
				return;
			}
			if (value.GetType() == (typeof(octnr)))
			{
				bldis.hrhzn(writer, (octnr)(value));
				return;
			}
			if (value.GetType() == (typeof(lhyku)))
			{
				tuwcx.hxdwz(writer, (lhyku)(value));
				return;
			}
			if (value.GetType() == (typeof(pfkvf)))
			{
				dazeh.izpgp(writer, (pfkvf)(value));
				return;
			}
			if (value.GetType() == (typeof(dnxql)))
			{
				nbgyr.vvejs(writer, (dnxql)(value));
				return;
			}
			if (value.GetType() == (typeof(bkyph)))
			{
				xcebk.oafhu(writer, (bkyph)(value));
				return;
			}
			if (value.GetType() == (typeof(mjjct)))
			{
				wiyuq.dtisz(writer, (mjjct)(value));
				return;
			}
			if (value.GetType() == (typeof(ysagd)))
			{
				mqzgr.eyqhp(writer, (ysagd)(value));
				return;
			}
			if (value.GetType() == (typeof(qqbcd)))
			{
				gbuyd.upbtn(writer, (qqbcd)(value));
				return;
			}
			if (value.GetType() == (typeof(migat)))
			{
				qfufs.fucms(writer, (migat)(value));
				return;
			}
			if (value.GetType() == (typeof(gbyln)))
			{
				zwfaa.jjbyr(writer, (gbyln)(value));
				return;
			}
			if (value.GetType() == (typeof(ygtek)))
			{
				frkwb.jfzdn(writer, (ygtek)(value));
				return;
			}
			if (value.GetType() == (typeof(copzi)))
			{
				aebpg.stcwh(writer, (copzi)(value));
				return;
			}
			if (value.GetType() == (typeof(zsghu)))
			{
				veyvo.dyrab(writer, (zsghu)(value));
				return;
			}
			if (value.GetType() == (typeof(cming)))
			{
				ghaxc.iotab(writer, (cming)(value));
				return;
			}
			if (value.GetType() == (typeof(igydz)))
			{
				vtvek.uuwct(writer, (igydz)(value));
				return;
			}
			if (value.GetType() == (typeof(xhnhd)))
			{
				dooip.sfrrw(writer, (xhnhd)(value));
				return;
			}
			if (value.GetType() == (typeof(sndvw)))
			{
				jhklz.iskox(writer, (sndvw)(value));
				return;
			}
			if (value.GetType() == (typeof(zovwm)))
			{
				ufvdz.klnlj(writer, (zovwm)(value));
				return;
			}
			if (value.GetType() == (typeof(ucery)))
			{
				iusip.uuhgt(writer, (ucery)(value));
				return;
			}
			if (value.GetType() == (typeof(wjzfj)))
			{
				goukb.xdoqs(writer, (wjzfj)(value));
				return;
			}
			if (value.GetType() == (typeof(iruha)))
			{
				xfcnc.rybel(writer, (iruha)(value));
				return;
			}
			if (value.GetType() == (typeof(gbrpv)))
			{
				vucau.ygpwf(writer, (gbrpv)(value));
				return;
			}
			if (value.GetType() == (typeof(owbre)))
			{
				mmjkm.mpnve(writer, (owbre)(value));
				return;
			}
			if (value.GetType() == (typeof(betyt)))
			{
				hvzii.wohue(writer, (betyt)(value));
				return;
			}
			if (value.GetType() == (typeof(mwxhz)))
			{
				lxaij.hznft(writer, (mwxhz)(value));
				return;
			}
			if (value.GetType() == (typeof(lvyko)))
			{
				ggaad.chmve(writer, (lvyko)(value));
				return;
			}
			if (value.GetType() == (typeof(chbnh)))
			{
				zdqnx.wzgmi(writer, (chbnh)(value));
				return;
			}
			if (value.GetType() == (typeof(thabj)))
			{
				shhjf.trzot(writer, (thabj)(value));
				return;
			}
			if (value.GetType() == (typeof(vyrnj)))
			{
				dhbct.cboji(writer, (vyrnj)(value));
				return;
			}
			if (value.GetType() == (typeof(cvzcq)))
			{
				vlaxr.cbudj(writer, (cvzcq)(value));
				return;
			}
			if (value.GetType() == (typeof(kozvu)))
			{
				giypy.xecoz(writer, (kozvu)(value));
				return;
			}
			if (value.GetType() == (typeof(oyipd)))
			{
				cqzhs.vjout(writer, (oyipd)(value));
				return;
			}
			if (value.GetType() == (typeof(iwkiv)))
			{
				rljdu.ooche(writer, (iwkiv)(value));
				return;
			}
			if (value.GetType() == (typeof(enwnb)))
			{
				osmjh.rjmgc(writer, (enwnb)(value));
				return;
			}
			if (value.GetType() == (typeof(yhupz)))
			{
				hveem.xndnt(writer, (yhupz)(value));
				return;
			}
			if (value.GetType() == (typeof(odiox)))
			{
				ycwld.xjvrz(writer, (odiox)(value));
				return;
			}
			if (value.GetType() == (typeof(tpgpa)))
			{
				cqzwx.xftzq(writer, (tpgpa)(value));
				return;
			}
			// Supporting another enum means adding one more block of this shape. If the tested
			// type and the cast type differ, the code still compiles, because casting from
			// System.Enum to any enum is allowed. It then throws InvalidCastException at run time
			// when that branch is taken, so the two names in each block must match.
			if (value.GetType() == (typeof(vbtnj)))
			{
				pjjgg.zakzr(writer, (vbtnj)(value));
				return;
			}
			if (value.GetType() == (typeof(udivj)))
			{
				wxuia.ohbfv(writer, (udivj)(value));
				return;
			}
			if (value.GetType() == (typeof(fgstz)))
			{
				zrkru.fwptj(writer, (fgstz)(value));
				return;
			}
			if (value.GetType() == (typeof(jlcyu)))
			{
				vovec.gpkpv(writer, (jlcyu)(value));
				return;
			}
			if (value.GetType() == (typeof(dmhha)))
			{
				zkqcw.yjhpw(writer, (dmhha)(value));
				return;
			}
			if (value.GetType() == (typeof(fhxec)))
			{
				tixcb.fsfht(writer, (fhxec)(value));
				return;
			}
			if (value.GetType() == (typeof(stesf)))
			{
				ayecq.xyaez(writer, (stesf)(value));
				return;
			}
			if (value.GetType() == (typeof(ehbih)))
			{
				lruvr.xjxvt(writer, (ehbih)(value));
				return;
			}
			if (value.GetType() == (typeof(zcmrz)))
			{
				hkgxj.vjiyr(writer, (zcmrz)(value));
				return;
			}
			if (value.GetType() == (typeof(aqhyb)))
			{
				mwmki.waggd(writer, (aqhyb)(value));
				return;
			}
			if (value.GetType() == (typeof(bgxqg)))
			{
				otylt.nxpwt(writer, (bgxqg)(value));
				return;
			}
			if (value.GetType() == (typeof(ftuxy)))
			{
				onyoc.xjlnh(writer, (ftuxy)(value));
				return;
			}
			if (value.GetType() == (typeof(edobq)))
			{
				unjmf.vqeer(writer, (edobq)(value));
				return;
			}
			if (value.GetType() == (typeof(expxe)))
			{
				ynfta.bunvi(writer, (expxe)(value));
				return;
			}
			if (value.GetType() == (typeof(smjho)))
			{
				qprdc.rxofb(writer, (smjho)(value));
				return;
			}
			if (value.GetType() == (typeof(tyvxt)))
			{
				iruzr.gtelf(writer, (tyvxt)(value));
				return;
			}
			if (value.GetType() == (typeof(mhjko)))
			{
				dkvwo.uctyt(writer, (mhjko)(value));
				return;
			}
			if (value.GetType() == (typeof(spmkl)))
			{
				ikadk.ttolw(writer, (spmkl)(value));
				return;
			}
			if (value.GetType() == (typeof(xcjrt)))
			{
				cvvae.uzlyh(writer, (xcjrt)(value));
				return;
			}
			if (value.GetType() == (typeof(spisz)))
			{
				vtopa.wfzhx(writer, (spisz)(value));
				return;
			}
			if (value.GetType() == (typeof(rxcia)))
			{
				fxqjb.jpxbz(writer, (rxcia)(value));
				return;
			}
			if (value.GetType() == (typeof(bpoez)))
			{
				vkdwh.wqxvf(writer, (bpoez)(value));
				return;
			}
			if (value.GetType() == (typeof(iatjp)))
			{
				uoxld.liegc(writer, (iatjp)(value));
				return;
			}
			if (value.GetType() == (typeof(iettc)))
			{
				livca.vknrq(writer, (iettc)(value));
				return;
			}
			if (value.GetType() == (typeof(auxjw)))
			{
				oznvc.qgwav(writer, (auxjw)(value));
				return;
			}
			if (value.GetType() == (typeof(yxlku)))
			{
				icuom.hlyqc(writer, (yxlku)(value));
				return;
			}
			if (value.GetType() == (typeof(zgjlq)))
			{
				beqea.dkpao(writer, (zgjlq)(value));
				return;
			}
			if (value.GetType() == (typeof(thdjz)))
			{
				ngkki.nywgk(writer, (thdjz)(value));
				return;
			}
			if (value.GetType() == (typeof(ounro)))
			{
				tnrol.zkpku(writer, (ounro)(value));
				return;
			}
			if (value.GetType() == (typeof(fruwn)))
			{
				mazrr.vrapv(writer, (fruwn)(value));
				return;
			}
			if (value.GetType() == (typeof(zeiks)))
			{
				csqpm.satbc(writer, (zeiks)(value));
				return;
			}
			if (value.GetType() == (typeof(pqvek)))
			{
				yugjj.afdhp(writer, (pqvek)(value));
				return;
			}
			if (value.GetType() == (typeof(hbpmc)))
			{
				zrjit.ejivm(writer, (hbpmc)(value));
				return;
			}
			if (value.GetType() == (typeof(elalx)))
			{
				slpbd.utxqc(writer, (elalx)(value));
				return;
			}
			if (value.GetType() == (typeof(pghsr)))
			{
				oimft.sgzbf(writer, (pghsr)(value));
				return;
			}
			if (value.GetType() == (typeof(ixtqf)))
			{
				xixdj.exibd(writer, (ixtqf)(value));
				return;
			}
			if (value.GetType() == (typeof(uyvaj)))
			{
				sqihk.kwkrm(writer, (uyvaj)(value));
				return;
			}
			if (value.GetType() == (typeof(mlbur)))
			{
				toosb.pegns(writer, (mlbur)(value));
				return;
			}
			if (value.GetType() == (typeof(zejkp)))
			{
				luhno.rxtdj(writer, (zejkp)(value));
				return;
			}
			if (value.GetType() == (typeof(jggih)))
			{
				smjfp.gwvcm(writer, (jggih)(value));
				return;
			}
			if (value.GetType() == (typeof(marss)))
			{
				lkrwq.akppo(writer, (marss)(value));
				return;
			}
			if (value.GetType() == (typeof(tboyh)))
			{
				earvm.aitfo(writer, (tboyh)(value));
				return;
			}
			if (value.GetType() == (typeof(iwnef)))
			{
				tdwyu.ecrbc(writer, (iwnef)(value));
				return;
			}
			if (value.GetType() == (typeof(lbfst)))
			{
				ynwws.ivntb(writer, (lbfst)(value));
				return;
			}
			if (value.GetType() == (typeof(lbbtu)))
			{
				cgpqg.mntif(writer, (lbbtu)(value));
				return;
			}
			if (value.GetType() == (typeof(kjfha)))
			{
				sprud.psqcj(writer, (kjfha)(value));
				return;
			}
			if (value.GetType() == (typeof(owyyh)))
			{
				knmwv.nechf(writer, (owyyh)(value));
				return;
			}
			if (value.GetType() == (typeof(qlsve)))
			{
				zhucw.ccosd(writer, (qlsve)(value));
				return;
			}
			if (value.GetType() == (typeof(ejvxs)))
			{
				tqrkl.bhfid(writer, (ejvxs)(value));
				return;
			}
			if (value.GetType() == (typeof(keadm)))
			{
				qxute.cslow(writer, (keadm)(value));
				return;
			}
			if (value.GetType() == (typeof(xeyps)))
			{
				hewkd.xruqp(writer, (xeyps)(value));
				return;
			}
			if (value.GetType() == (typeof(ishmf)))
			{
				jiuil.lkyqd(writer, (ishmf)(value));
				return;
			}
			if (value.GetType() == (typeof(ovwvk)))
			{
				hsohw.yuoik(writer, (ovwvk)(value));
				return;
			}
			if (value.GetType() == (typeof(bmgxy)))
			{
				gotie.rhuvv(writer, (bmgxy)(value));
				return;
			}
			if (value.GetType() == (typeof(vsdom)))
			{
				gxagv.uolbe(writer, (vsdom)(value));
				return;
			}
			if (value.GetType() == (typeof(psgor)))
			{
				nrygc.pwaki(writer, (psgor)(value));
				return;
			}
			if (value.GetType() == (typeof(lpuct)))
			{
				ryhoa.cndon(writer, (lpuct)(value));
				return;
			}
			if (value.GetType() == (typeof(eqsft)))
			{
				qbsnm.whijk(writer, (eqsft)(value));
				return;
			}
			if (value.GetType() == (typeof(vunwg)))
			{
				wkreb.rnhpu(writer, (vunwg)(value));
				return;
			}
			if (value.GetType() == (typeof(rrrds)))
			{
				ezquk.cqqyz(writer, (rrrds)(value));
				return;
			}
			if (value.GetType() == (typeof(ctzrg)))
			{
				kmaaj.nmrmm(writer, (ctzrg)(value));
				return;
			}
			if (value.GetType() == (typeof(ekdse)))
			{
				xpvmc.qdlvb(writer, (ekdse)(value));
				return;
			}
			if (value.GetType() == (typeof(jkwkf)))
			{
				xjnbt.uncxo(writer, (jkwkf)(value));
				return;
			}
			if (value.GetType() == (typeof(yhqkq)))
			{
				ajaaz.rdemu(writer, (yhqkq)(value));
				return;
			}
			// This last block has no return because nothing follows it. A block added after it
			// would need a return added here to keep the first-match-then-stop behaviour. If this
			// test also fails, control reaches the end of the method with nothing written and no
			// exception, so a caller cannot tell an unlisted enum from a handled one by the
			// outcome.
			if (value.GetType() == (typeof(zzsur)))
			{
				yvjrn.vpbwv(writer, (zzsur)(value));
			}
		}
	}
}
