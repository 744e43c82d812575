/*
 * Routes a boxed enum value to a static writer method chosen by the value's exact runtime type.
 * WriteEnum walks a fixed chain of type tests from top to bottom. At the first match it unboxes
 * the value, passes it with the caller's XmlWriter to the paired method, and returns. Nothing is
 * kept between calls. A value whose type appears in no test leaves the method without any output
 * and without an error.
 */
namespace iivul {
    /// <summary>
    /// Has no fields, and its one working member is static, so callers need no instance and
    /// concurrent calls share nothing through this class.
    /// </summary>
    internal class EnumSerializer {
        /// <summary>
        /// Passes value to the writer method paired with its enum type. The writer is handed on
        /// untouched: this method never opens, flushes or closes it, and emits no XML of its own,
        /// so all output and all rules about writer state come from the chosen target. A null value
        /// throws NullReferenceException at the first GetType call, before any target runs. A value
        /// of an enum type with no test below falls off the end silently, so a new enum type writes
        /// nothing until a branch is added for it.
        /// </summary>
        public static void WriteEnum(System.Xml.XmlWriter writer, System.Enum value) {
            // Casting both Type objects to object makes == a plain reference comparison, which
            // bypasses the overloaded equality operator on Type. This works because the runtime
            // keeps one Type instance per loaded type. The test needs an exact match, which is
            // enough because enum types cannot be subclassed. For example, a boxed hiozu value
            // reports typeof(hiozu) here, not typeof(System.Enum), even though the parameter is
            // declared as System.Enum.
            if ((object)value.GetType() == (object)typeof(hiozu)) {
                // The double cast first views the boxed value as object and then unboxes it to
                // hiozu; the type test just above means the unbox cannot throw
                // InvalidCastException. The target gets the underlying number as it stands,
                // including numbers that match no named member and combined flag bits, so any
                // checking of such values is left to the target.
                zusog.ggdiw(writer, (hiozu)(object)value);
                // Returning here ends the scan at the first matching type; without it control
                // would go on through every remaining comparison before leaving the method.
                return;
            }
            // Each following branch repeats the shape above: an exact type test, an unboxing cast,
            // a call to the paired static method, then a return. The last branch leaves out the
            // return.
            if ((object)value.GetType() == (object)typeof(cjzcw)) {
                // No branch catches exceptions, so an XmlException or other error raised by a
                // target, for instance on a writer that is closed or in an invalid state, reaches
                // the caller of WriteEnum unchanged.
                zfbcw.wpiky(writer, (cjzcw)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(xggkm)) {
                ddzxy.hwlti(writer, (xggkm)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(vrxvf)) {
                vlxeg.gvdlf(writer, (vrxvf)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(gvpxl)) {
                hiwjy.nufpt(writer, (gvpxl)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(racuz)) {
                hyuxo.mbkqb(writer, (racuz)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(khnmx)) {
                tzfaa.twtgz(writer, (khnmx)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(kanbd)) {
                suhpq.dopxf(writer, (kanbd)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(cwjtv)) {
                tlbhk.kfnte(writer, (cwjtv)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(zypqk)) {
                ckybj.yqmxm(writer, (zypqk)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(pdbdg)) {
                lblyk.qokjn(writer, (pdbdg)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(bewgz)) {
                nzutp.nafbx(writer, (bewgz)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(zsiaj)) {
                eyuha.pssed(writer, (zsiaj)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(mmicf)) {
                grklb.epnyg(writer, (mmicf)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(lzoel)) {
                wgvni.btktj(writer, (lzoel)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(nazqd)) {
                syaik.pjpfa(writer, (nazqd)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(bexbc)) {
                mssiz.yxtxb(writer, (bexbc)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(azxnl)) {
                xgzts.pruac(writer, (azxnl)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(hlold)) {
                cooxf.zdrjy(writer, (hlold)(object)value);
                return;
            }
            // SensitivityChoicesType, from the public Rebex.Exchange namespace, is dispatched
            // exactly like the enum types around it. The cast below unboxes to that public type
            // before its writer is called.
            if ((object)value.GetType() == (object)typeof(Rebex.Exchange.SensitivityChoicesType)) {
                ocgyd.uyuat(writer, (Rebex.Exchange.SensitivityChoicesType)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(ukiuf)) {
                ovbwr.glhor(writer, (ukiuf)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(hmseg)) {
                zrqww.hkzdb(writer, (hmseg)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(ktktl)) {
                xuaxf.qxudt(writer, (ktktl)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(xcbpm)) {
                vlthl.emyoi(writer, (xcbpm)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(nyeal)) {
                yiuza.cjhke(writer, (nyeal)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(urdhs)) {
                uwiqh.mpjuv(writer, (urdhs)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(zdyni)) {
                cgoov.exkpp(writer, (zdyni)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(radae)) {
                ubwuu.ohsmz(writer, (radae)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(krber)) {
                wudlb.osklx(writer, (krber)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(stfyg)) {
                sovou.agyqk(writer, (stfyg)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(hovnb)) {
                kgtch.hevij(writer, (hovnb)(object)value);
                return;
            }
            // To support another enum type, add one more test of this shape that pairs the type
            // with its writer method and ends in a return. Where it sits in the chain changes only
            // how many comparisons values of that type pay before they match.
            if ((object)value.GetType() == (object)typeof(ukeqd)) {
                tfxjy.yatzo(writer, (ukeqd)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(ceibn)) {
                pzkkf.tacxf(writer, (ceibn)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(mmcrn)) {
                ilzbq.xfgbd(writer, (mmcrn)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(xcwce)) {
                kbjns.dfbef(writer, (xcwce)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(bgorl)) {
                urfta.qlqki(writer, (bgorl)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(ztwhd)) {
                rleie.mazon(writer, (ztwhd)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(uzmii)) {
                wqace.dckhg(writer, (uzmii)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(bhxex)) {
                tdjga.qdanh(writer, (bhxex)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(tvehc)) {
                iqvvc.yshda(writer, (tvehc)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(mxrfs)) {
                nthpc.cblxc(writer, (mxrfs)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(mxssk)) {
                fwoqq.qzpdi(writer, (mxssk)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(pxeqj)) {
                mqhjh.uflmk(writer, (pxeqj)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(fzfgk)) {
                ayoma.vpuzr(writer, (fzfgk)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(biitk)) {
                qbuty.kumqw(writer, (biitk)(object)value);
                return;
            }
            // Each test calls GetType again on the same boxed value. The result cannot change
            // between tests, so every call yields the same Type instance and the comparisons stay
            // consistent however far down the chain the match lies.
            if ((object)value.GetType() == (object)typeof(vjocy)) {
                tabrp.nvmbj(writer, (vjocy)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(yymos)) {
                utbcs.lxpar(writer, (yymos)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(esomw)) {
                oaokn.afuhk(writer, (esomw)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(zecid)) {
                wasjq.ygsaq(writer, (zecid)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(ajoqx)) {
                llhlq.tfstr(writer, (ajoqx)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(smpyu)) {
                uwifc.dpbgp(writer, (smpyu)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(npgdo)) {
                pcqoz.twrof(writer, (npgdo)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(rtyhd)) {
                juvfr.xiiza(writer, (rtyhd)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(jqmau)) {
                etggk.bfjpx(writer, (jqmau)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(icljj)) {
                ymvqt.axvgw(writer, (icljj)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(hucaf)) {
                aklcv.vdoxx(writer, (hucaf)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(ihmpl)) {
                mecce.tpfxp(writer, (ihmpl)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(vqson)) {
                wdwxv.ouwsx(writer, (vqson)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(fnjnb)) {
                axetb.sqbyk(writer, (fnjnb)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(dnhwz)) {
                ztnzz.acqfa(writer, (dnhwz)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(cqirv)) {
                rreuk.puhus(writer, (cqirv)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(grhev)) {
                jmwej.frsit(writer, (grhev)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(rgrbe)) {
                ppavp.qpigr(writer, (rgrbe)(object)value);
                return;
            }
            // Tests run in source order, with one GetType call and one comparison each, so
            // dispatch cost grows with position. A rptnh value reaches this branch only after
            // failing 64 earlier tests, while a hiozu value matches on the first.
            if ((object)value.GetType() == (object)typeof(rptnh)) {
                brzzm.iyfaj(writer, (rptnh)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(mebrp)) {
                zhtcz.yetne(writer, (mebrp)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(dvasw)) {
                pvgaw.icbab(writer, (dvasw)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(iehrd)) {
                gccdx.cnrie(writer, (iehrd)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(dpuig)) {
                wqtot.nrakj(writer, (dpuig)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(wksqk)) {
                zngta.ztmws(writer, (wksqk)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(mdddh)) {
                mvjre.cmliq(writer, (mdddh)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(lzbfl)) {
                ldqex.mvswm(writer, (lzbfl)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(lvcci)) {
                zatzi.zfdjd(writer, (lvcci)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(mvjtd)) {
                qyqrm.jrjnq(writer, (mvjtd)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(uvkkw)) {
                ynkqk.jmean(writer, (uvkkw)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(maxjh)) {
                mymdm.pqrey(writer, (maxjh)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(fjmmg)) {
                oucxe.syyrv(writer, (fjmmg)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(rhquu)) {
                yrplv.gsfom(writer, (rhquu)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(nxpxf)) {
                uoyde.gqppt(writer, (nxpxf)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(ebrye)) {
                uexgz.khvep(writer, (ebrye)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(dvkwu)) {
                qnsop.lulyc(writer, (dvkwu)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(mjtuv)) {
                rikjj.qcvrb(writer, (mjtuv)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(gfkpr)) {
                fhhiv.fzgvs(writer, (gfkpr)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(mnptn)) {
                nbvyw.lfnus(writer, (mnptn)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(ryusz)) {
                ytved.wxiev(writer, (ryusz)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(agurb)) {
                jfjam.mfcex(writer, (agurb)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(zofyv)) {
                dkueg.nmmck(writer, (zofyv)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(tgarc)) {
                ombwm.yvyjr(writer, (tgarc)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(snrys)) {
                sflxn.chnnx(writer, (snrys)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(zzcjx)) {
                tyjro.wrhkj(writer, (zzcjx)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(xyser)) {
                ynuiw.dksxb(writer, (xyser)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(lqvoj)) {
                ykqms.rvjze(writer, (lqvoj)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(tgoub)) {
                zdjup.usocq(writer, (tgoub)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(hgaqr)) {
                outsq.fgwbn(writer, (hgaqr)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(pwoiv)) {
                qdufp.smshk(writer, (pwoiv)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(fbsqj)) {
                oapii.qaode(writer, (fbsqj)(object)value);
                return;
            }
            // Each branch calls a different static method on a different class. This method relies
            // only on those methods taking the writer and the typed value, and it does not inspect
            // or constrain the text each one produces.
            if ((object)value.GetType() == (object)typeof(fcxgf)) {
                kqryk.cfpbr(writer, (fcxgf)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(pzyru)) {
                yczvr.gsrkn(writer, (pzyru)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(txxtl)) {
                pjrlh.cygrt(writer, (txxtl)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(qghhf)) {
                foxbc.zodwj(writer, (qghhf)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(sbffd)) {
                cvhir.whjci(writer, (sbffd)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(oievc)) {
                sbfvq.mfvhh(writer, (oievc)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(pomuq)) {
                htioo.kcqob(writer, (pomuq)(object)value);
                return;
            }
            // Matching goes by the enum type alone, not by member names or numbers. Two enum types
            // with identical members still reach different writers, because their Type objects are
            // distinct.
            if ((object)value.GetType() == (object)typeof(bhrjo)) {
                oavnn.bjfes(writer, (bhrjo)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(dplpe)) {
                wnhvz.rihuo(writer, (dplpe)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(uppuk)) {
                pbhbd.jnalf(writer, (uppuk)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(ldvcd)) {
                pjoho.sokow(writer, (ldvcd)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(hamgz)) {
                yydrd.eqkqz(writer, (hamgz)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(qgrxj)) {
                johjo.xahkn(writer, (qgrxj)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(pekkj)) {
                sowlf.bxdyi(writer, (pekkj)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(pgyux)) {
                fcipa.goxme(writer, (pgyux)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(qbvhv)) {
                hoxel.dxhnc(writer, (qbvhv)(object)value);
                return;
            }
            // If the same enum type were tested twice, only the earlier branch could run, because
            // it returns before the later test is reached.
            if ((object)value.GetType() == (object)typeof(cxzpm)) {
                pblig.pdfol(writer, (cxzpm)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(crdfl)) {
                zhtwc.tattm(writer, (crdfl)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(rxkmr)) {
                ektgb.vhzwm(writer, (rxkmr)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(zzsnn)) {
                jrojz.sqyfh(writer, (zzsnn)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(ezyss)) {
                nsnqi.mnvxv(writer, (ezyss)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(amnnm)) {
                cudoi.hzqfb(writer, (amnnm)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(vvmzk)) {
                mnswx.yesqz(writer, (vvmzk)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(tmjng)) {
                flhow.tbuzm(writer, (tmjng)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(fbwtz)) {
                gaset.neysw(writer, (fbwtz)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(wtveu)) {
                zewbe.mixqr(writer, (wtveu)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(sdsot)) {
                okgxx.dvbbe(writer, (sdsot)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(xqvmb)) {
                dboum.xpavk(writer, (xqvmb)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(wmzcv)) {
                okzoj.euipf(writer, (wmzcv)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(ofmyt)) {
                plouw.cdqzt(writer, (ofmyt)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(fzrgs)) {
                yksqz.wefqp(writer, (fzrgs)(object)value);
                return;
            }
            if ((object)value.GetType() == (object)typeof(bxmyq)) {
                mlhdu.ytuou(writer, (bxmyq)(object)value);
                return;
            }
            // The final test has no return because the method ends right after it. When this type
            // does not match either, control reaches the closing brace and the call completes
            // having written nothing, the silent fallback for every unlisted enum type.
            if ((object)value.GetType() == (object)typeof(cehel)) {
                mondr.xnogv(writer, (cehel)(object)value);
            }
        }
        /// <summary>
        /// Parameterless constructor with an empty body. Creating an instance sets up nothing, and
        /// WriteEnum can be called without one.
        /// </summary>
        public EnumSerializer() {
        }
    }
}
