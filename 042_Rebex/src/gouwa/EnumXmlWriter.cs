/*
 * Turns a boxed enum value into XML by finding its exact runtime type and handing the writer and
 * the value to the one helper call paired with that type. Control runs through a single chain of
 * type tests. The first match does the work, and the method then returns. A value whose type is
 * not in the chain falls through and nothing is written. No state is kept between calls, so calls
 * may come in any order.
 */
using System;
using System.Xml;

namespace gouwa {
    /// <summary>
    /// Holds only the static dispatch method. There are no fields, so it keeps no state and needs
    /// no setup before the first call.
    /// </summary>
    internal class EnumXmlWriter {
		/// <summary>
		/// W is passed through to the chosen helper without being read or checked here. E must not
		/// be null, because the first test calls E.GetType() on it and a null E throws
		/// NullReferenceException before any branch runs. The method returns nothing, so callers
		/// get no signal of whether a branch matched.
		/// </summary>
		public static void WriteEnum(XmlWriter W, Enum E) {
			// Each test compares the exact runtime Type with ==, so matching depends only on the
			// concrete enum type and not on the numeric value. For example, a value of type zzigc
			// fails this test, passes the next one and goes to mtaxr.wyhct. E.GetType() is
			// evaluated again for every test that is reached.
			if (E.GetType() == typeof(zgnlx)) {
				// The cast unboxes E to the enum type just tested, so it cannot fail here. The
				// helper receives a strongly typed value instead of the general Enum.
				oekjr.nkjsb(W, (zgnlx) E);
			} else if (E.GetType() == typeof(zzigc)) {
				mtaxr.wyhct(W, (zzigc) E);
			} else if (E.GetType() == typeof(vitec)) {
				fguzp.fnfvr(W, (vitec) E);
			} else if (E.GetType() == typeof(idscl)) {
				qlavv.izheu(W, (idscl) E);
			} else if (E.GetType() == typeof(assvh)) {
				nlpzi.kqqcw(W, (assvh) E);
			} else if (E.GetType() == typeof(kqumi)) {
				dsuvm.qnwrg(W, (kqumi) E);
			} else if (E.GetType() == typeof(vghbv)) {
				iyigm.oljla(W, (vghbv) E);
			} else if (E.GetType() == typeof(uupfi)) {
				hljqj.vptpv(W, (uupfi) E);
			} else if (E.GetType() == typeof(bjdhh)) {
				xmesw.pghoe(W, (bjdhh) E);
			} else if (E.GetType() == typeof(kdjdh)) {
				hipki.yjtsv(W, (kdjdh) E);
			} else if (E.GetType() == typeof(jvawj)) {
				iyqjk.quguj(W, (jvawj) E);
			} else if (E.GetType() == typeof(vacwv)) {
				ayujy.oyesq(W, (vacwv) E);
			} else if (E.GetType() == typeof(iegpv)) {
				hgafn.evfqu(W, (iegpv) E);
			} else if (E.GetType() == typeof(ehywe)) {
				qhztl.incns(W, (ehywe) E);
			} else if (E.GetType() == typeof(albbo)) {
				ncxlw.jsafs(W, (albbo) E);
			} else if (E.GetType() == typeof(zughf)) {
				wjtgj.nvevn(W, (zughf) E);
			} else if (E.GetType() == typeof(pjlid)) {
				fmbjz.tsnuq(W, (pjlid) E);
			} else if (E.GetType() == typeof(hdzrz)) {
				fgfnn.beqka(W, (hdzrz) E);
			} else if (E.GetType() == typeof(koydl)) {
				ybelz.nncod(W, (koydl) E);
			} else if (E.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType)) {
				vnnxi.roxjt(W, (Rebex.Exchange.SensitivityChoicesType) E);
			} else if (E.GetType() == typeof(klozg)) {
				oukqq.trbph(W, (klozg) E);
			} else if (E.GetType() == typeof(zgipm)) {
				fxwnm.pedtq(W, (zgipm) E);
			} else if (E.GetType() == typeof(posxd)) {
				ejttz.fixqn(W, (posxd) E);
			} else if (E.GetType() == typeof(fjgqv)) {
				rhzzo.hqrwo(W, (fjgqv) E);
			} else if (E.GetType() == typeof(jjimr)) {
				csyfr.bcxrw(W, (jjimr) E);
			} else if (E.GetType() == typeof(mutxi)) {
				vufed.ilvxp(W, (mutxi) E);
			} else if (E.GetType() == typeof(styev)) {
				syxww.hatbl(W, (styev) E);
			} else if (E.GetType() == typeof(yrpar)) {
				ocrfh.wfzlo(W, (yrpar) E);
			} else if (E.GetType() == typeof(kbwtv)) {
				zlaqh.wnrle(W, (kbwtv) E);
			} else if (E.GetType() == typeof(kxxjq)) {
				lboge.ujcnn(W, (kxxjq) E);
			} else if (E.GetType() == typeof(vsouc)) {
				dzjhz.cktpb(W, (vsouc) E);
			} else if (E.GetType() == typeof(nchwi)) {
				cgqgz.dqqbt(W, (nchwi) E);
			} else if (E.GetType() == typeof(slokr)) {
				yamca.eaekf(W, (slokr) E);
			} else if (E.GetType() == typeof(frjon)) {
				sytew.esyhv(W, (frjon) E);
			} else if (E.GetType() == typeof(wydqm)) {
				zmrfu.eyukl(W, (wydqm) E);
			} else if (E.GetType() == typeof(vpzbs)) {
				jugft.wndls(W, (vpzbs) E);
			} else if (E.GetType() == typeof(haddl)) {
				mwguf.nixwx(W, (haddl) E);
			} else if (E.GetType() == typeof(oqajr)) {
				oihcx.cxzwf(W, (oqajr) E);
			} else if (E.GetType() == typeof(tusls)) {
				zmidu.sqfux(W, (tusls) E);
			} else if (E.GetType() == typeof(zqsiw)) {
				fqvwv.nxajd(W, (zqsiw) E);
			} else if (E.GetType() == typeof(jaadm)) {
				brxdg.qvcsi(W, (jaadm) E);
			} else if (E.GetType() == typeof(dvemo)) {
				fkncl.sjhrk(W, (dvemo) E);
			} else if (E.GetType() == typeof(wgnij)) {
				zpays.bzemz(W, (wgnij) E);
			} else if (E.GetType() == typeof(kqqqp)) {
				niicp.gbvro(W, (kqqqp) E);
			} else if (E.GetType() == typeof(ttjbe)) {
				vmuqf.xiizv(W, (ttjbe) E);
			} else if (E.GetType() == typeof(yexme)) {
				hfkzj.ggjqt(W, (yexme) E);
			} else if (E.GetType() == typeof(qsdji)) {
				ciawv.zhcyu(W, (qsdji) E);
			} else if (E.GetType() == typeof(rceek)) {
				snyfe.ptmtf(W, (rceek) E);
			} else if (E.GetType() == typeof(vidbg)) {
				xyarf.wvvjf(W, (vidbg) E);
			} else if (E.GetType() == typeof(qqvpl)) {
				sfblj.zjeql(W, (qqvpl) E);
			} else if (E.GetType() == typeof(qrzlm)) {
				hbrrk.jxhfa(W, (qrzlm) E);
			} else if (E.GetType() == typeof(jsndq)) {
				dmndf.kphlp(W, (jsndq) E);
			} else if (E.GetType() == typeof(smbzu)) {
				lydwj.fghae(W, (smbzu) E);
			} else if (E.GetType() == typeof(ugikb)) {
				uruxv.evraf(W, (ugikb) E);
			} else if (E.GetType() == typeof(eqkof)) {
				cudcq.vqcln(W, (eqkof) E);
			} else if (E.GetType() == typeof(gcyyo)) {
				arigi.agrky(W, (gcyyo) E);
			} else if (E.GetType() == typeof(oxxso)) {
				jwjaq.qirok(W, (oxxso) E);
			} else if (E.GetType() == typeof(ytfwd)) {
				mkolc.idbtn(W, (ytfwd) E);
			} else if (E.GetType() == typeof(plwbd)) {
				ozddq.nsvwm(W, (plwbd) E);
			} else if (E.GetType() == typeof(lscnp)) {
				txixq.srtwj(W, (lscnp) E);
			} else if (E.GetType() == typeof(vifnu)) {
				jvtsy.ulodi(W, (vifnu) E);
			} else if (E.GetType() == typeof(wqglu)) {
				hysqw.mfbwu(W, (wqglu) E);
			} else if (E.GetType() == typeof(qpsbs)) {
				mjqpd.fqdbb(W, (qpsbs) E);
			} else if (E.GetType() == typeof(vomjy)) {
				uqotq.mlnhf(W, (vomjy) E);
			} else if (E.GetType() == typeof(mlnli)) {
				tphpy.cjgpp(W, (mlnli) E);
			} else if (E.GetType() == typeof(suvpw)) {
				aufwy.ssnoq(W, (suvpw) E);
			} else if (E.GetType() == typeof(qtwsg)) {
				kdmuk.sszgr(W, (qtwsg) E);
			} else if (E.GetType() == typeof(wxuuu)) {
				yivyc.fqsrd(W, (wxuuu) E);
			} else if (E.GetType() == typeof(nzdgl)) {
				qrnec.bvyqg(W, (nzdgl) E);
			} else if (E.GetType() == typeof(dpazh)) {
				cerho.ryabw(W, (dpazh) E);
			} else if (E.GetType() == typeof(gkyey)) {
				lzogg.glkyg(W, (gkyey) E);
			} else if (E.GetType() == typeof(zngik)) {
				pzjhs.pojwm(W, (zngik) E);
			} else if (E.GetType() == typeof(aueym)) {
				tymhb.dqnhc(W, (aueym) E);
			} else if (E.GetType() == typeof(iiaxq)) {
				dsivq.ofayg(W, (iiaxq) E);
			} else if (E.GetType() == typeof(tckjx)) {
				wrkep.snmex(W, (tckjx) E);
			} else if (E.GetType() == typeof(kzvvm)) {
				ptgqc.tnxkf(W, (kzvvm) E);
			} else if (E.GetType() == typeof(aedup)) {
				anxar.jlppy(W, (aedup) E);
			} else if (E.GetType() == typeof(vhvbw)) {
				rueql.wqbjx(W, (vhvbw) E);
			} else if (E.GetType() == typeof(ufoee)) {
				ncwiz.gspph(W, (ufoee) E);
			} else if (E.GetType() == typeof(vmwih)) {
				fuoyi.eowvl(W, (vmwih) E);
			} else if (E.GetType() == typeof(ypwxi)) {
				evryy.gcnvv(W, (ypwxi) E);
			} else if (E.GetType() == typeof(paemc)) {
				phlkc.vqgji(W, (paemc) E);
			} else if (E.GetType() == typeof(rniix)) {
				kltcm.ldvrn(W, (rniix) E);
			} else if (E.GetType() == typeof(ckbhv)) {
				tndax.piudn(W, (ckbhv) E);
			} else if (E.GetType() == typeof(ehish)) {
				bixeh.rftpa(W, (ehish) E);
			} else if (E.GetType() == typeof(bwtug)) {
				bmlmy.ckmtn(W, (bwtug) E);
			} else if (E.GetType() == typeof(jpdbz)) {
				wzsib.cahkp(W, (jpdbz) E);
			} else if (E.GetType() == typeof(hgygf)) {
				yaxvr.gmszv(W, (hgygf) E);
			} else if (E.GetType() == typeof(jpeyr)) {
				xszfr.qmpwy(W, (jpeyr) E);
			} else if (E.GetType() == typeof(saxnb)) {
				yoglf.jksdb(W, (saxnb) E);
			} else if (E.GetType() == typeof(jspaz)) {
				mmxqk.orvtl(W, (jspaz) E);
			} else if (E.GetType() == typeof(qqixo)) {
				agdab.ajaeh(W, (qqixo) E);
			} else if (E.GetType() == typeof(jzjgi)) {
				asiva.baigi(W, (jzjgi) E);
			} else if (E.GetType() == typeof(ojudn)) {
				cxjsm.dytbt(W, (ojudn) E);
			} else if (E.GetType() == typeof(qsmpq)) {
				bnuvz.ubasv(W, (qsmpq) E);
			} else if (E.GetType() == typeof(voecp)) {
				pwpoo.fbncs(W, (voecp) E);
			} else if (E.GetType() == typeof(yihpj)) {
				royvl.qkkdb(W, (yihpj) E);
			} else if (E.GetType() == typeof(ivmex)) {
				mczmo.plfpm(W, (ivmex) E);
			} else if (E.GetType() == typeof(kwyvx)) {
				hrzep.cdfrx(W, (kwyvx) E);
			} else if (E.GetType() == typeof(iqbzq)) {
				xdpoq.mbggx(W, (iqbzq) E);
			} else if (E.GetType() == typeof(gmknn)) {
				cjrxn.ipbbl(W, (gmknn) E);
			} else if (E.GetType() == typeof(wlohg)) {
				ixhyr.irulc(W, (wlohg) E);
			} else if (E.GetType() == typeof(iudwg)) {
				nrotz.tspej(W, (iudwg) E);
			} else if (E.GetType() == typeof(gausd)) {
				opwxj.pmqpx(W, (gausd) E);
			} else if (E.GetType() == typeof(jwjte)) {
				hkaxv.urhyh(W, (jwjte) E);
			} else if (E.GetType() == typeof(iijwp)) {
				ucwbq.usztd(W, (iijwp) E);
			} else if (E.GetType() == typeof(libgf)) {
				tvbvo.ubjyf(W, (libgf) E);
			} else if (E.GetType() == typeof(uvedn)) {
				orgpc.kcxki(W, (uvedn) E);
			} else if (E.GetType() == typeof(imxwl)) {
				xygfz.zpxsv(W, (imxwl) E);
			} else if (E.GetType() == typeof(kksmp)) {
				lsgqw.cxwep(W, (kksmp) E);
			} else if (E.GetType() == typeof(ukvng)) {
				reqsi.qudjg(W, (ukvng) E);
			} else if (E.GetType() == typeof(lcfcl)) {
				heyvu.vwcyk(W, (lcfcl) E);
			} else if (E.GetType() == typeof(axfnk)) {
				ufgre.zrxwg(W, (axfnk) E);
			} else if (E.GetType() == typeof(oekmd)) {
				rfljy.wkvvv(W, (oekmd) E);
			} else if (E.GetType() == typeof(viaqv)) {
				mnhna.yohha(W, (viaqv) E);
			} else if (E.GetType() == typeof(vbftj)) {
				yxlzf.rnboj(W, (vbftj) E);
			} else if (E.GetType() == typeof(ebtap)) {
				wjmpw.avxnu(W, (ebtap) E);
			} else if (E.GetType() == typeof(rjgpx)) {
				pnero.avnov(W, (rjgpx) E);
			} else if (E.GetType() == typeof(cwpzh)) {
				ohkla.gzjvp(W, (cwpzh) E);
			} else if (E.GetType() == typeof(cdoxh)) {
				hhqqf.aphnl(W, (cdoxh) E);
			} else if (E.GetType() == typeof(rleeb)) {
				iqcdw.omukj(W, (rleeb) E);
			} else if (E.GetType() == typeof(feyjr)) {
				pdzce.mudov(W, (feyjr) E);
			} else if (E.GetType() == typeof(yzsxo)) {
				omkaq.solkm(W, (yzsxo) E);
			} else if (E.GetType() == typeof(zhsxa)) {
				udsjx.ernek(W, (zhsxa) E);
			} else if (E.GetType() == typeof(wipdl)) {
				zdblf.sbbie(W, (wipdl) E);
			} else if (E.GetType() == typeof(toyfx)) {
				tqhwc.ruemo(W, (toyfx) E);
			} else if (E.GetType() == typeof(zdqqp)) {
				nbxgp.lmont(W, (zdqqp) E);
			} else if (E.GetType() == typeof(tctsb)) {
				// There is no final else branch. An unmatched enum leaves W exactly as it was, and
				// the caller must find out some other way that nothing was written.
				xcatn.kvwzu(W, (tctsb) E);
			}
		}

    }
}
