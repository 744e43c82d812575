/*
 * Writes a boxed enum value to an XmlWriter by finding its exact runtime type and handing the
 * value to the writer method for that type. The single static method WriteEnum runs a long
 * if/else-if chain. Each branch tests the value's type against one enum type, unboxes the value to
 * that type and calls that type's writer helper with the same XmlWriter. The method keeps no state
 * of its own, so the output and any rules about the writer's position come from the helper that
 * gets called. A value whose type matches no branch leaves the writer untouched.
 */
using System;
using System.Xml;

namespace fenronix {
    /// <summary>
    /// The class has no access modifier, so it is internal to its assembly. It holds only a static
    /// method and no fields, so nothing is shared between calls and no instance is ever needed.
    /// </summary>
    class EnumXmlWriter{

        #region Methods

        /// <summary>
        /// The XmlWriter is passed on unchanged and is not checked here, so what a null or closed
        /// writer does is decided by the helper that receives it. A null e throws
        /// NullReferenceException at the first GetType call, before any helper runs. A value of an
        /// enum type not listed below falls through every test. It returns silently with nothing
        /// written and no exception, so a new enum type needs its own branch here or its values
        /// vanish from the output.
        /// </summary>
        public static void WriteEnum(XmlWriter w, Enum e) {
            // GetType on a boxed enum returns its concrete enum type, never System.Enum, and Type
            // equality is exact. Only a value of precisely this type matches. A value of another
            // enum with the same underlying integer type, or with the same member values, does
            // not. Flag combinations and values outside the declared members still keep their enum
            // type, so they go to the same branch as named members.
            if (e.GetType() == typeof(ctgss)) {
                // The cast through object unboxes the value to the enum type just tested, so it
                // cannot fail here. The helper receives a value typed as its own enum rather than
                // as System.Enum.
                lncmv.fbhgz(w, (ctgss)(object)e);
            }
            else if (e.GetType() == typeof(huahn)) {
                tmnkg.eqcjl(w, (huahn)(object)e);
            }
            else if (e.GetType() == typeof(brdeb)) {
                fmxoz.mldji(w, (brdeb)(object)e);
            }
            else if (e.GetType() == typeof(xrzqy)) {
                sttun.sawdo(w, (xrzqy)(object)e);
            }
            else if (e.GetType() == typeof(hpzet)) {
                sdvla.lqftl(w, (hpzet)(object)e);
            }
            else if (e.GetType() == typeof(xyuzc)) {
                wkdjq.gpqkp(w, (xyuzc)(object)e);
            }
            else if (e.GetType() == typeof(uvvym)) {
                pfpro.xrgdh(w, (uvvym)(object)e);
            }
            else if (e.GetType() == typeof(oonnl)) {
                vusoq.fhnkx(w, (oonnl)(object)e);
            }
            else if (e.GetType() == typeof(gpcbs)) {
                ehlzk.fuvev(w, (gpcbs)(object)e);
            }
            else if (e.GetType() == typeof(zoglz)) {
                jqygk.yaall(w, (zoglz)(object)e);
            }
            else if (e.GetType() == typeof(agfdr)) {
                kfhsq.ulgah(w, (agfdr)(object)e);
            }
            else if (e.GetType() == typeof(heifz)) {
                pwyya.tdmrk(w, (heifz)(object)e);
            }
            else if (e.GetType() == typeof(vljdb)) {
                husaw.ytcfu(w, (vljdb)(object)e);
            }
            else if (e.GetType() == typeof(zqhxf)) {
                tclev.vlxsu(w, (zqhxf)(object)e);
            }
            else if (e.GetType() == typeof(mlonw)) {
                lkibo.xpczv(w, (mlonw)(object)e);
            }
            else if (e.GetType() == typeof(qyzdu)) {
                glylm.qhtcy(w, (qyzdu)(object)e);
            }
            else if (e.GetType() == typeof(jclnu)) {
                yatzh.oksnc(w, (jclnu)(object)e);
            }
            else if (e.GetType() == typeof(vwxhs)) {
                skrkq.iyaqp(w, (vwxhs)(object)e);
            }
            else if (e.GetType() == typeof(lyphi)) {
                tdmdp.atthw(w, (lyphi)(object)e);
            }
            else if (e.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType)) {
                // As in the other branches, the helper gets the writer and the unboxed value. This
                // method writes no element, attribute or text of its own around the call.
                pfigy.oaurg(w, (Rebex.Exchange.SensitivityChoicesType)(object)e);
            }
            else if (e.GetType() == typeof(tebzh)) {
                qqmjf.zhene(w, (tebzh)(object)e);
            }
            else if (e.GetType() == typeof(lrdmh)) {
                hxuue.xzjji(w, (lrdmh)(object)e);
            }
            else if (e.GetType() == typeof(tpnyd)) {
                tujbx.hshge(w, (tpnyd)(object)e);
            }
            else if (e.GetType() == typeof(rtgbk)) {
                jbcbu.pkbpv(w, (rtgbk)(object)e);
            }
            else if (e.GetType() == typeof(pikqo)) {
                fdguw.jilmu(w, (pikqo)(object)e);
            }
            else if (e.GetType() == typeof(ffmyh)) {
                zmrwb.moebd(w, (ffmyh)(object)e);
            }
            else if (e.GetType() == typeof(ljazp)) {
                tagha.qzcfv(w, (ljazp)(object)e);
            }
            else if (e.GetType() == typeof(ceyef)) {
                ocenw.lsowa(w, (ceyef)(object)e);
            }
            else if (e.GetType() == typeof(uiknw)) {
                glzax.fjbni(w, (uiknw)(object)e);
            }
            else if (e.GetType() == typeof(jaeki)) {
                dwljd.ntzen(w, (jaeki)(object)e);
            }
            else if (e.GetType() == typeof(fhcde)) {
                tolvv.jerfn(w, (fhcde)(object)e);
            }
            else if (e.GetType() == typeof(ahpuv)) {
                lehkf.rrbjv(w, (ahpuv)(object)e);
            }
            else if (e.GetType() == typeof(yveyd)) {
                slkbj.zomfh(w, (yveyd)(object)e);
            }
            else if (e.GetType() == typeof(lcwzi)) {
                ewbuj.fzpcc(w, (lcwzi)(object)e);
            }
            else if (e.GetType() == typeof(oulox)) {
                rzejz.ivljg(w, (oulox)(object)e);
            }
            else if (e.GetType() == typeof(lnaih)) {
                bbsbh.rzcte(w, (lnaih)(object)e);
            }
            else if (e.GetType() == typeof(zhxre)) {
                eohxe.vqzuz(w, (zhxre)(object)e);
            }
            else if (e.GetType() == typeof(mhnfk)) {
                amjpf.dnkqx(w, (mhnfk)(object)e);
            }
            else if (e.GetType() == typeof(ktged)) {
                wsrpa.tlumf(w, (ktged)(object)e);
            }
            else if (e.GetType() == typeof(tiawv)) {
                zybpt.icqyx(w, (tiawv)(object)e);
            }
            else if (e.GetType() == typeof(sbscx)) {
                cbrzu.wddjg(w, (sbscx)(object)e);
            }
            else if (e.GetType() == typeof(vnsic)) {
                upszc.remhs(w, (vnsic)(object)e);
            }
            else if (e.GetType() == typeof(ygtxs)) {
                awrru.hyroo(w, (ygtxs)(object)e);
            }
            else if (e.GetType() == typeof(ntcrq)) {
                bmvuc.gbknf(w, (ntcrq)(object)e);
            }
            else if (e.GetType() == typeof(rbzgt)) {
                yoznr.xaoab(w, (rbzgt)(object)e);
            }
            else if (e.GetType() == typeof(xvlmn)) {
                tfgsw.ehqmd(w, (xvlmn)(object)e);
            }
            else if (e.GetType() == typeof(rbejm)) {
                jvakb.vuwgl(w, (rbejm)(object)e);
            }
            else if (e.GetType() == typeof(wxvyt)) {
                ushhv.qrakd(w, (wxvyt)(object)e);
            }
            else if (e.GetType() == typeof(ikslw)) {
                ryrnd.qxdmh(w, (ikslw)(object)e);
            }
            else if (e.GetType() == typeof(hbhzu)) {
                ndjab.uglmh(w, (hbhzu)(object)e);
            }
            else if (e.GetType() == typeof(xwzfh)) {
                btvij.irknm(w, (xwzfh)(object)e);
            }
            else if (e.GetType() == typeof(ylkip)) {
                jltmw.ugdyt(w, (ylkip)(object)e);
            }
            else if (e.GetType() == typeof(cdjqx)) {
                bssjl.dfnli(w, (cdjqx)(object)e);
            }
            else if (e.GetType() == typeof(cussv)) {
                kxotk.zqzbi(w, (cussv)(object)e);
            }
            else if (e.GetType() == typeof(jjnrn)) {
                jgele.jubau(w, (jjnrn)(object)e);
            }
            else if (e.GetType() == typeof(dhffk)) {
                snotq.hovhr(w, (dhffk)(object)e);
            }
            else if (e.GetType() == typeof(jgpgm)) {
                xwkis.gawhu(w, (jgpgm)(object)e);
            }
            else if (e.GetType() == typeof(cpkth)) {
                gotwh.utshi(w, (cpkth)(object)e);
            }
            else if (e.GetType() == typeof(xswuv)) {
                joioo.tyxhp(w, (xswuv)(object)e);
            }
            else if (e.GetType() == typeof(jtery)) {
                asipj.gmnpj(w, (jtery)(object)e);
            }
            else if (e.GetType() == typeof(ppmjg)) {
                ctgal.oqggx(w, (ppmjg)(object)e);
            }
            else if (e.GetType() == typeof(rzgha)) {
                dgefr.rhule(w, (rzgha)(object)e);
            }
            else if (e.GetType() == typeof(lkydx)) {
                wfiyw.ruriz(w, (lkydx)(object)e);
            }
            else if (e.GetType() == typeof(uelqu)) {
                // A value of type uelqu reaches this call only after every earlier test has
                // failed. Moving a branch changes how many comparisons run, but the output stays
                // the same as long as no type is listed twice.
                cehji.ykstc(w, (uelqu)(object)e);
            }
            else if (e.GetType() == typeof(bbhmt)) {
                evunh.tftsu(w, (bbhmt)(object)e);
            }
            else if (e.GetType() == typeof(kwwdy)) {
                guajl.qehvg(w, (kwwdy)(object)e);
            }
            else if (e.GetType() == typeof(wwolg)) {
                mudzv.obkoh(w, (wwolg)(object)e);
            }
            else if (e.GetType() == typeof(ugpod)) {
                fygbj.nhwiv(w, (ugpod)(object)e);
            }
            else if (e.GetType() == typeof(mnjzv)) {
                byffb.htdgd(w, (mnjzv)(object)e);
            }
            else if (e.GetType() == typeof(jjbds)) {
                crfuw.kvbpi(w, (jjbds)(object)e);
            }
            else if (e.GetType() == typeof(obxad)) {
                afyaa.evmvb(w, (obxad)(object)e);
            }
            else if (e.GetType() == typeof(wktnk)) {
                ztjak.dbodk(w, (wktnk)(object)e);
            }
            else if (e.GetType() == typeof(fqxmk)) {
                mumly.jjehq(w, (fqxmk)(object)e);
            }
            else if (e.GetType() == typeof(wtdaa)) {
                xaqky.uejad(w, (wtdaa)(object)e);
            }
            else if (e.GetType() == typeof(ubmxy)) {
                ymtqn.inymi(w, (ubmxy)(object)e);
            }
            else if (e.GetType() == typeof(eatrw)) {
                fpobt.aepwb(w, (eatrw)(object)e);
            }
            else if (e.GetType() == typeof(xowbx)) {
                cukrn.ohzbd(w, (xowbx)(object)e);
            }
            else if (e.GetType() == typeof(qtrbz)) {
                ofxku.ugdbp(w, (qtrbz)(object)e);
            }
            else if (e.GetType() == typeof(snzua)) {
                eynji.qhdxo(w, (snzua)(object)e);
            }
            else if (e.GetType() == typeof(wkfuz)) {
                fdgql.pmkbg(w, (wkfuz)(object)e);
            }
            else if (e.GetType() == typeof(zhqks)) {
                vcnvs.qszsv(w, (zhqks)(object)e);
            }
            else if (e.GetType() == typeof(tldnd)) {
                vwsjp.mflsy(w, (tldnd)(object)e);
            }
            else if (e.GetType() == typeof(podfj)) {
                fzyzt.mvhoz(w, (podfj)(object)e);
            }
            else if (e.GetType() == typeof(wvnfe)) {
                xoiiw.xkelf(w, (wvnfe)(object)e);
            }
            else if (e.GetType() == typeof(sdsrs)) {
                vkoth.vyfph(w, (sdsrs)(object)e);
            }
            else if (e.GetType() == typeof(gufgs)) {
                eznos.bldct(w, (gufgs)(object)e);
            }
            else if (e.GetType() == typeof(wkuew)) {
                vkqsw.ytsqv(w, (wkuew)(object)e);
            }
            else if (e.GetType() == typeof(lfxbi)) {
                qenop.dwslw(w, (lfxbi)(object)e);
            }
            else if (e.GetType() == typeof(omnah)) {
                zgeip.ogvty(w, (omnah)(object)e);
            }
            else if (e.GetType() == typeof(myckv)) {
                ddifo.hldqx(w, (myckv)(object)e);
            }
            else if (e.GetType() == typeof(yplfb)) {
                zxeln.ljjzr(w, (yplfb)(object)e);
            }
            else if (e.GetType() == typeof(ntggu)) {
                ogbps.blnvm(w, (ntggu)(object)e);
            }
            else if (e.GetType() == typeof(utlxo)) {
                vbkmf.grlbe(w, (utlxo)(object)e);
            }
            else if (e.GetType() == typeof(gviqt)) {
                zecyw.colue(w, (gviqt)(object)e);
            }
            else if (e.GetType() == typeof(kzzdd)) {
                eaomw.tojty(w, (kzzdd)(object)e);
            }
            else if (e.GetType() == typeof(qqmkg)) {
                kionu.zeytd(w, (qqmkg)(object)e);
            }
            else if (e.GetType() == typeof(tfrcf)) {
                ztjgh.cjmhw(w, (tfrcf)(object)e);
            }
            else if (e.GetType() == typeof(cvoeq)) {
                rqmaf.adgaw(w, (cvoeq)(object)e);
            }
            else if (e.GetType() == typeof(jdtlj)) {
                icrgd.decxf(w, (jdtlj)(object)e);
            }
            else if (e.GetType() == typeof(lnvju)) {
                hfovu.mixeo(w, (lnvju)(object)e);
            }
            else if (e.GetType() == typeof(ttzfp)) {
                dslig.rupdm(w, (ttzfp)(object)e);
            }
            else if (e.GetType() == typeof(ksaol)) {
                qauaf.xelks(w, (ksaol)(object)e);
            }
            else if (e.GetType() == typeof(shtkn)) {
                yeekn.vhlnz(w, (shtkn)(object)e);
            }
            else if (e.GetType() == typeof(nsjxu)) {
                ybzjk.ddiyq(w, (nsjxu)(object)e);
            }
            else if (e.GetType() == typeof(clvai)) {
                uovod.zcexz(w, (clvai)(object)e);
            }
            else if (e.GetType() == typeof(wqakp)) {
                wwyey.bzhhz(w, (wqakp)(object)e);
            }
            else if (e.GetType() == typeof(okzqh)) {
                jggsf.sjmjc(w, (okzqh)(object)e);
            }
            else if (e.GetType() == typeof(xkpga)) {
                awpic.wzfzj(w, (xkpga)(object)e);
            }
            else if (e.GetType() == typeof(vkxyv)) {
                rlqmn.amghp(w, (vkxyv)(object)e);
            }
            else if (e.GetType() == typeof(apmvc)) {
                rditm.rxabi(w, (apmvc)(object)e);
            }
            else if (e.GetType() == typeof(oxwou)) {
                jjajf.ylvsl(w, (oxwou)(object)e);
            }
            else if (e.GetType() == typeof(yfdxg)) {
                kshvx.jqoqc(w, (yfdxg)(object)e);
            }
            else if (e.GetType() == typeof(hayxc)) {
                pxcvj.tsvvn(w, (hayxc)(object)e);
            }
            else if (e.GetType() == typeof(rkloh)) {
                tdqzg.wljpa(w, (rkloh)(object)e);
            }
            else if (e.GetType() == typeof(kqmrm)) {
                lftdp.acclc(w, (kqmrm)(object)e);
            }
            else if (e.GetType() == typeof(hjbwm)) {
                mlpsa.xucke(w, (hjbwm)(object)e);
            }
            else if (e.GetType() == typeof(gtrha)) {
                amxgx.iwjyl(w, (gtrha)(object)e);
            }
            else if (e.GetType() == typeof(ikdgo)) {
                pagno.znioq(w, (ikdgo)(object)e);
            }
            else if (e.GetType() == typeof(xfdaf)) {
                sfmuv.gujjf(w, (xfdaf)(object)e);
            }
            else if (e.GetType() == typeof(tqltc)) {
                jigrn.pwdho(w, (tqltc)(object)e);
            }
            else if (e.GetType() == typeof(tpauz)) {
                xiwkl.jmslv(w, (tpauz)(object)e);
            }
            else if (e.GetType() == typeof(rczjy)) {
                tgvyv.svllu(w, (rczjy)(object)e);
            }
            else if (e.GetType() == typeof(lbvml)) {
                vrecx.plxkk(w, (lbvml)(object)e);
            }
            else if (e.GetType() == typeof(mzpdz)) {
                nskfq.gkqld(w, (mzpdz)(object)e);
            }
            else if (e.GetType() == typeof(kiwit)) {
                dpiuv.rmbjf(w, (kiwit)(object)e);
            }
            else if (e.GetType() == typeof(krpxt)) {
                xsuwv.vuxuv(w, (krpxt)(object)e);
            }
            else if (e.GetType() == typeof(mulpa)) {
                // When a branch is added, the typeof test and the cast must name the same enum
                // type. If they differ, the test can pass while the unboxing throws
                // InvalidCastException.
                fjtdl.enhqh(w, (mulpa)(object)e);
            }
            else if (e.GetType() == typeof(crjcx)) {
                // No else branch follows, so an unmatched enum type ends the method after this
                // test with no output and no error.
                bducy.tghvb(w, (crjcx)(object)e);
            }
        }
        #endregion
    }
}
