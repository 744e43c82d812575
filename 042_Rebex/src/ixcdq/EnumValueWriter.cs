/*
 * Serializes a boxed enum value into XML by picking, from its exact runtime type, the static
 * handler method for that enum and passing it the same XmlWriter. Write is a flat chain of 128
 * type tests. The first test that matches casts the value back to its concrete enum type, calls
 * that handler and returns, so at most one handler runs per call. The class keeps no state and
 * makes no writer calls of its own. Where the output lands in the document therefore depends
 * entirely on the position the caller has already brought the writer to.
 */
namespace ixcdq {
	/// <summary>
	/// Stateless: the only member is a static method that reads and writes no fields, so calls made
	/// through this class share nothing with one another.
	/// </summary>
	internal class EnumValueWriter {
		/// <summary>
		/// value must not be null, because the first test calls value.GetType(), which throws
		/// NullReferenceException before any comparison is made. If the enum type has no test
		/// below, the value falls through every test and the method returns having written nothing,
		/// with no exception to signal it. writer is only handed on to the handlers and is never
		/// checked here.
		/// </summary>
		public static void Write(global::System.Xml.XmlWriter writer, global::System.Enum value) {
			// GetType on a boxed enum yields the enum type itself, not its underlying integer
			// type. The comparison is exact type equality rather than an assignability check. Enum
			// types cannot be derived from, so this test matches only values declared with exactly
			// this enum type. Each later test calls GetType again, but a given value always
			// returns the same Type object, so every test compares against the same type.
			if (value.GetType() == typeof(gncrj)) {
				// The cast through object unboxes the value to its concrete enum. The test above
				// has just proved the exact type, so this unboxing cannot throw
				// InvalidCastException. The handler therefore receives a strongly typed value
				// instead of a System.Enum.
				ogrrc.hjawa(writer, (gncrj)(object)value);
				// Returning right after the handler stops the remaining tests from running. No two
				// tests in this chain name the same type, so the early return saves comparisons
				// and does not change the output. If a duplicate test were ever added, only the
				// first occurrence would be reachable.
				return;
			}
			if (value.GetType() == typeof(swzwm)) {
				yvjrh.nzmry(writer, (swzwm)(object)value);
				return;
			}
			if (value.GetType() == typeof(mwcad)) {
				bmwvv.soczv(writer, (mwcad)(object)value);
				return;
			}
			if (value.GetType() == typeof(odaan)) {
				wcrzg.fcdfx(writer, (odaan)(object)value);
				return;
			}
			// Branch order decides only how many comparisons a value pays: the type tested k-th in
			// the chain is found after k-1 misses. For example, this qdirq test is the fifth, so a
			// qdirq value goes through five GetType comparisons before its handler runs.
			if (value.GetType() == typeof(qdirq)) {
				cejlm.tryra(writer, (qdirq)(object)value);
				return;
			}
			if (value.GetType() == typeof(sylty)) {
				wztua.tbjhh(writer, (sylty)(object)value);
				return;
			}
			if (value.GetType() == typeof(wbxyl)) {
				dxzee.dgkgn(writer, (wbxyl)(object)value);
				return;
			}
			if (value.GetType() == typeof(tzoio)) {
				dfvnn.jeipy(writer, (tzoio)(object)value);
				return;
			}
			if (value.GetType() == typeof(zzoht)) {
				swvkt.mugss(writer, (zzoht)(object)value);
				return;
			}
			if (value.GetType() == typeof(egmmc)) {
				xjxfe.whtap(writer, (egmmc)(object)value);
				return;
			}
			if (value.GetType() == typeof(xipwk)) {
				cziwo.xcjip(writer, (xipwk)(object)value);
				return;
			}
			if (value.GetType() == typeof(jpela)) {
				dftbo.izjpq(writer, (jpela)(object)value);
				return;
			}
			if (value.GetType() == typeof(mcvec)) {
				yzfbk.uchlq(writer, (mcvec)(object)value);
				return;
			}
			if (value.GetType() == typeof(yexhq)) {
				fsoml.cjkvj(writer, (yexhq)(object)value);
				return;
			}
			if (value.GetType() == typeof(tfcob)) {
				yyrnu.oyede(writer, (tfcob)(object)value);
				return;
			}
			if (value.GetType() == typeof(ajxxz)) {
				tqczy.cgjcr(writer, (ajxxz)(object)value);
				return;
			}
			if (value.GetType() == typeof(zdnxw)) {
				easeg.bzdjj(writer, (zdnxw)(object)value);
				return;
			}
			if (value.GetType() == typeof(gpogi)) {
				qvnyv.lzbjo(writer, (gpogi)(object)value);
				return;
			}
			if (value.GetType() == typeof(kjkxc)) {
				jmwrx.vfyho(writer, (kjkxc)(object)value);
				return;
			}
			// This is the one type in the chain named with a fully qualified global:: path outside
			// the ixcdq namespace. It is dispatched exactly like the rest, with an exact-type
			// test, an unboxing cast and its own handler.
			if (value.GetType() == typeof(global::Rebex.Exchange.SensitivityChoicesType)) {
				zqngs.akndq(writer, (global::Rebex.Exchange.SensitivityChoicesType)(object)value);
				return;
			}
			if (value.GetType() == typeof(zkock)) {
				lqomk.ikqcb(writer, (zkock)(object)value);
				return;
			}
			if (value.GetType() == typeof(bqkvt)) {
				lysvd.kdtxu(writer, (bqkvt)(object)value);
				return;
			}
			if (value.GetType() == typeof(xxuvc)) {
				gbzjr.pahbt(writer, (xxuvc)(object)value);
				return;
			}
			if (value.GetType() == typeof(cfwtd)) {
				icftt.onkpb(writer, (cfwtd)(object)value);
				return;
			}
			if (value.GetType() == typeof(sgoqm)) {
				envkg.yujvr(writer, (sgoqm)(object)value);
				return;
			}
			if (value.GetType() == typeof(zusdi)) {
				czfpe.anunb(writer, (zusdi)(object)value);
				return;
			}
			if (value.GetType() == typeof(prkhl)) {
				ptetb.bpkfl(writer, (prkhl)(object)value);
				return;
			}
			if (value.GetType() == typeof(tkrqd)) {
				ghhlg.cghlc(writer, (tkrqd)(object)value);
				return;
			}
			if (value.GetType() == typeof(rqcou)) {
				wmzxq.zvlil(writer, (rqcou)(object)value);
				return;
			}
			if (value.GetType() == typeof(lczyc)) {
				kpqhf.hltqh(writer, (lczyc)(object)value);
				return;
			}
			if (value.GetType() == typeof(syoba)) {
				hhdif.hzcyt(writer, (syoba)(object)value);
				return;
			}
			if (value.GetType() == typeof(vbmwt)) {
				klnrw.scefd(writer, (vbmwt)(object)value);
				return;
			}
			// To support another enum, add a test of this same shape anywhere in the chain.
			// Leaving a type out is caught neither at compile time nor at run time, because values
			// of that type are simply skipped with no output.
			if (value.GetType() == typeof(zmcow)) {
				txklr.kpiew(writer, (zmcow)(object)value);
				return;
			}
			if (value.GetType() == typeof(nwghn)) {
				chcee.yidyt(writer, (nwghn)(object)value);
				return;
			}
			if (value.GetType() == typeof(nccys)) {
				// The ptetb called here is a member invoked on jqhza. It is not the class ptetb
				// whose bpkfl method handles prkhl values earlier in the chain.
				jqhza.ptetb(writer, (nccys)(object)value);
				return;
			}
			if (value.GetType() == typeof(acloa)) {
				fqizt.hhybk(writer, (acloa)(object)value);
				return;
			}
			if (value.GetType() == typeof(ixcpl)) {
				oseyk.mldbr(writer, (ixcpl)(object)value);
				return;
			}
			if (value.GetType() == typeof(pjazk)) {
				btxpp.vxurs(writer, (pjazk)(object)value);
				return;
			}
			if (value.GetType() == typeof(zvizm)) {
				tnydm.czzmh(writer, (zvizm)(object)value);
				return;
			}
			if (value.GetType() == typeof(edzhp)) {
				iddlx.aqvxx(writer, (edzhp)(object)value);
				return;
			}
			if (value.GetType() == typeof(mzdrf)) {
				ndxss.dtaxr(writer, (mzdrf)(object)value);
				return;
			}
			if (value.GetType() == typeof(eedrg)) {
				jtslt.zjiky(writer, (eedrg)(object)value);
				return;
			}
			if (value.GetType() == typeof(iamop)) {
				nvoio.ypvxa(writer, (iamop)(object)value);
				return;
			}
			if (value.GetType() == typeof(cikvr)) {
				izuvd.pzczi(writer, (cikvr)(object)value);
				return;
			}
			if (value.GetType() == typeof(ytpyt)) {
				ibqeb.rexjr(writer, (ytpyt)(object)value);
				return;
			}
			if (value.GetType() == typeof(gzzrv)) {
				qlzck.wifyu(writer, (gzzrv)(object)value);
				return;
			}
			if (value.GetType() == typeof(xyugj)) {
				gqeht.lidlr(writer, (xyugj)(object)value);
				return;
			}
			if (value.GetType() == typeof(hziij)) {
				zxfze.ixhvm(writer, (hziij)(object)value);
				return;
			}
			if (value.GetType() == typeof(abfuw)) {
				ciyeo.okdhd(writer, (abfuw)(object)value);
				return;
			}
			if (value.GetType() == typeof(byswu)) {
				izrjq.xvfyo(writer, (byswu)(object)value);
				return;
			}
			if (value.GetType() == typeof(noxqt)) {
				djgoi.oqyos(writer, (noxqt)(object)value);
				return;
			}
			if (value.GetType() == typeof(mshtm)) {
				yqijs.nmuwm(writer, (mshtm)(object)value);
				return;
			}
			if (value.GetType() == typeof(cgecf)) {
				kjqks.fxdft(writer, (cgecf)(object)value);
				return;
			}
			if (value.GetType() == typeof(hxfvo)) {
				filka.xxxpw(writer, (hxfvo)(object)value);
				return;
			}
			if (value.GetType() == typeof(feuhp)) {
				gutkw.xtxtt(writer, (feuhp)(object)value);
				return;
			}
			if (value.GetType() == typeof(hwjru)) {
				tfrap.ivsve(writer, (hwjru)(object)value);
				return;
			}
			if (value.GetType() == typeof(poqjy)) {
				kxbms.hunmf(writer, (poqjy)(object)value);
				return;
			}
			if (value.GetType() == typeof(ijjgq)) {
				esoin.glyzj(writer, (ijjgq)(object)value);
				return;
			}
			if (value.GetType() == typeof(ileav)) {
				kgqky.bnypx(writer, (ileav)(object)value);
				return;
			}
			if (value.GetType() == typeof(tovqa)) {
				ijjgj.cnnsy(writer, (tovqa)(object)value);
				return;
			}
			if (value.GetType() == typeof(yenge)) {
				ecmnn.hyhzn(writer, (yenge)(object)value);
				return;
			}
			if (value.GetType() == typeof(mhokt)) {
				osnnz.dabgs(writer, (mhokt)(object)value);
				return;
			}
			if (value.GetType() == typeof(rdzfm)) {
				ixwvp.tydnr(writer, (rdzfm)(object)value);
				return;
			}
			// zzfvf is the 64th of the 128 tests, the midpoint of the chain. A zzfvf value is
			// rejected by the 63 tests above before this one matches.
			if (value.GetType() == typeof(zzfvf)) {
				htwkf.xjmqz(writer, (zzfvf)(object)value);
				return;
			}
			if (value.GetType() == typeof(pcqsv)) {
				vxedm.dtdvm(writer, (pcqsv)(object)value);
				return;
			}
			if (value.GetType() == typeof(wkmqj)) {
				nteuy.aujjf(writer, (wkmqj)(object)value);
				return;
			}
			if (value.GetType() == typeof(kgkox)) {
				spxgw.lhkyt(writer, (kgkox)(object)value);
				return;
			}
			if (value.GetType() == typeof(mlcba)) {
				jgudw.ktrlm(writer, (mlcba)(object)value);
				return;
			}
			if (value.GetType() == typeof(zlaqy)) {
				sqgwc.oanyo(writer, (zlaqy)(object)value);
				return;
			}
			if (value.GetType() == typeof(uvtvd)) {
				nzomb.slumw(writer, (uvtvd)(object)value);
				return;
			}
			if (value.GetType() == typeof(gmsnf)) {
				ngeap.uvasd(writer, (gmsnf)(object)value);
				return;
			}
			if (value.GetType() == typeof(avvgy)) {
				grvkc.ozicg(writer, (avvgy)(object)value);
				return;
			}
			if (value.GetType() == typeof(qiexr)) {
				otnwr.kajxv(writer, (qiexr)(object)value);
				return;
			}
			if (value.GetType() == typeof(lndlf)) {
				yvlhl.hyndv(writer, (lndlf)(object)value);
				return;
			}
			if (value.GetType() == typeof(nhxhi)) {
				rigxk.qnhxg(writer, (nhxhi)(object)value);
				return;
			}
			if (value.GetType() == typeof(mcpgg)) {
				tidim.tucpl(writer, (mcpgg)(object)value);
				return;
			}
			if (value.GetType() == typeof(jococ)) {
				vnplu.dspoj(writer, (jococ)(object)value);
				return;
			}
			if (value.GetType() == typeof(ioutc)) {
				vrszo.lpldj(writer, (ioutc)(object)value);
				return;
			}
			if (value.GetType() == typeof(flkcz)) {
				itymy.yvvgz(writer, (flkcz)(object)value);
				return;
			}
			if (value.GetType() == typeof(oljyj)) {
				jvwnm.vyomi(writer, (oljyj)(object)value);
				return;
			}
			if (value.GetType() == typeof(urfvj)) {
				gvqps.uesgj(writer, (urfvj)(object)value);
				return;
			}
			if (value.GetType() == typeof(hhdgh)) {
				dcjrj.aovun(writer, (hhdgh)(object)value);
				return;
			}
			if (value.GetType() == typeof(qnpxh)) {
				ylvgj.euoat(writer, (qnpxh)(object)value);
				return;
			}
			if (value.GetType() == typeof(qdklp)) {
				imzit.poiqy(writer, (qdklp)(object)value);
				return;
			}
			if (value.GetType() == typeof(fevwj)) {
				iulmw.xmliv(writer, (fevwj)(object)value);
				return;
			}
			if (value.GetType() == typeof(eaqku)) {
				zvsbt.bofiz(writer, (eaqku)(object)value);
				return;
			}
			if (value.GetType() == typeof(mswok)) {
				ttmvs.koapk(writer, (mswok)(object)value);
				return;
			}
			if (value.GetType() == typeof(oqirl)) {
				ifnuh.lysks(writer, (oqirl)(object)value);
				return;
			}
			if (value.GetType() == typeof(sxcqq)) {
				xhddm.opyax(writer, (sxcqq)(object)value);
				return;
			}
			if (value.GetType() == typeof(onuca)) {
				bhnhv.msugc(writer, (onuca)(object)value);
				return;
			}
			if (value.GetType() == typeof(hxeuo)) {
				jvhdz.sasji(writer, (hxeuo)(object)value);
				return;
			}
			if (value.GetType() == typeof(qxyab)) {
				wlevp.gjpvu(writer, (qxyab)(object)value);
				return;
			}
			if (value.GetType() == typeof(hssfd)) {
				cugxs.wnofm(writer, (hssfd)(object)value);
				return;
			}
			if (value.GetType() == typeof(gyfre)) {
				jjgwa.jlxuj(writer, (gyfre)(object)value);
				return;
			}
			if (value.GetType() == typeof(xknkf)) {
				fcney.yvbdc(writer, (xknkf)(object)value);
				return;
			}
			if (value.GetType() == typeof(rgglh)) {
				uawsq.iwwqs(writer, (rgglh)(object)value);
				return;
			}
			if (value.GetType() == typeof(sknyq)) {
				ttktb.ztpxq(writer, (sknyq)(object)value);
				return;
			}
			if (value.GetType() == typeof(mhhja)) {
				fnpxk.yxwtl(writer, (mhhja)(object)value);
				return;
			}
			if (value.GetType() == typeof(yyfqn)) {
				cmiys.apvdv(writer, (yyfqn)(object)value);
				return;
			}
			// Every handler call follows one pattern: the writer comes first and the unboxed value
			// second, and the handler's return value, if any, is ignored. A handler that throws
			// propagates out of Write unchanged, since nothing here catches exceptions.
			if (value.GetType() == typeof(foxwn)) {
				kbtsg.slzsi(writer, (foxwn)(object)value);
				return;
			}
			if (value.GetType() == typeof(rhfvf)) {
				usknt.draim(writer, (rhfvf)(object)value);
				return;
			}
			if (value.GetType() == typeof(arcnf)) {
				kyqar.csyxi(writer, (arcnf)(object)value);
				return;
			}
			if (value.GetType() == typeof(gjipd)) {
				yjxui.zrxyl(writer, (gjipd)(object)value);
				return;
			}
			if (value.GetType() == typeof(ouxrh)) {
				dfeyo.glggi(writer, (ouxrh)(object)value);
				return;
			}
			if (value.GetType() == typeof(ykdzu)) {
				jndgx.mennj(writer, (ykdzu)(object)value);
				return;
			}
			if (value.GetType() == typeof(bjvfd)) {
				unziz.amlef(writer, (bjvfd)(object)value);
				return;
			}
			if (value.GetType() == typeof(zlyof)) {
				mndjn.srmba(writer, (zlyof)(object)value);
				return;
			}
			if (value.GetType() == typeof(jzfse)) {
				xfizf.szsuu(writer, (jzfse)(object)value);
				return;
			}
			if (value.GetType() == typeof(oftjw)) {
				fhdjh.fylza(writer, (oftjw)(object)value);
				return;
			}
			if (value.GetType() == typeof(mvjcb)) {
				mshxd.kxdke(writer, (mvjcb)(object)value);
				return;
			}
			if (value.GetType() == typeof(vtcvm)) {
				ncylf.sjwvd(writer, (vtcvm)(object)value);
				return;
			}
			if (value.GetType() == typeof(rzxkb)) {
				jplif.dhyee(writer, (rzxkb)(object)value);
				return;
			}
			if (value.GetType() == typeof(hwayl)) {
				dhrgj.oqzke(writer, (hwayl)(object)value);
				return;
			}
			if (value.GetType() == typeof(bvpnc)) {
				yjlwe.faqoq(writer, (bvpnc)(object)value);
				return;
			}
			if (value.GetType() == typeof(qkkdr)) {
				kiztp.poefn(writer, (qkkdr)(object)value);
				return;
			}
			if (value.GetType() == typeof(aewkj)) {
				aakbj.dnxqk(writer, (aewkj)(object)value);
				return;
			}
			if (value.GetType() == typeof(jbiqb)) {
				gxyvo.fsbxz(writer, (jbiqb)(object)value);
				return;
			}
			if (value.GetType() == typeof(dprdn)) {
				isslo.ubxny(writer, (dprdn)(object)value);
				return;
			}
			if (value.GetType() == typeof(pnxhn)) {
				kgrsi.cpriw(writer, (pnxhn)(object)value);
				return;
			}
			if (value.GetType() == typeof(wvcsj)) {
				xbohr.sigxj(writer, (wvcsj)(object)value);
				return;
			}
			if (value.GetType() == typeof(enfsp)) {
				ewobz.clqrm(writer, (enfsp)(object)value);
				return;
			}
			if (value.GetType() == typeof(mqivr)) {
				nrsny.itkzw(writer, (mqivr)(object)value);
				return;
			}
			if (value.GetType() == typeof(zofqv)) {
				ovsdm.fxyid(writer, (zofqv)(object)value);
				return;
			}
			if (value.GetType() == typeof(heyst)) {
				bwkyv.uvohs(writer, (heyst)(object)value);
				return;
			}
			if (value.GetType() == typeof(efwtx)) {
				fejpa.bosfh(writer, (efwtx)(object)value);
				return;
			}
			if (value.GetType() == typeof(mzbby)) {
				eebxr.dymbf(writer, (mzbby)(object)value);
				return;
			}
			if (value.GetType() == typeof(qaost)) {
				freqn.bgkih(writer, (qaost)(object)value);
				return;
			}
			// The last of the 128 tests. An ihnnj value costs 128 comparisons before its handler
			// is reached. A value of any enum type not listed also makes all 128 comparisons, then
			// leaves the method through the closing brace with the writer untouched.
			if (value.GetType() == typeof(ihnnj)) {
				mzdxc.wwsqb(writer, (ihnnj)(object)value);
				return;
			}
		}
	}
}
