/*
 * Routes a boxed enumeration value to the one static helper paired with its exact enum type,
 * handing that helper the same XmlWriter so the helper does the actual writing. WriteEnum compares
 * the value's runtime type against a fixed sequence of enum types in source order. On the first
 * match it unboxes the value to that type through an intermediate object cast, calls the paired
 * method and returns at once. Nothing is stored between calls, so calls may come in any order, and
 * what reaches the XmlWriter depends only on the helper that matched.
 */
using System;
using System.Xml;
using Rebex.Exchange;


namespace kjxap {
    /// <summary>
    /// The class has no fields and only a static method, so no instance is needed; callers invoke
    /// EnumXmlWriter.WriteEnum directly.
    /// </summary>
    internal class EnumXmlWriter {
        /// <summary>
        /// Precondition: value must be non-null, because the first test calls value.GetType() and a
        /// null reference throws NullReferenceException before anything is written. output is not
        /// checked here and is passed unchanged to whichever helper matches. If the runtime type
        /// matches none of the 128 tests, the method runs past the last one and returns without
        /// writing anything and without signalling failure, so an enum type with no line here
        /// yields silently empty output.
        /// </summary>
        public static void WriteEnum(XmlWriter output, Enum value) {
            // Exact Type equality is used instead of an is-check, and enum types cannot be derived
            // from, so each test can match only its own type. The cast through object is needed
            // because C# has no direct conversion from System.Enum to a concrete enum type; going
            // through object unboxes the value. The return after each call stops further tests, so
            // at most one helper runs per call.
            if (value.GetType() == typeof(cqyjr)) { jyvlh.txoox(output, (cqyjr)(object) value); return; }
            // The tests run strictly in source order and value.GetType() is evaluated again in
            // each one, so the cost grows with position. For example, a cqyjr value is resolved
            // after one comparison, a kefqs value after two, and the type at the end of the chain
            // only after 128.
            if (value.GetType() == typeof(kefqs)) { jiead.lqttw(output, (kefqs)(object) value); return; }
            if (value.GetType() == typeof(akqfr)) { yalcw.qqbzv(output, (akqfr)(object) value); return; }
            if (value.GetType() == typeof(ncffh)) { eetfm.llebo(output, (ncffh)(object) value); return; }
            if (value.GetType() == typeof(llorf)) { annyu.accgw(output, (llorf)(object) value); return; }
            if (value.GetType() == typeof(gdamk)) { nnyft.cilmo(output, (gdamk)(object) value); return; }
            if (value.GetType() == typeof(izinm)) { klriw.iafua(output, (izinm)(object) value); return; }
            if (value.GetType() == typeof(rmlnj)) { sbvwj.jhfbo(output, (rmlnj)(object) value); return; }
            if (value.GetType() == typeof(nsziq)) { hrcan.lmnmj(output, (nsziq)(object) value); return; }
            if (value.GetType() == typeof(fxhfb)) { nrqxd.zhoyp(output, (fxhfb)(object) value); return; }
            if (value.GetType() == typeof(fpfhx)) { rfhbc.gmxlo(output, (fpfhx)(object) value); return; }
            if (value.GetType() == typeof(iwacy)) { cgfzo.zxlau(output, (iwacy)(object) value); return; }
            if (value.GetType() == typeof(coawg)) { zgcuh.qfaqk(output, (coawg)(object) value); return; }
            if (value.GetType() == typeof(xcwit)) { ciwxm.gxbsq(output, (xcwit)(object) value); return; }
            if (value.GetType() == typeof(pphpa)) { mhwbv.adhjl(output, (pphpa)(object) value); return; }
            if (value.GetType() == typeof(nnmbp)) { idbru.rpavz(output, (nnmbp)(object) value); return; }
            if (value.GetType() == typeof(eognd)) { nqwpf.lmyqk(output, (eognd)(object) value); return; }
            if (value.GetType() == typeof(xwvtc)) { dvzcc.uzgog(output, (xwvtc)(object) value); return; }
            if (value.GetType() == typeof(ouhsr)) { vcucb.lgice(output, (ouhsr)(object) value); return; }
            // SensitivityChoicesType is dispatched exactly like the neighbouring types: its
            // helper, zfrne.jjbty, receives the unboxed value together with the shared writer.
            if (value.GetType() == typeof(SensitivityChoicesType)) { zfrne.jjbty(output, (SensitivityChoicesType)(object) value); return; }
            if (value.GetType() == typeof(jzaes)) { adxnq.vvyyu(output, (jzaes)(object) value); return; }
            if (value.GetType() == typeof(xaryd)) { dmvuv.hvdhy(output, (xaryd)(object) value); return; }
            if (value.GetType() == typeof(nqiai)) { yprva.nspyb(output, (nqiai)(object) value); return; }
            if (value.GetType() == typeof(acphy)) { mqjqy.uybad(output, (acphy)(object) value); return; }
            if (value.GetType() == typeof(qtpwb)) { ylnas.qacix(output, (qtpwb)(object) value); return; }
            if (value.GetType() == typeof(ycbna)) { vtwhb.htduf(output, (ycbna)(object) value); return; }
            if (value.GetType() == typeof(lbcpw)) { shpvs.msuem(output, (lbcpw)(object) value); return; }
            if (value.GetType() == typeof(speah)) { ricee.caawe(output, (speah)(object) value); return; }
            if (value.GetType() == typeof(nubeg)) { ydaew.yksws(output, (nubeg)(object) value); return; }
            if (value.GetType() == typeof(xrsht)) { acqap.nmgfi(output, (xrsht)(object) value); return; }
            if (value.GetType() == typeof(dcbsf)) { vzpfj.uwcsg(output, (dcbsf)(object) value); return; }
            if (value.GetType() == typeof(raaef)) { ngduu.cgslb(output, (raaef)(object) value); return; }
            if (value.GetType() == typeof(mlqqx)) { nalav.qvdlo(output, (mlqqx)(object) value); return; }
            if (value.GetType() == typeof(gvbsj)) { fqhuz.ccpkn(output, (gvbsj)(object) value); return; }
            if (value.GetType() == typeof(mxooo)) { nssix.hwshd(output, (mxooo)(object) value); return; }
            if (value.GetType() == typeof(kosoy)) { lxzwk.bewhj(output, (kosoy)(object) value); return; }
            if (value.GetType() == typeof(manjo)) { degio.fjlkj(output, (manjo)(object) value); return; }
            if (value.GetType() == typeof(gkavt)) { txxju.galwy(output, (gkavt)(object) value); return; }
            if (value.GetType() == typeof(oottm)) { trhhj.ohmrl(output, (oottm)(object) value); return; }
            if (value.GetType() == typeof(pcwbq)) { zawgq.hieip(output, (pcwbq)(object) value); return; }
            if (value.GetType() == typeof(wgduo)) { gnbxs.ikvwe(output, (wgduo)(object) value); return; }
            if (value.GetType() == typeof(yjybr)) { imihr.ojhps(output, (yjybr)(object) value); return; }
            if (value.GetType() == typeof(keezv)) { lkpnu.stpqv(output, (keezv)(object) value); return; }
            if (value.GetType() == typeof(kcggp)) { ynnef.xtprd(output, (kcggp)(object) value); return; }
            if (value.GetType() == typeof(kmmmc)) { vwlme.dpqug(output, (kmmmc)(object) value); return; }
            if (value.GetType() == typeof(vzvfq)) { pphil.wiwxz(output, (vzvfq)(object) value); return; }
            if (value.GetType() == typeof(uvyib)) { uebuy.qpxgs(output, (uvyib)(object) value); return; }
            if (value.GetType() == typeof(bmyhi)) { quriw.kmgyv(output, (bmyhi)(object) value); return; }
            if (value.GetType() == typeof(szpum)) { hpeoi.rlytm(output, (szpum)(object) value); return; }
            if (value.GetType() == typeof(zoikk)) { jvcpr.lhdkp(output, (zoikk)(object) value); return; }
            // To support another enum type, add one more line of the same shape: compare the type,
            // cast through object, call its writer, then return. If the return is left out, the
            // remaining tests still run, but with exact type equality none of them can match the
            // same value.
            if (value.GetType() == typeof(stlya)) { tpihj.rotkq(output, (stlya)(object) value); return; }
            if (value.GetType() == typeof(vbuiq)) { xacxd.hayck(output, (vbuiq)(object) value); return; }
            if (value.GetType() == typeof(efgsm)) { wggzp.ixqrm(output, (efgsm)(object) value); return; }
            if (value.GetType() == typeof(eorro)) { ckeon.cqbpa(output, (eorro)(object) value); return; }
            if (value.GetType() == typeof(eqsiv)) { ongok.gedct(output, (eqsiv)(object) value); return; }
            if (value.GetType() == typeof(ndwch)) { lqyvd.anrbi(output, (ndwch)(object) value); return; }
            if (value.GetType() == typeof(ustzm)) { bgwxn.wkryj(output, (ustzm)(object) value); return; }
            if (value.GetType() == typeof(ugwpe)) { akejy.tdfzh(output, (ugwpe)(object) value); return; }
            if (value.GetType() == typeof(mugeu)) { uvusl.zkkju(output, (mugeu)(object) value); return; }
            if (value.GetType() == typeof(fprwn)) { yzuqq.ovigy(output, (fprwn)(object) value); return; }
            if (value.GetType() == typeof(nkfbz)) { stzil.uautt(output, (nkfbz)(object) value); return; }
            if (value.GetType() == typeof(xdqix)) { znxzw.ghvzq(output, (xdqix)(object) value); return; }
            if (value.GetType() == typeof(zfivj)) { wzxom.vsuzd(output, (zfivj)(object) value); return; }
            if (value.GetType() == typeof(syzes)) { pfrrk.vdkqo(output, (syzes)(object) value); return; }
            if (value.GetType() == typeof(lajib)) { hiqyq.pgrmj(output, (lajib)(object) value); return; }
            if (value.GetType() == typeof(unpov)) { oyhwa.xcuuk(output, (unpov)(object) value); return; }
            if (value.GetType() == typeof(purxc)) { mptsj.ocmvb(output, (purxc)(object) value); return; }
            if (value.GetType() == typeof(szsvc)) { omubf.sohwr(output, (szsvc)(object) value); return; }
            if (value.GetType() == typeof(hzoun)) { ciolg.eicgi(output, (hzoun)(object) value); return; }
            if (value.GetType() == typeof(yuutc)) { grhnn.kszbp(output, (yuutc)(object) value); return; }
            if (value.GetType() == typeof(difqa)) { pmlcn.ihiau(output, (difqa)(object) value); return; }
            if (value.GetType() == typeof(cbwbs)) { hproc.talrz(output, (cbwbs)(object) value); return; }
            if (value.GetType() == typeof(sykcm)) { vakuu.kmqbc(output, (sykcm)(object) value); return; }
            if (value.GetType() == typeof(vdfru)) { awzxg.ficlf(output, (vdfru)(object) value); return; }
            if (value.GetType() == typeof(asfub)) { ycukf.trlpr(output, (asfub)(object) value); return; }
            if (value.GetType() == typeof(hmdap)) { eaail.yemfw(output, (hmdap)(object) value); return; }
            if (value.GetType() == typeof(yuihc)) { strgd.skgrn(output, (yuihc)(object) value); return; }
            if (value.GetType() == typeof(jvvzk)) { obsfj.wkqvz(output, (jvvzk)(object) value); return; }
            if (value.GetType() == typeof(rdfvt)) { dzfyx.axpmj(output, (rdfvt)(object) value); return; }
            if (value.GetType() == typeof(smxll)) { ssngh.wvcjj(output, (smxll)(object) value); return; }
            if (value.GetType() == typeof(rcnoq)) { qsknq.ihqeo(output, (rcnoq)(object) value); return; }
            if (value.GetType() == typeof(ndtuv)) { hpcgg.czdtt(output, (ndtuv)(object) value); return; }
            if (value.GetType() == typeof(uwwnw)) { uxdfp.auubj(output, (uwwnw)(object) value); return; }
            if (value.GetType() == typeof(ymmll)) { wijcn.mrauy(output, (ymmll)(object) value); return; }
            if (value.GetType() == typeof(mnwsn)) { cjrdl.hetgx(output, (mnwsn)(object) value); return; }
            if (value.GetType() == typeof(wbsoh)) { ybatp.xmwfw(output, (wbsoh)(object) value); return; }
            if (value.GetType() == typeof(crcut)) { imufo.vkakb(output, (crcut)(object) value); return; }
            if (value.GetType() == typeof(cbuvl)) { zyktp.fwpud(output, (cbuvl)(object) value); return; }
            if (value.GetType() == typeof(zgjmy)) { ukhya.mgmby(output, (zgjmy)(object) value); return; }
            if (value.GetType() == typeof(ksfso)) { wvnig.ncbnp(output, (ksfso)(object) value); return; }
            // The position of a line affects only how many comparisons run before it. Moving a
            // line changes lookup cost but not which helper runs, because the exact-type tests
            // never overlap.
            if (value.GetType() == typeof(qivmd)) { ttglk.lmsic(output, (qivmd)(object) value); return; }
            if (value.GetType() == typeof(fxrlm)) { xhatz.ckxof(output, (fxrlm)(object) value); return; }
            if (value.GetType() == typeof(itsav)) { evcor.egvuk(output, (itsav)(object) value); return; }
            if (value.GetType() == typeof(vefyz)) { pzitk.isioi(output, (vefyz)(object) value); return; }
            if (value.GetType() == typeof(oetnc)) { fvxqx.yrduq(output, (oetnc)(object) value); return; }
            if (value.GetType() == typeof(dgnse)) { syxvt.lwrjl(output, (dgnse)(object) value); return; }
            if (value.GetType() == typeof(clvgn)) { orcww.mzuxu(output, (clvgn)(object) value); return; }
            if (value.GetType() == typeof(kyord)) { whbaq.rtkuu(output, (kyord)(object) value); return; }
            if (value.GetType() == typeof(ouhsf)) { exvxm.vzenc(output, (ouhsf)(object) value); return; }
            if (value.GetType() == typeof(ivahi)) { ozruq.nxyle(output, (ivahi)(object) value); return; }
            if (value.GetType() == typeof(wvzgx)) { mnuye.fstgh(output, (wvzgx)(object) value); return; }
            if (value.GetType() == typeof(ivegu)) { olwgr.jewlw(output, (ivegu)(object) value); return; }
            if (value.GetType() == typeof(zgbvv)) { ximlp.jhylr(output, (zgbvv)(object) value); return; }
            if (value.GetType() == typeof(wrjyy)) { pvxfg.ncluh(output, (wrjyy)(object) value); return; }
            if (value.GetType() == typeof(phmmp)) { xxbhx.lyqay(output, (phmmp)(object) value); return; }
            if (value.GetType() == typeof(ttimy)) { ycmfm.cvqtl(output, (ttimy)(object) value); return; }
            if (value.GetType() == typeof(bpiuk)) { llerg.dbrag(output, (bpiuk)(object) value); return; }
            if (value.GetType() == typeof(romnc)) { ddqis.wzhhg(output, (romnc)(object) value); return; }
            if (value.GetType() == typeof(sxjba)) { gjpst.nxfdt(output, (sxjba)(object) value); return; }
            if (value.GetType() == typeof(immom)) { jlwqj.favzh(output, (immom)(object) value); return; }
            if (value.GetType() == typeof(ltszz)) { woiad.jjuki(output, (ltszz)(object) value); return; }
            if (value.GetType() == typeof(jcofl)) { tfcxl.azuwq(output, (jcofl)(object) value); return; }
            if (value.GetType() == typeof(mydyh)) { lnuhq.pcqyf(output, (mydyh)(object) value); return; }
            if (value.GetType() == typeof(fnipu)) { aukfz.nxnrp(output, (fnipu)(object) value); return; }
            if (value.GetType() == typeof(lqukj)) { ymfaq.bfcuu(output, (lqukj)(object) value); return; }
            if (value.GetType() == typeof(lvmnk)) { rmfxy.oalek(output, (lvmnk)(object) value); return; }
            if (value.GetType() == typeof(mgygc)) { sadgt.vuxdv(output, (mgygc)(object) value); return; }
            if (value.GetType() == typeof(fgmyz)) { ljehz.qufzy(output, (fgmyz)(object) value); return; }
            if (value.GetType() == typeof(nybml)) { gxsxn.hwhbk(output, (nybml)(object) value); return; }
            if (value.GetType() == typeof(krrgo)) { sefmf.prjha(output, (krrgo)(object) value); return; }
            if (value.GetType() == typeof(pmpxn)) { xtzts.nxazr(output, (pmpxn)(object) value); return; }
            if (value.GetType() == typeof(lufsl)) { oakzp.qnrfg(output, (lufsl)(object) value); return; }
            if (value.GetType() == typeof(ndbdt)) { vzaml.efgbc(output, (ndbdt)(object) value); return; }
            if (value.GetType() == typeof(eenke)) { efloi.icvzt(output, (eenke)(object) value); return; }
            if (value.GetType() == typeof(nazhz)) { nfgdu.oczsh(output, (nazhz)(object) value); return; }
            if (value.GetType() == typeof(svhgz)) { zfkab.qmpfc(output, (svhgz)(object) value); return; }
            if (value.GetType() == typeof(kbwdf)) { acxxc.ahlua(output, (kbwdf)(object) value); return; }
            // This is the final test. A value whose type is still unmatched after this line leaves
            // the method with nothing written to output here.
            if (value.GetType() == typeof(hwtqj)) { hokpv.zxzmd(output, (hwtqj)(object) value); return; }
        }
    }
}
