/*
 * Writes an enum value to an XmlWriter by finding the helper method that handles its exact enum
 * type. WriteEnum compares the value's runtime type with a fixed list of enum types, one after
 * another. On the first match it converts the value to that enum type and passes it, with the same
 * writer, to that type's static helper, then returns. When no type matches, the method returns
 * without writing anything and without raising an error. No state is kept between calls, so calls
 * can come in any order.
 */
using System;
using System.Xml;
using Rebex.Exchange;
namespace wvrtm {
	/// <summary>
	/// Holds no fields and only a static method, so it never needs an instance and keeps no state
	/// between calls.
	/// </summary>
	internal class EnumXmlWriter {
		/// <summary>
		/// Takes the enum as System.Enum, so the value arrives boxed, and matches it against
		/// concrete enum types one at a time. A null value throws NullReferenceException at the
		/// first GetType call, before any helper runs. The writer is passed on without any check
		/// here. An enum type missing from the chain leaves the writer untouched, and the caller
		/// gets no sign of it.
		/// </summary>
		public static void WriteEnum(XmlWriter writer, Enum value) {
			// The test uses == on Type, so it matches only the exact enum type. Each enum value
			// has exactly one runtime type, so at most one branch can ever match. The order of the
			// branches sets how many comparisons run before a match: a value of this first type
			// needs one, and one of the last type needs all of them.
			if (value.GetType() == typeof(roove)) {
				// Casting through object unboxes the value to its concrete enum type. The GetType
				// test just above guarantees the types agree, so the unboxing cannot throw
				// InvalidCastException. The typed value then goes to the helper made for that
				// type, together with the caller's writer.
				muevp.lzjsh(writer, (roove)(object)value);
				// Returning at once stops control from reaching the later tests, which could not
				// match anyway. It also makes the cost of a call depend only on where the type
				// sits in the chain.
				return;
			}
			// Every following block repeats the same three steps: an exact type test, an unboxing
			// cast guarded by that test, and a call to the matching helper. To support a new enum
			// type, add a block of the same shape with its own type in both the test and the cast.
			if (value.GetType() == typeof(ppydt)) {
				fnwbf.lnfai(writer, (ppydt)(object)value);
				return;
			}
			if (value.GetType() == typeof(gemdv)) {
				wngxi.qazsu(writer, (gemdv)(object)value);
				return;
			}
			if (value.GetType() == typeof(umgfq)) {
				ymgay.rjbkz(writer, (umgfq)(object)value);
				return;
			}
			if (value.GetType() == typeof(bbgua)) {
				nhtih.eryzh(writer, (bbgua)(object)value);
				return;
			}
			if (value.GetType() == typeof(twkde)) {
				cgqug.xvsuu(writer, (twkde)(object)value);
				return;
			}
			if (value.GetType() == typeof(ilyjj)) {
				ewnrf.trcju(writer, (ilyjj)(object)value);
				return;
			}
			if (value.GetType() == typeof(kxnea)) {
				vgcfi.vwyqe(writer, (kxnea)(object)value);
				return;
			}
			if (value.GetType() == typeof(dolyn)) {
				qepmw.dinrj(writer, (dolyn)(object)value);
				return;
			}
			// A value whose type appears further down, for example bbyur, first fails each of the
			// earlier exact-type tests. It then matches here, is unboxed to bbyur, and is handed
			// to zcctg.labev.
			if (value.GetType() == typeof(bbyur)) {
				zcctg.labev(writer, (bbyur)(object)value);
				return;
			}
			if (value.GetType() == typeof(wavrx)) {
				inojq.esocp(writer, (wavrx)(object)value);
				return;
			}
			if (value.GetType() == typeof(gslio)) {
				hlqru.tjpvm(writer, (gslio)(object)value);
				return;
			}
			if (value.GetType() == typeof(jxtme)) {
				qxggn.fivlq(writer, (jxtme)(object)value);
				return;
			}
			if (value.GetType() == typeof(ezwtq)) {
				oecas.axslp(writer, (ezwtq)(object)value);
				return;
			}
			if (value.GetType() == typeof(gqyfi)) {
				kljde.ckenz(writer, (gqyfi)(object)value);
				return;
			}
			if (value.GetType() == typeof(jabvb)) {
				clbfr.vuhlf(writer, (jabvb)(object)value);
				return;
			}
			if (value.GetType() == typeof(pexch)) {
				rxfsd.pbech(writer, (pexch)(object)value);
				return;
			}
			if (value.GetType() == typeof(nzllx)) {
				zazna.skfkm(writer, (nzllx)(object)value);
				return;
			}
			if (value.GetType() == typeof(caegq)) {
				fvtnb.ftgzf(writer, (caegq)(object)value);
				return;
			}
			// This branch works the same way as the others. The exact type check on
			// SensitivityChoicesType guards the cast, and lelzm.pxyhg receives the unboxed value
			// with the same writer.
			if (value.GetType() == typeof(SensitivityChoicesType)) {
				lelzm.pxyhg(writer, (SensitivityChoicesType)(object)value);
				return;
			}
			if (value.GetType() == typeof(eurvr)) {
				dbvfu.nrpvk(writer, (eurvr)(object)value);
				return;
			}
			if (value.GetType() == typeof(dhfer)) {
				uzkjq.tkpin(writer, (dhfer)(object)value);
				return;
			}
			if (value.GetType() == typeof(jpnec)) {
				inypn.rubnr(writer, (jpnec)(object)value);
				return;
			}
			if (value.GetType() == typeof(bdkbc)) {
				wdrhe.klxym(writer, (bdkbc)(object)value);
				return;
			}
			if (value.GetType() == typeof(jndkn)) {
				uzgyv.qdcyr(writer, (jndkn)(object)value);
				return;
			}
			if (value.GetType() == typeof(ykacx)) {
				rkvui.pnkmv(writer, (ykacx)(object)value);
				return;
			}
			if (value.GetType() == typeof(juiza)) {
				ppjlz.ekkws(writer, (juiza)(object)value);
				return;
			}
			if (value.GetType() == typeof(zfold)) {
				gbdqr.kgcab(writer, (zfold)(object)value);
				return;
			}
			if (value.GetType() == typeof(xnjwb)) {
				qfvlz.ackio(writer, (xnjwb)(object)value);
				return;
			}
			if (value.GetType() == typeof(yqbzf)) {
				zmpcj.cxsbt(writer, (yqbzf)(object)value);
				return;
			}
			if (value.GetType() == typeof(quvjd)) {
				sgjvm.opqmf(writer, (quvjd)(object)value);
				return;
			}
			if (value.GetType() == typeof(hrutk)) {
				flisa.ewevd(writer, (hrutk)(object)value);
				return;
			}
			if (value.GetType() == typeof(exmck)) {
				oqopi.qlcac(writer, (exmck)(object)value);
				return;
			}
			if (value.GetType() == typeof(sktoe)) {
				dosyh.ofukz(writer, (sktoe)(object)value);
				return;
			}
			if (value.GetType() == typeof(fcima)) {
				nygzo.hganw(writer, (fcima)(object)value);
				return;
			}
			if (value.GetType() == typeof(ptuxk)) {
				wmhnf.laurv(writer, (ptuxk)(object)value);
				return;
			}
			if (value.GetType() == typeof(danjn)) {
				dsdgy.cmamc(writer, (danjn)(object)value);
				return;
			}
			if (value.GetType() == typeof(ykzbg)) {
				dbsnh.uyvlo(writer, (ykzbg)(object)value);
				return;
			}
			// The position in the chain does not affect the result, only the number of comparisons
			// made first. Moving a block up or down leaves the output the same, because only one
			// type test can be true for a given value.
			if (value.GetType() == typeof(xeolb)) {
				tjyhm.qxubp(writer, (xeolb)(object)value);
				return;
			}
			if (value.GetType() == typeof(sfsmu)) {
				zlhfq.cezrq(writer, (sfsmu)(object)value);
				return;
			}
			if (value.GetType() == typeof(btjvq)) {
				pqtco.bbnif(writer, (btjvq)(object)value);
				return;
			}
			if (value.GetType() == typeof(thopq)) {
				qnnau.xypae(writer, (thopq)(object)value);
				return;
			}
			if (value.GetType() == typeof(nkkzs)) {
				gpeoi.sxced(writer, (nkkzs)(object)value);
				return;
			}
			if (value.GetType() == typeof(ptgii)) {
				eadwe.qqyvc(writer, (ptgii)(object)value);
				return;
			}
			if (value.GetType() == typeof(dfvxt)) {
				auhve.psoxz(writer, (dfvxt)(object)value);
				return;
			}
			if (value.GetType() == typeof(mbtrs)) {
				vhqvo.jgtrs(writer, (mbtrs)(object)value);
				return;
			}
			if (value.GetType() == typeof(qofdr)) {
				powes.sqikc(writer, (qofdr)(object)value);
				return;
			}
			if (value.GetType() == typeof(zrtqo)) {
				dtfzu.rczwk(writer, (zrtqo)(object)value);
				return;
			}
			if (value.GetType() == typeof(xwboe)) {
				qdkkd.knipv(writer, (xwboe)(object)value);
				return;
			}
			if (value.GetType() == typeof(przkt)) {
				glhew.yprdr(writer, (przkt)(object)value);
				return;
			}
			if (value.GetType() == typeof(ynexw)) {
				soelz.xojdk(writer, (ynexw)(object)value);
				return;
			}
			if (value.GetType() == typeof(nxvnf)) {
				bksyr.yxzwi(writer, (nxvnf)(object)value);
				return;
			}
			if (value.GetType() == typeof(rnnjj)) {
				bblgb.rfmhs(writer, (rnnjj)(object)value);
				return;
			}
			if (value.GetType() == typeof(euvku)) {
				yeram.vuqhw(writer, (euvku)(object)value);
				return;
			}
			if (value.GetType() == typeof(ocezs)) {
				oexwi.aeugh(writer, (ocezs)(object)value);
				return;
			}
			if (value.GetType() == typeof(xrzcy)) {
				ayjwj.cmkhf(writer, (xrzcy)(object)value);
				return;
			}
			if (value.GetType() == typeof(ilzmn)) {
				ahcjs.ckqxv(writer, (ilzmn)(object)value);
				return;
			}
			if (value.GetType() == typeof(smwng)) {
				fyfga.etppl(writer, (smwng)(object)value);
				return;
			}
			if (value.GetType() == typeof(vsfpm)) {
				hsevi.saeiv(writer, (vsfpm)(object)value);
				return;
			}
			if (value.GetType() == typeof(hdvvn)) {
				ogyxt.uquhi(writer, (hdvvn)(object)value);
				return;
			}
			if (value.GetType() == typeof(rknqm)) {
				nnamh.svbuj(writer, (rknqm)(object)value);
				return;
			}
			if (value.GetType() == typeof(cfpmf)) {
				qwmvi.ehkpq(writer, (cfpmf)(object)value);
				return;
			}
			if (value.GetType() == typeof(xkvie)) {
				dacss.swlej(writer, (xkvie)(object)value);
				return;
			}
			// Each helper is called with the writer exactly as the caller passed it. Any elements
			// or attributes the helper writes therefore land at the writer's current position, and
			// this method adds nothing before or after.
			if (value.GetType() == typeof(qblwh)) {
				zmppu.xxpwe(writer, (qblwh)(object)value);
				return;
			}
			if (value.GetType() == typeof(kbqjt)) {
				jnlkv.ijwda(writer, (kbqjt)(object)value);
				return;
			}
			if (value.GetType() == typeof(nazef)) {
				japhu.uueuk(writer, (nazef)(object)value);
				return;
			}
			if (value.GetType() == typeof(sxkmf)) {
				kafii.fyheo(writer, (sxkmf)(object)value);
				return;
			}
			if (value.GetType() == typeof(yongb)) {
				rwcyi.htuup(writer, (yongb)(object)value);
				return;
			}
			if (value.GetType() == typeof(litbu)) {
				raokg.jjuju(writer, (litbu)(object)value);
				return;
			}
			if (value.GetType() == typeof(hktif)) {
				tfdko.wdeqg(writer, (hktif)(object)value);
				return;
			}
			if (value.GetType() == typeof(vvsnl)) {
				rudkz.svrtq(writer, (vvsnl)(object)value);
				return;
			}
			if (value.GetType() == typeof(lltcq)) {
				gjolr.brpyn(writer, (lltcq)(object)value);
				return;
			}
			if (value.GetType() == typeof(lzctx)) {
				ipfis.igdxl(writer, (lzctx)(object)value);
				return;
			}
			if (value.GetType() == typeof(hxtkg)) {
				juuxw.tmhbg(writer, (hxtkg)(object)value);
				return;
			}
			if (value.GetType() == typeof(zhuyb)) {
				jckmb.gzgae(writer, (zhuyb)(object)value);
				return;
			}
			if (value.GetType() == typeof(lgdha)) {
				xorwd.bgibs(writer, (lgdha)(object)value);
				return;
			}
			if (value.GetType() == typeof(xtwkr)) {
				gksmd.iqjiw(writer, (xtwkr)(object)value);
				return;
			}
			if (value.GetType() == typeof(rdasr)) {
				wfddd.xvzik(writer, (rdasr)(object)value);
				return;
			}
			if (value.GetType() == typeof(uucvx)) {
				wqdnk.rbanx(writer, (uucvx)(object)value);
				return;
			}
			if (value.GetType() == typeof(pgenj)) {
				eidov.bqvbo(writer, (pgenj)(object)value);
				return;
			}
			if (value.GetType() == typeof(szzlg)) {
				uauaa.wcpyu(writer, (szzlg)(object)value);
				return;
			}
			if (value.GetType() == typeof(yhoga)) {
				mdwbu.vqkvy(writer, (yhoga)(object)value);
				return;
			}
			if (value.GetType() == typeof(jupbr)) {
				waxlr.wfnzq(writer, (jupbr)(object)value);
				return;
			}
			if (value.GetType() == typeof(ysfev)) {
				orfdp.pkcct(writer, (ysfev)(object)value);
				return;
			}
			if (value.GetType() == typeof(fnfoy)) {
				uiqly.bcbpq(writer, (fnfoy)(object)value);
				return;
			}
			if (value.GetType() == typeof(iwivb)) {
				aezmx.isrcl(writer, (iwivb)(object)value);
				return;
			}
			if (value.GetType() == typeof(hfqrm)) {
				ffanp.nsnxl(writer, (hfqrm)(object)value);
				return;
			}
			if (value.GetType() == typeof(zmdkp)) {
				dbwef.ggjah(writer, (zmdkp)(object)value);
				return;
			}
			// The same type and cast appear twice in each block. If the test and the cast name
			// different enum types, the cast would throw at run time instead of falling through,
			// so keep the two in step when editing.
			if (value.GetType() == typeof(pptky)) {
				rhfpv.dbytq(writer, (pptky)(object)value);
				return;
			}
			if (value.GetType() == typeof(sicvp)) {
				gtjrl.vujmy(writer, (sicvp)(object)value);
				return;
			}
			if (value.GetType() == typeof(esxoz)) {
				eddoe.ahdsr(writer, (esxoz)(object)value);
				return;
			}
			if (value.GetType() == typeof(wpuhm)) {
				hjqls.jtbvw(writer, (wpuhm)(object)value);
				return;
			}
			if (value.GetType() == typeof(igqyr)) {
				ncwiq.ztfbb(writer, (igqyr)(object)value);
				return;
			}
			if (value.GetType() == typeof(qjert)) {
				cbwzj.xqekz(writer, (qjert)(object)value);
				return;
			}
			if (value.GetType() == typeof(tfvbs)) {
				zwyze.cwlqv(writer, (tfvbs)(object)value);
				return;
			}
			if (value.GetType() == typeof(javxy)) {
				fxvcv.hwtzb(writer, (javxy)(object)value);
				return;
			}
			if (value.GetType() == typeof(rcwxy)) {
				dyrtv.epjum(writer, (rcwxy)(object)value);
				return;
			}
			if (value.GetType() == typeof(wiweg)) {
				ilztx.biwnx(writer, (wiweg)(object)value);
				return;
			}
			if (value.GetType() == typeof(peolv)) {
				fwwki.pezpb(writer, (peolv)(object)value);
				return;
			}
			if (value.GetType() == typeof(dxzxg)) {
				bcifz.zsedk(writer, (dxzxg)(object)value);
				return;
			}
			if (value.GetType() == typeof(iqxng)) {
				ndhnb.gyrwb(writer, (iqxng)(object)value);
				return;
			}
			if (value.GetType() == typeof(zcdml)) {
				skdia.pnvkc(writer, (zcdml)(object)value);
				return;
			}
			if (value.GetType() == typeof(vptgi)) {
				jxwqu.igttm(writer, (vptgi)(object)value);
				return;
			}
			if (value.GetType() == typeof(mcztq)) {
				bneno.qxgps(writer, (mcztq)(object)value);
				return;
			}
			if (value.GetType() == typeof(fqsfu)) {
				pvnmh.jtaoc(writer, (fqsfu)(object)value);
				return;
			}
			if (value.GetType() == typeof(hsjho)) {
				bjqol.xegzv(writer, (hsjho)(object)value);
				return;
			}
			if (value.GetType() == typeof(hjwrj)) {
				bfren.gykls(writer, (hjwrj)(object)value);
				return;
			}
			if (value.GetType() == typeof(gevsq)) {
				oybuy.mirtq(writer, (gevsq)(object)value);
				return;
			}
			if (value.GetType() == typeof(gfdau)) {
				dstmr.uqbom(writer, (gfdau)(object)value);
				return;
			}
			if (value.GetType() == typeof(zpbip)) {
				nktfp.qbriy(writer, (zpbip)(object)value);
				return;
			}
			if (value.GetType() == typeof(vancs)) {
				wszyt.hdhou(writer, (vancs)(object)value);
				return;
			}
			if (value.GetType() == typeof(mepuq)) {
				fkmis.baxso(writer, (mepuq)(object)value);
				return;
			}
			if (value.GetType() == typeof(uumjd)) {
				ieekk.cgjpj(writer, (uumjd)(object)value);
				return;
			}
			// Values of an enum type listed here but holding a number that matches none of its
			// named members still pass this test, because only the type is checked. They are
			// handed to the helper like any other value.
			if (value.GetType() == typeof(nywmp)) {
				jisoj.gxfzn(writer, (nywmp)(object)value);
				return;
			}
			if (value.GetType() == typeof(kzfzt)) {
				sdduv.raezj(writer, (kzfzt)(object)value);
				return;
			}
			if (value.GetType() == typeof(tsmgj)) {
				trlnx.gglpn(writer, (tsmgj)(object)value);
				return;
			}
			if (value.GetType() == typeof(huqaq)) {
				ssfan.yniyg(writer, (huqaq)(object)value);
				return;
			}
			if (value.GetType() == typeof(liaia)) {
				tvloc.cdern(writer, (liaia)(object)value);
				return;
			}
			if (value.GetType() == typeof(plcxn)) {
				dusvf.fuwhx(writer, (plcxn)(object)value);
				return;
			}
			if (value.GetType() == typeof(zuihv)) {
				ospve.xwlow(writer, (zuihv)(object)value);
				return;
			}
			if (value.GetType() == typeof(comoy)) {
				vajnn.xklxx(writer, (comoy)(object)value);
				return;
			}
			if (value.GetType() == typeof(anbek)) {
				ilxhj.ewonp(writer, (anbek)(object)value);
				return;
			}
			if (value.GetType() == typeof(xoqhk)) {
				vsdbk.jlrvu(writer, (xoqhk)(object)value);
				return;
			}
			if (value.GetType() == typeof(bosur)) {
				grghk.zmwda(writer, (bosur)(object)value);
				return;
			}
			if (value.GetType() == typeof(dnund)) {
				svqed.cmjqi(writer, (dnund)(object)value);
				return;
			}
			if (value.GetType() == typeof(nvudo)) {
				vdeck.ktvai(writer, (nvudo)(object)value);
				return;
			}
			if (value.GetType() == typeof(tqgva)) {
				nskig.vyuhn(writer, (tqgva)(object)value);
				return;
			}
			// This is the last type test in the chain. A value of any enum type not checked so
			// far, including this one if it does not match, reaches the end of the method with
			// nothing written.
			if (value.GetType() == typeof(cvrmr)) {
				// No return follows this call because it is the last statement that can run.
				// Control leaves the method right after the helper returns. Adding a new block
				// after this one would call for a return here, so that a matched value does not go
				// on to run the new test.
				doxhi.gdpzi(writer, (cvrmr)(object)value);
			}
		}
	}
}
