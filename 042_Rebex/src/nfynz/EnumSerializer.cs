/*
 * Writes an enum value to an XmlWriter by finding the helper that matches the value's exact
 * runtime type and passing both the writer and the value to it. Serialize is a flat chain of 128
 * independent type tests, and each test pairs one enum type with one static method on a separate
 * class. The method writes nothing to the writer itself. No state is kept between calls, and the
 * writer is passed through unchanged, so where the output lands depends on how far the caller has
 * already written. A value whose type is not listed falls through every test and produces no
 * output and no error.
 */
using System;
using System.Xml;
using Rebex.Exchange;

namespace nfynz
{
	/// <summary>
	/// Provides serialization of enum values to XML.
	/// </summary>
	internal class EnumSerializer
	{
		/// <summary>
		/// The value arrives boxed as Enum. If the value is null, the first GetType call throws
		/// NullReferenceException before any test can match. The writer is never checked here and
		/// is used only inside the matching helper. The checks are separate if statements, not an
		/// else-if chain. As long as each type is listed once, at most one helper runs per call; a
		/// type listed twice would be written twice.
		/// </summary>
		public static void Serialize(XmlWriter writer, Enum value)
		{
			// Each test compares Type objects with ==, which matches only the exact runtime type.
			// The cast through object then unboxes the value to that same type. The typeof and the
			// cast on a line must name the same enum; if they differed, the test could pass and
			// the unbox would throw InvalidCastException. For example, a boxed vpgcl value passes
			// this test, is unboxed back to vpgcl, and is handed to himgx.tgqmr together with the
			// writer.
			if (value.GetType() == typeof(vpgcl)) himgx.tgqmr(writer, (vpgcl)(object)value);
			// A match does not stop the chain, so every call runs all 128 comparisons and calls
			// GetType again for each one. A value matched here still meets every later test.
			// Because only one type can match, the order of the lines changes neither the result
			// nor the cost.
			if (value.GetType() == typeof(gwasu)) yedow.odcum(writer, (gwasu)(object)value);
			if (value.GetType() == typeof(emkhi)) lwuwj.zlbvp(writer, (emkhi)(object)value);
			if (value.GetType() == typeof(iwnjk)) lydqx.drext(writer, (iwnjk)(object)value);
			if (value.GetType() == typeof(gochl)) vfgej.dlpew(writer, (gochl)(object)value);
			if (value.GetType() == typeof(pkviw)) nwswy.gcery(writer, (pkviw)(object)value);
			if (value.GetType() == typeof(afkqn)) jieqn.acjvr(writer, (afkqn)(object)value);
			if (value.GetType() == typeof(vnnti)) pvkck.ltlvk(writer, (vnnti)(object)value);
			if (value.GetType() == typeof(yhatt)) uzdhh.xttgq(writer, (yhatt)(object)value);
			if (value.GetType() == typeof(omluz)) oxanx.gmjji(writer, (omluz)(object)value);
			if (value.GetType() == typeof(aawqb)) gdais.bdihv(writer, (aawqb)(object)value);
			if (value.GetType() == typeof(aktwn)) myhnw.oxwre(writer, (aktwn)(object)value);
			if (value.GetType() == typeof(lqcwe)) jjtej.cfdmq(writer, (lqcwe)(object)value);
			if (value.GetType() == typeof(fjwrb)) udvgz.culls(writer, (fjwrb)(object)value);
			if (value.GetType() == typeof(rwvbg)) nhlxf.xeufh(writer, (rwvbg)(object)value);
			if (value.GetType() == typeof(sgsro)) jxwgd.csfxl(writer, (sgsro)(object)value);
			if (value.GetType() == typeof(ipelx)) bszxb.qnlae(writer, (ipelx)(object)value);
			if (value.GetType() == typeof(qejac)) jgcxp.ciion(writer, (qejac)(object)value);
			if (value.GetType() == typeof(tieor)) bewtl.uwplj(writer, (tieor)(object)value);
			// This entry follows the same rule as the rest: the value is unboxed to its exact type
			// and handed to uzras.qxpsw, and that helper alone decides what is written.
			if (value.GetType() == typeof(SensitivityChoicesType)) uzras.qxpsw(writer, (SensitivityChoicesType)(object)value);
			if (value.GetType() == typeof(oizgo)) avtel.yizhf(writer, (oizgo)(object)value);
			if (value.GetType() == typeof(oklnt)) oigxt.rycov(writer, (oklnt)(object)value);
			if (value.GetType() == typeof(wwtpu)) aexnh.knwoc(writer, (wwtpu)(object)value);
			if (value.GetType() == typeof(olbne)) rojxj.ufwnn(writer, (olbne)(object)value);
			if (value.GetType() == typeof(vzzae)) nbscm.rpyfs(writer, (vzzae)(object)value);
			if (value.GetType() == typeof(uglgj)) pscug.zhgww(writer, (uglgj)(object)value);
			if (value.GetType() == typeof(gluwf)) ssvoi.kzumc(writer, (gluwf)(object)value);
			if (value.GetType() == typeof(cxplg)) ybqbn.wcyfb(writer, (cxplg)(object)value);
			if (value.GetType() == typeof(ywuef)) aexjn.xuwyx(writer, (ywuef)(object)value);
			if (value.GetType() == typeof(mnwie)) pqcma.szbjl(writer, (mnwie)(object)value);
			if (value.GetType() == typeof(gviia)) hjlyv.utsbk(writer, (gviia)(object)value);
			if (value.GetType() == typeof(dasld)) hbvxg.oqfnl(writer, (dasld)(object)value);
			if (value.GetType() == typeof(nibqk)) aasdx.mycwv(writer, (nibqk)(object)value);
			if (value.GetType() == typeof(zykck)) xmpnv.yxbqa(writer, (zykck)(object)value);
			if (value.GetType() == typeof(hmggs)) lulcw.ibcgn(writer, (hmggs)(object)value);
			if (value.GetType() == typeof(afeir)) ajnep.auphk(writer, (afeir)(object)value);
			if (value.GetType() == typeof(osmxv)) zklbl.sbqht(writer, (osmxv)(object)value);
			if (value.GetType() == typeof(hmbtt)) tapfd.ndsjl(writer, (hmbtt)(object)value);
			if (value.GetType() == typeof(ljiao)) xtjpr.ibzqa(writer, (ljiao)(object)value);
			if (value.GetType() == typeof(rcjoz)) rzegf.dvhyd(writer, (rcjoz)(object)value);
			if (value.GetType() == typeof(euhsv)) btakg.ohscz(writer, (euhsv)(object)value);
			if (value.GetType() == typeof(clfcc)) pgwiy.iziyk(writer, (clfcc)(object)value);
			if (value.GetType() == typeof(eehee)) ggcew.dqrhi(writer, (eehee)(object)value);
			if (value.GetType() == typeof(yaxrv)) awzms.cpwzk(writer, (yaxrv)(object)value);
			if (value.GetType() == typeof(ktlot)) lztyi.nidej(writer, (ktlot)(object)value);
			// No exception is caught here. If a helper throws, the exception passes straight out
			// of Serialize, and the writer keeps whatever that helper had written before it
			// failed.
			if (value.GetType() == typeof(sbtvp)) poknc.fhviu(writer, (sbtvp)(object)value);
			if (value.GetType() == typeof(cmbow)) vxceb.mgqwd(writer, (cmbow)(object)value);
			if (value.GetType() == typeof(sbbcv)) ljdez.qeral(writer, (sbbcv)(object)value);
			if (value.GetType() == typeof(tuidx)) rmycl.lxely(writer, (tuidx)(object)value);
			if (value.GetType() == typeof(lkvkk)) ccrse.qfbwr(writer, (lkvkk)(object)value);
			if (value.GetType() == typeof(ewdyf)) uhlfm.yyfpy(writer, (ewdyf)(object)value);
			if (value.GetType() == typeof(shrph)) ikyzz.tfrce(writer, (shrph)(object)value);
			if (value.GetType() == typeof(ypvdw)) xcdht.yueir(writer, (ypvdw)(object)value);
			if (value.GetType() == typeof(telwl)) mbzsk.ydhek(writer, (telwl)(object)value);
			if (value.GetType() == typeof(srrlx)) xnjcp.risbj(writer, (srrlx)(object)value);
			if (value.GetType() == typeof(exgjc)) teuei.katgg(writer, (exgjc)(object)value);
			if (value.GetType() == typeof(gyjdj)) sxyvb.rnnjv(writer, (gyjdj)(object)value);
			if (value.GetType() == typeof(dkqcb)) dibce.dxjql(writer, (dkqcb)(object)value);
			if (value.GetType() == typeof(uqifv)) haskn.iqplj(writer, (uqifv)(object)value);
			if (value.GetType() == typeof(voldo)) msqib.zkyel(writer, (voldo)(object)value);
			if (value.GetType() == typeof(rhpyh)) rsbhc.uuqft(writer, (rhpyh)(object)value);
			if (value.GetType() == typeof(jvbmi)) mpvqv.eygia(writer, (jvbmi)(object)value);
			if (value.GetType() == typeof(mupeb)) plriw.cufry(writer, (mupeb)(object)value);
			if (value.GetType() == typeof(febdi)) ksgip.gnoco(writer, (febdi)(object)value);
			if (value.GetType() == typeof(qcyxa)) puzfu.oxvhl(writer, (qcyxa)(object)value);
			if (value.GetType() == typeof(jhihl)) jsvov.yfhrf(writer, (jhihl)(object)value);
			if (value.GetType() == typeof(vystk)) anhki.xsaxz(writer, (vystk)(object)value);
			if (value.GetType() == typeof(jkpxh)) kfmjo.oxmqk(writer, (jkpxh)(object)value);
			if (value.GetType() == typeof(rdyvj)) utqkf.uajua(writer, (rdyvj)(object)value);
			if (value.GetType() == typeof(plfse)) prqks.crpzc(writer, (plfse)(object)value);
			if (value.GetType() == typeof(vbcra)) jatvz.ijzbd(writer, (vbcra)(object)value);
			if (value.GetType() == typeof(ycwla)) ynbkr.zdunb(writer, (ycwla)(object)value);
			if (value.GetType() == typeof(xdnvd)) akfeo.dfiil(writer, (xdnvd)(object)value);
			if (value.GetType() == typeof(fjsad)) lehhg.ikcye(writer, (fjsad)(object)value);
			if (value.GetType() == typeof(kzbrm)) zixcm.bwtwg(writer, (kzbrm)(object)value);
			if (value.GetType() == typeof(hleuy)) krqor.dtoda(writer, (hleuy)(object)value);
			if (value.GetType() == typeof(jpqbi)) hogkw.gippd(writer, (jpqbi)(object)value);
			if (value.GetType() == typeof(votbr)) rnqku.sibap(writer, (votbr)(object)value);
			if (value.GetType() == typeof(tykyb)) sgzwb.fgnkn(writer, (tykyb)(object)value);
			if (value.GetType() == typeof(rpfpr)) yaxty.mwjgo(writer, (rpfpr)(object)value);
			if (value.GetType() == typeof(nqlez)) bufvw.ybmwj(writer, (nqlez)(object)value);
			if (value.GetType() == typeof(unbyv)) jkflg.eajfx(writer, (unbyv)(object)value);
			if (value.GetType() == typeof(vkwvk)) fffom.avaxo(writer, (vkwvk)(object)value);
			if (value.GetType() == typeof(kfbsw)) nwmcv.phnde(writer, (kfbsw)(object)value);
			if (value.GetType() == typeof(wiuar)) zxvcb.ldzha(writer, (wiuar)(object)value);
			// Serialize starts no element, ends no element and never flushes. Any structure around
			// the written value comes from the caller and from the helper.
			if (value.GetType() == typeof(rhfde)) mainb.vxmzf(writer, (rhfde)(object)value);
			if (value.GetType() == typeof(adzng)) ngrqj.iexxr(writer, (adzng)(object)value);
			if (value.GetType() == typeof(awnyu)) pzfih.pldcb(writer, (awnyu)(object)value);
			if (value.GetType() == typeof(wgory)) jfhbp.ttpfb(writer, (wgory)(object)value);
			if (value.GetType() == typeof(ohoax)) nbgol.ctsiu(writer, (ohoax)(object)value);
			if (value.GetType() == typeof(kwlwb)) rtlmh.ppzht(writer, (kwlwb)(object)value);
			if (value.GetType() == typeof(hxhdk)) sklzo.qoioo(writer, (hxhdk)(object)value);
			if (value.GetType() == typeof(jxeit)) mtjmd.behtx(writer, (jxeit)(object)value);
			if (value.GetType() == typeof(gawmi)) wofdc.ofnlv(writer, (gawmi)(object)value);
			if (value.GetType() == typeof(qmvsf)) zjgfg.vyidj(writer, (qmvsf)(object)value);
			if (value.GetType() == typeof(cgbrn)) hxmjh.kqzmo(writer, (cgbrn)(object)value);
			if (value.GetType() == typeof(ozkgr)) lvfrf.kaeyt(writer, (ozkgr)(object)value);
			if (value.GetType() == typeof(dmcmb)) xqjme.fpook(writer, (dmcmb)(object)value);
			if (value.GetType() == typeof(dsqdq)) ebwzf.gahqk(writer, (dsqdq)(object)value);
			if (value.GetType() == typeof(qurvh)) dxoyw.cgelu(writer, (qurvh)(object)value);
			if (value.GetType() == typeof(reris)) yarld.iugii(writer, (reris)(object)value);
			if (value.GetType() == typeof(bqcjd)) syowy.dbnjn(writer, (bqcjd)(object)value);
			if (value.GetType() == typeof(rztjd)) wyqvf.cfria(writer, (rztjd)(object)value);
			if (value.GetType() == typeof(fhlhq)) lfedi.bqwun(writer, (fhlhq)(object)value);
			if (value.GetType() == typeof(xpted)) zqcqb.apsnk(writer, (xpted)(object)value);
			// Serialize converts the value to no string or number. Any textual form that reaches
			// the writer is produced by the helper that receives the unboxed enum.
			if (value.GetType() == typeof(iobse)) ldsvl.uowoh(writer, (iobse)(object)value);
			if (value.GetType() == typeof(xmzfd)) hfiiw.bibkr(writer, (xmzfd)(object)value);
			if (value.GetType() == typeof(dowkb)) hccsy.nvbcx(writer, (dowkb)(object)value);
			if (value.GetType() == typeof(zckxp)) jpgau.zlqow(writer, (zckxp)(object)value);
			if (value.GetType() == typeof(layie)) hmwed.vkuvz(writer, (layie)(object)value);
			if (value.GetType() == typeof(qgzeq)) znhse.hnsnx(writer, (qgzeq)(object)value);
			if (value.GetType() == typeof(fwqga)) icgij.egjqw(writer, (fwqga)(object)value);
			if (value.GetType() == typeof(cidin)) iqfht.atlzm(writer, (cidin)(object)value);
			if (value.GetType() == typeof(weddb)) pfpji.jjjpy(writer, (weddb)(object)value);
			if (value.GetType() == typeof(xwigy)) xhmmv.eixrk(writer, (xwigy)(object)value);
			if (value.GetType() == typeof(unghq)) luzrs.gkwlx(writer, (unghq)(object)value);
			if (value.GetType() == typeof(dcenb)) oubwg.tqsbe(writer, (dcenb)(object)value);
			if (value.GetType() == typeof(hwbee)) baahm.linaf(writer, (hwbee)(object)value);
			if (value.GetType() == typeof(tfvuu)) yxwwi.scxpu(writer, (tfvuu)(object)value);
			if (value.GetType() == typeof(izgtb)) nfvav.fmbnt(writer, (izgtb)(object)value);
			if (value.GetType() == typeof(fazop)) lcnuw.kmddy(writer, (fazop)(object)value);
			if (value.GetType() == typeof(qxral)) aasul.ohrad(writer, (qxral)(object)value);
			if (value.GetType() == typeof(rgomn)) wjnae.kwugh(writer, (rgomn)(object)value);
			if (value.GetType() == typeof(epesr)) wyqor.yvxkl(writer, (epesr)(object)value);
			if (value.GetType() == typeof(ewodr)) osdyo.husba(writer, (ewodr)(object)value);
			if (value.GetType() == typeof(ysgks)) zomyc.iolmn(writer, (ysgks)(object)value);
			if (value.GetType() == typeof(sxifp)) hqchb.ngtek(writer, (sxifp)(object)value);
			// A new enum type needs its own line with a matching typeof, cast and helper. Without
			// one, values of that type are skipped silently, because nothing after the last test
			// reports an unmatched type.
			if (value.GetType() == typeof(spjve)) tosae.ztrco(writer, (spjve)(object)value);
		}
	}
}
