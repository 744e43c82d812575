/*
 * Writes a boxed enum value to an XmlWriter by finding its exact runtime type in a fixed chain of
 * enum types and handing it to the static writer method that belongs to that type. The whole path
 * is one call: a caller holding only a System.Enum passes it to hkzam.vqvrq together with the
 * writer, and the matching branch unboxes the value and forwards both arguments unchanged. No
 * state is kept between calls, so calls may come in any order. An enum type that has no branch
 * produces no output and no error.
 */
using System.Xml;
using System;
using Rebex.Exchange;

namespace snxtm {
	/// <summary>
	/// Acts only as a holder for the static dispatch method. It has no fields, so any number of
	/// callers can use vqvrq at once without sharing anything through this class. To support a new
	/// enum type, add one more branch to vqvrq; no other member here needs to change.
	/// </summary>
	internal class hkzam {

		/// <summary>
		/// Finds the result by testing value.GetType() against one enum type after another, top to
		/// bottom, and stops at the first equal type. Because the test is exact type equality and
		/// enum types cannot be derived from, at most one branch can ever match. The order of
		/// branches therefore never changes which writer runs, only how many comparisons happen
		/// first. If value is null, the GetType() call throws a NullReferenceException before any
		/// branch is tried. If no branch matches, the method returns without touching the writer,
		/// and the caller cannot tell this apart from a successful write.
		/// </summary>
		public static void vqvrq(System.Xml.XmlWriter writer, System.Enum value) {
			// Each branch follows the same pattern: check the type, unbox through object to that
			// enum type, then call its writer with the original writer. The unboxing cannot fail,
			// because the same branch has just confirmed the runtime type. For example, a boxed
			// ixvwq value matches here on the first comparison, is unboxed to ixvwq and goes to
			// zeqoc.vklan, and no later comparison runs. A SensitivityChoicesType value fails
			// every test above its own branch before matching there. Whatever the called writer
			// emits or throws reaches the caller directly, since nothing here catches exceptions
			// or wraps output.
			if (value.GetType() == typeof(ixvwq)) zeqoc.vklan(writer, (ixvwq)(object)value);
			else if (value.GetType() == typeof(lpblg)) zihmm.hrvwr(writer, (lpblg)(object)value);
			else if (value.GetType() == typeof(gpsox)) uewon.bsziv(writer, (gpsox)(object)value);
			else if (value.GetType() == typeof(tdusl)) fbtje.onvwk(writer, (tdusl)(object)value);
			else if (value.GetType() == typeof(vqdcm)) ezaxz.zyjuj(writer, (vqdcm)(object)value);
			else if (value.GetType() == typeof(ilgdv)) bthdc.hqsmr(writer, (ilgdv)(object)value);
			else if (value.GetType() == typeof(okxgg)) wlsxd.laiqu(writer, (okxgg)(object)value);
			else if (value.GetType() == typeof(lrdzx)) nofsv.oaqnd(writer, (lrdzx)(object)value);
			else if (value.GetType() == typeof(qkxqb)) yqdvq.neaih(writer, (qkxqb)(object)value);
			else if (value.GetType() == typeof(gvvzn)) ahyeg.mjmfp(writer, (gvvzn)(object)value);
			else if (value.GetType() == typeof(rjncc)) fveyd.elmxh(writer, (rjncc)(object)value);
			else if (value.GetType() == typeof(ruryb)) oakpj.mdsxb(writer, (ruryb)(object)value);
			else if (value.GetType() == typeof(betnz)) jgljq.cdcxn(writer, (betnz)(object)value);
			else if (value.GetType() == typeof(pwhnq)) ccxcr.uajlt(writer, (pwhnq)(object)value);
			else if (value.GetType() == typeof(pxdfr)) swgsm.hzcrk(writer, (pxdfr)(object)value);
			else if (value.GetType() == typeof(deuox)) ivrrh.xnuku(writer, (deuox)(object)value);
			else if (value.GetType() == typeof(yxkfe)) oabzs.fgbrl(writer, (yxkfe)(object)value);
			else if (value.GetType() == typeof(simcu)) bptfd.jznxy(writer, (simcu)(object)value);
			else if (value.GetType() == typeof(vxyvo)) qrjyt.uiygj(writer, (vxyvo)(object)value);
			else if (value.GetType() == typeof(SensitivityChoicesType)) oeyer.fqnus(writer, (SensitivityChoicesType)(object)value);
			else if (value.GetType() == typeof(bpsuo)) jngwb.buakl(writer, (bpsuo)(object)value);
			else if (value.GetType() == typeof(wlkef)) uerwv.txemw(writer, (wlkef)(object)value);
			else if (value.GetType() == typeof(fadzd)) tuhli.qyvup(writer, (fadzd)(object)value);
			else if (value.GetType() == typeof(kjvaj)) hrkli.thxcm(writer, (kjvaj)(object)value);
			else if (value.GetType() == typeof(pionr)) klmtq.qzizt(writer, (pionr)(object)value);
			else if (value.GetType() == typeof(jatox)) rndyl.jdogm(writer, (jatox)(object)value);
			else if (value.GetType() == typeof(rbhyv)) kejcq.dtvpn(writer, (rbhyv)(object)value);
			else if (value.GetType() == typeof(qqgpa)) ihoob.xufck(writer, (qqgpa)(object)value);
			else if (value.GetType() == typeof(towpv)) osykm.mnhzi(writer, (towpv)(object)value);
			else if (value.GetType() == typeof(sdmda)) mwdot.zatfa(writer, (sdmda)(object)value);
			else if (value.GetType() == typeof(qjtac)) yddms.dlpma(writer, (qjtac)(object)value);
			else if (value.GetType() == typeof(uxprz)) zxfjb.vvaup(writer, (uxprz)(object)value);
			else if (value.GetType() == typeof(kjvfl)) ltlht.osxbg(writer, (kjvfl)(object)value);
			else if (value.GetType() == typeof(ialtz)) atqxz.tstfg(writer, (ialtz)(object)value);
			else if (value.GetType() == typeof(mewkp)) kyzop.avowd(writer, (mewkp)(object)value);
			else if (value.GetType() == typeof(obwkg)) yevkk.iuwpu(writer, (obwkg)(object)value);
			else if (value.GetType() == typeof(archm)) ffabe.sdyat(writer, (archm)(object)value);
			else if (value.GetType() == typeof(xlmzb)) vadni.ezlcz(writer, (xlmzb)(object)value);
			else if (value.GetType() == typeof(aawqv)) dsrsz.hcrcb(writer, (aawqv)(object)value);
			else if (value.GetType() == typeof(rnezy)) ladtn.umunc(writer, (rnezy)(object)value);
			else if (value.GetType() == typeof(bobds)) woobm.howbf(writer, (bobds)(object)value);
			else if (value.GetType() == typeof(cclji)) xhywf.dbbxu(writer, (cclji)(object)value);
			else if (value.GetType() == typeof(tnjuk)) ytvzg.apfaw(writer, (tnjuk)(object)value);
			else if (value.GetType() == typeof(grvwj)) wcbcf.xcqlf(writer, (grvwj)(object)value);
			else if (value.GetType() == typeof(lbygl)) fyteq.hyzci(writer, (lbygl)(object)value);
			else if (value.GetType() == typeof(twxas)) wlmeo.tnwxq(writer, (twxas)(object)value);
			else if (value.GetType() == typeof(vyfyx)) nexzb.gsztm(writer, (vyfyx)(object)value);
			else if (value.GetType() == typeof(tnvxk)) ugmqu.xzcmi(writer, (tnvxk)(object)value);
			else if (value.GetType() == typeof(yazjh)) ktuqk.dhngo(writer, (yazjh)(object)value);
			else if (value.GetType() == typeof(jzdrc)) mjzxi.klabj(writer, (jzdrc)(object)value);
			else if (value.GetType() == typeof(umbfm)) gssnv.ziwel(writer, (umbfm)(object)value);
			else if (value.GetType() == typeof(bmnsw)) unghv.zjrnf(writer, (bmnsw)(object)value);
			else if (value.GetType() == typeof(ekwvc)) qcevk.gwfdt(writer, (ekwvc)(object)value);
			else if (value.GetType() == typeof(lrlyu)) teijl.roikq(writer, (lrlyu)(object)value);
			else if (value.GetType() == typeof(yuhfk)) hylxz.nsqbl(writer, (yuhfk)(object)value);
			else if (value.GetType() == typeof(uushq)) erqps.dwdzu(writer, (uushq)(object)value);
			else if (value.GetType() == typeof(rgetl)) kkwld.dqsnv(writer, (rgetl)(object)value);
			else if (value.GetType() == typeof(sdiek)) xxlje.aeuhv(writer, (sdiek)(object)value);
			else if (value.GetType() == typeof(dgnfs)) ncorj.bbynj(writer, (dgnfs)(object)value);
			else if (value.GetType() == typeof(rczrs)) lsmlw.izktv(writer, (rczrs)(object)value);
			else if (value.GetType() == typeof(znxtw)) ediuv.qwgdt(writer, (znxtw)(object)value);
			else if (value.GetType() == typeof(etfrh)) ixrbt.igfzs(writer, (etfrh)(object)value);
			else if (value.GetType() == typeof(zvayf)) cjqen.vdhro(writer, (zvayf)(object)value);
			else if (value.GetType() == typeof(svqgq)) ztgbi.rceyb(writer, (svqgq)(object)value);
			else if (value.GetType() == typeof(fpyvf)) ogppy.qofyx(writer, (fpyvf)(object)value);
			else if (value.GetType() == typeof(gdpbk)) tdisj.pubnm(writer, (gdpbk)(object)value);
			else if (value.GetType() == typeof(pbyuy)) klkju.ifeku(writer, (pbyuy)(object)value);
			else if (value.GetType() == typeof(yftbz)) qmagy.npspc(writer, (yftbz)(object)value);
			else if (value.GetType() == typeof(tqbnb)) uartf.fcwag(writer, (tqbnb)(object)value);
			else if (value.GetType() == typeof(kbyrs)) gdbau.cuevv(writer, (kbyrs)(object)value);
			else if (value.GetType() == typeof(fghbl)) jjdwr.umrmi(writer, (fghbl)(object)value);
			else if (value.GetType() == typeof(yykzq)) sppvo.wfgrb(writer, (yykzq)(object)value);
			else if (value.GetType() == typeof(opoyn)) tgoqr.oxhzs(writer, (opoyn)(object)value);
			else if (value.GetType() == typeof(ilkld)) exekh.jdaev(writer, (ilkld)(object)value);
			else if (value.GetType() == typeof(etlyc)) itigw.hgmdw(writer, (etlyc)(object)value);
			else if (value.GetType() == typeof(mpjii)) lliig.xtuqb(writer, (mpjii)(object)value);
			else if (value.GetType() == typeof(mxouj)) cawxx.pcprd(writer, (mxouj)(object)value);
			else if (value.GetType() == typeof(vsoub)) hrerl.udglu(writer, (vsoub)(object)value);
			else if (value.GetType() == typeof(liefh)) niegl.gzztg(writer, (liefh)(object)value);
			else if (value.GetType() == typeof(bozsx)) ekequ.csczi(writer, (bozsx)(object)value);
			else if (value.GetType() == typeof(tofzd)) emxhs.qmwob(writer, (tofzd)(object)value);
			else if (value.GetType() == typeof(acdxl)) pwnex.hxrzk(writer, (acdxl)(object)value);
			else if (value.GetType() == typeof(iwhzz)) utfpm.ukghh(writer, (iwhzz)(object)value);
			else if (value.GetType() == typeof(gtmfy)) ityqv.alvrc(writer, (gtmfy)(object)value);
			else if (value.GetType() == typeof(zucfd)) tsssz.yaroj(writer, (zucfd)(object)value);
			else if (value.GetType() == typeof(piyxo)) hxfgr.xwdcp(writer, (piyxo)(object)value);
			else if (value.GetType() == typeof(cqayx)) jseiz.xblip(writer, (cqayx)(object)value);
			else if (value.GetType() == typeof(ztopd)) fmbzz.outol(writer, (ztopd)(object)value);
			else if (value.GetType() == typeof(sdsci)) nhdqm.eryzb(writer, (sdsci)(object)value);
			else if (value.GetType() == typeof(mrprq)) rchte.kazhw(writer, (mrprq)(object)value);
			else if (value.GetType() == typeof(sbnus)) ztoui.nsxqw(writer, (sbnus)(object)value);
			else if (value.GetType() == typeof(dybbb)) qcgfg.ihgqb(writer, (dybbb)(object)value);
			else if (value.GetType() == typeof(vxktj)) dfvfm.jozdu(writer, (vxktj)(object)value);
			else if (value.GetType() == typeof(rstpw)) keovc.igxyu(writer, (rstpw)(object)value);
			else if (value.GetType() == typeof(vcyax)) cxzgv.divun(writer, (vcyax)(object)value);
			else if (value.GetType() == typeof(gtlte)) idowl.laqyq(writer, (gtlte)(object)value);
			else if (value.GetType() == typeof(vgdix)) twrft.ocxtn(writer, (vgdix)(object)value);
			else if (value.GetType() == typeof(vmdnm)) hmsjd.uedzg(writer, (vmdnm)(object)value);
			else if (value.GetType() == typeof(zaxka)) bekvl.untag(writer, (zaxka)(object)value);
			else if (value.GetType() == typeof(calba)) ssnnp.iwdvw(writer, (calba)(object)value);
			else if (value.GetType() == typeof(nqvad)) jndfw.jgxqs(writer, (nqvad)(object)value);
			else if (value.GetType() == typeof(insqh)) vaiev.rovuu(writer, (insqh)(object)value);
			else if (value.GetType() == typeof(zsmjz)) fragp.monrc(writer, (zsmjz)(object)value);
			else if (value.GetType() == typeof(jirpk)) cuyfw.jmzhr(writer, (jirpk)(object)value);
			else if (value.GetType() == typeof(ghzto)) obbfi.msubn(writer, (ghzto)(object)value);
			else if (value.GetType() == typeof(cqupx)) kuoog.lnxdi(writer, (cqupx)(object)value);
			else if (value.GetType() == typeof(lxnwb)) ncaup.aqlif(writer, (lxnwb)(object)value);
			else if (value.GetType() == typeof(syvim)) kbbxq.odnfq(writer, (syvim)(object)value);
			else if (value.GetType() == typeof(uujzy)) alogs.uvgbj(writer, (uujzy)(object)value);
			else if (value.GetType() == typeof(pgoro)) aansj.qmrwk(writer, (pgoro)(object)value);
			else if (value.GetType() == typeof(banpy)) oqywl.tbuyn(writer, (banpy)(object)value);
			else if (value.GetType() == typeof(jeftm)) uinos.ntfgu(writer, (jeftm)(object)value);
			else if (value.GetType() == typeof(lvaaq)) yfxxa.jwzuv(writer, (lvaaq)(object)value);
			else if (value.GetType() == typeof(byxew)) ghmlz.xwlsp(writer, (byxew)(object)value);
			else if (value.GetType() == typeof(unjcc)) eixgu.ahzdk(writer, (unjcc)(object)value);
			else if (value.GetType() == typeof(vdbbe)) yxxnc.xyspp(writer, (vdbbe)(object)value);
			else if (value.GetType() == typeof(iganm)) btjdy.ryjyd(writer, (iganm)(object)value);
			else if (value.GetType() == typeof(qxjgz)) fauwh.zacyx(writer, (qxjgz)(object)value);
			else if (value.GetType() == typeof(tpeby)) xudmv.vzezn(writer, (tpeby)(object)value);
			else if (value.GetType() == typeof(ovhwj)) bxlqa.tjsnc(writer, (ovhwj)(object)value);
			else if (value.GetType() == typeof(sjpyy)) hfklr.zxnnr(writer, (sjpyy)(object)value);
			else if (value.GetType() == typeof(nkxic)) jgfil.eefsb(writer, (nkxic)(object)value);
			else if (value.GetType() == typeof(fbcgx)) ijqfv.yktoh(writer, (fbcgx)(object)value);
			else if (value.GetType() == typeof(mhudi)) yafpt.gvekh(writer, (mhudi)(object)value);
			else if (value.GetType() == typeof(ujtfn)) widyg.pupml(writer, (ujtfn)(object)value);
			else if (value.GetType() == typeof(sdjao)) osmqs.ilbiq(writer, (sdjao)(object)value);
			else if (value.GetType() == typeof(micny)) anbbn.lukus(writer, (micny)(object)value);
			else if (value.GetType() == typeof(zynin)) qpqfb.shtyz(writer, (zynin)(object)value);
		}
		/// <summary>
		/// Creating an instance gives nothing extra, because the class holds no state and vqvrq is
		/// static. Callers use hkzam.vqvrq directly, and an instance carries no data that could
		/// affect how any enum value is written.
		/// </summary>
		public hkzam() { }
	}
}
