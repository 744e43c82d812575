/*
 * Picks one type-specific static routine for a boxed enum value by comparing the value's runtime
 * type against a fixed chain of enum types, one after another. Each matching branch unboxes the
 * value to that enum type, passes it with the caller's XmlWriter to a separate static method, and
 * returns at once, so at most one routine runs per call. The writer is only forwarded: it is never
 * opened, flushed or closed here, so its position and lifetime stay with the caller. A value whose
 * type matches none of the tests reaches the end of the chain, and nothing is passed on.
 */
using System;
using System.Xml;

namespace elsario
{
    /// <summary>
    /// Has no fields, so calls need no setup or ordering. The whole class is one static dispatch
    /// chain written as consecutive if statements.
    /// </summary>
    internal class EnumXmlWriter
    {
        /// <summary>
        /// Expects a non-null value. w is handed on unchanged to whichever routine matches, so the
        /// caller must already have it at the point where the enum's output belongs. Nothing is
        /// returned and a miss is not reported, so a caller cannot tell from here whether any
        /// routine ran.
        /// </summary>
        public static void WriteEnum(XmlWriter w, Enum value)
        {
            // GetType on a null value throws NullReferenceException before any test runs. For a
            // non-null Enum it gives the concrete enum type, which every branch compares against.
            // The enum's underlying integer type plays no part in the choice.
            var type = value.GetType();

            // Each test is exact type identity, not assignability. Tests run top to bottom and the
            // first match wins, so a type near the bottom pays for every comparison above it
            // before it is found.
            if (type == typeof(cvjao))
            {
                // Casting through object unboxes the Enum reference to the concrete enum type that
                // the branch has just confirmed. The routine then receives a typed value instead
                // of the general Enum.
                qcnlu.wiecv(w, (cvjao) (object) value);
                // Returning right after the call ends the dispatch, so only the first branch whose
                // type test passes gets to run its routine.
                return;
            }
            if (type == typeof(lxnap))
            {
                // The unboxed enum is a value type passed without ref, so the routine gets its own
                // copy and cannot change any variable the caller holds.
                egwmc.bssjo(w, (lxnap) (object) value);
                return;
            }
            if (type == typeof(jlusk))
            {
                // Nothing is written to w before or after the call. Any enclosing element or
                // attribute around the value must therefore come from the routine itself or from
                // the caller.
                dofvc.iqbra(w, (jlusk) (object) value);
                return;
            }
            if (type == typeof(gvumm))
            {
                ggfok.jcxmm(w, (gvumm) (object) value);
                return;
            }
            if (type == typeof(gqzdb))
            {
                iprlh.yoecw(w, (gqzdb) (object) value);
                return;
            }
            if (type == typeof(gdugy))
            {
                kbrje.fujax(w, (gdugy) (object) value);
                return;
            }
            if (type == typeof(hesvh))
            {
                bmcdf.lnxtf(w, (hesvh) (object) value);
                return;
            }
            if (type == typeof(edmnl))
            {
                vsyfm.pwzby(w, (edmnl) (object) value);
                return;
            }
            if (type == typeof(nryqo))
            {
                gtkle.vtktc(w, (nryqo) (object) value);
                return;
            }
            // Every branch has the same shape: an exact type test, an unboxing cast, one static
            // call and a return. The pairing of each enum type with its routine is fixed in
            // source; it is not looked up through reflection or a table at run time.
            if (type == typeof(khvdf))
            {
                zmxmv.fhlbx(w, (khvdf) (object) value);
                return;
            }
            if (type == typeof(pwuce))
            {
                vxztu.nwddr(w, (pwuce) (object) value);
                return;
            }
            if (type == typeof(nksgv))
            {
                oazfp.oysul(w, (nksgv) (object) value);
                return;
            }
            if (type == typeof(uknfh))
            {
                yzzww.xapub(w, (uknfh) (object) value);
                return;
            }
            if (type == typeof(iized))
            {
                erjxe.nmbxq(w, (iized) (object) value);
                return;
            }
            if (type == typeof(gakdb))
            {
                jzqto.jefiy(w, (gakdb) (object) value);
                return;
            }
            if (type == typeof(lorif))
            {
                vxywa.cabal(w, (lorif) (object) value);
                return;
            }
            if (type == typeof(ewsbh))
            {
                azyhb.lxgzc(w, (ewsbh) (object) value);
                return;
            }
            if (type == typeof(sbtbr))
            {
                nxfgm.ikvqh(w, (sbtbr) (object) value);
                return;
            }
            if (type == typeof(wrugb))
            {
                nabwu.buqff(w, (wrugb) (object) value);
                return;
            }
            // The only test in the chain that names its enum by a fully qualified Rebex.Exchange
            // path. It is still compared by exact type identity, like every other test.
            if (type == typeof(Rebex.Exchange.SensitivityChoicesType))
            {
                // Adding another enum means adding a branch like this one, with a matching type
                // test, cast and routine. An enum type that no branch tests is skipped without any
                // error.
                grvqq.qmxud(w, (Rebex.Exchange.SensitivityChoicesType) (object) value);
                return;
            }
            if (type == typeof(odast))
            {
                cbmwj.haviq(w, (odast) (object) value);
                return;
            }
            if (type == typeof(hsmgm))
            {
                qqyou.wrrig(w, (hsmgm) (object) value);
                return;
            }
            if (type == typeof(vurnr))
            {
                fgaww.rxpqq(w, (vurnr) (object) value);
                return;
            }
            if (type == typeof(lvbvf))
            {
                mogkp.oviuv(w, (lvbvf) (object) value);
                return;
            }
            if (type == typeof(uqduf))
            {
                nextd.vxykj(w, (uqduf) (object) value);
                return;
            }
            if (type == typeof(obkts))
            {
                ddwab.chdgo(w, (obkts) (object) value);
                return;
            }
            if (type == typeof(dncbn))
            {
                kunwz.azbqh(w, (dncbn) (object) value);
                return;
            }
            if (type == typeof(pvixb))
            {
                znevp.oesji(w, (pvixb) (object) value);
                return;
            }
            if (type == typeof(xaeid))
            {
                rplkb.vzqyq(w, (xaeid) (object) value);
                return;
            }
            if (type == typeof(akbqy))
            {
                rfgcw.jrjuj(w, (akbqy) (object) value);
                return;
            }
            if (type == typeof(jzkum))
            {
                ttewf.zrbve(w, (jzkum) (object) value);
                return;
            }
            if (type == typeof(dvzkl))
            {
                nyafi.oybjl(w, (dvzkl) (object) value);
                return;
            }
            if (type == typeof(gswhq))
            {
                wpdsf.ijdmn(w, (gswhq) (object)value);
                return;
            }
            if (type == typeof(spqvu))
            {
                eylde.uexkw(w, (spqvu) (object) value);
                return;
            }
            if (type == typeof(sgswj))
            {
                kodev.tnovb(w, (sgswj) (object) value);
                return;
            }
            if (type == typeof(bkpec))
            {
                onhqd.kdvrm(w, (bkpec) (object) value);
                return;
            }
            if (type == typeof(trpcs))
            {
                ytlib.dddyh(w, (trpcs) (object) value);
                return;
            }
            if (type == typeof(rezgu))
            {
                xenzx.szeno(w, (rezgu) (object) value);
                return;
            }
            if (type == typeof(eojgd))
            {
                nyrzw.hvvcg(w, (eojgd) (object) value);
                return;
            }
            if (type == typeof(oyllp))
            {
                wsfti.lmrup(w, (oyllp) (object) value);
                return;
            }
            // Dispatch depends only on the runtime type of the boxed value. A caller can pass a
            // value held in a variable declared as Enum, or cast from object, and it reaches the
            // same routine as one passed from a typed variable.
            if (type == typeof(udwwl))
            {
                kggmt.obvba(w, (udwwl) (object) value);
                return;
            }
            if (type == typeof(utaqc))
            {
                qlyic.qfnko(w, (utaqc) (object) value);
                return;
            }
            if (type == typeof(jdijh))
            {
                lpbsu.nyctq(w, (jdijh) (object) value);
                return;
            }
            if (type == typeof(fezdj))
            {
                fnauy.rtbey(w, (fezdj) (object) value);
                return;
            }
            if (type == typeof(kdqao))
            {
                zuqfe.ujvno(w, (kdqao) (object) value);
                return;
            }
            if (type == typeof(kugpy))
            {
                bohmt.rlizv(w, (kugpy) (object) value);
                return;
            }
            if (type == typeof(ibdrt))
            {
                jydso.ltnkt(w, (ibdrt) (object) value);
                return;
            }
            // Moving a branch up or down changes which routine a type reaches only if the same
            // type is tested more than once. Otherwise it changes only how many comparisons run
            // before the match.
            if (type == typeof(ozpgf))
            {
                osqza.fofcy(w, (ozpgf) (object) value);
                return;
            }
            if (type == typeof(nofpa))
            {
                jsfio.orwik(w, (nofpa) (object) value);
                return;
            }
            if (type == typeof(hysby))
            {
                rvyjo.mgcep(w, (hysby) (object) value);
                return;
            }
            if (type == typeof(wlidv))
            {
                xzawa.xxoth(w, (wlidv) (object) value);
                return;
            }
            if (type == typeof(wsdax))
            {
                coeaw.mrbpo(w, (wsdax) (object) value);
                return;
            }
            if (type == typeof(hqlom))
            {
                guohe.igkqz(w, (hqlom) (object) value);
                return;
            }
            if (type == typeof(oenjd))
            {
                lcawk.azekr(w, (oenjd) (object) value);
                return;
            }
            if (type == typeof(bzlsz))
            {
                jkbiv.yayno(w, (bzlsz) (object) value);
                return;
            }
            if (type == typeof(fmplt))
            {
                wcnjj.pelgn(w, (fmplt) (object) value);
                return;
            }
            if (type == typeof(nknbw))
            {
                sexoj.vqdjg(w, (nknbw) (object) value);
                return;
            }
            if (type == typeof(jqhln))
            {
                fyuaa.iaodu(w, (jqhln) (object) value);
                return;
            }
            if (type == typeof(erwqr))
            {
                bezvx.gnqpt(w, (erwqr) (object) value);
                return;
            }
            if (type == typeof(vbhhz))
            {
                wdnyu.clarz(w, (vbhhz) (object)value);
                return;
            }
            if (type == typeof(okpun))
            {
                culrf.sbkxw(w, (okpun) (object) value);
                return;
            }
            if (type == typeof(dvybi))
            {
                ctlhp.ukeqc(w, (dvybi) (object) value);
                return;
            }
            if (type == typeof(mroti))
            {
                mvomp.rikpx(w, (mroti) (object) value);
                return;
            }
            if (type == typeof(dfzis))
            {
                kxpqr.spbcd(w, (dfzis) (object) value);
                return;
            }
            if (type == typeof(hyvka))
            {
                tfpin.glsdj(w, (hyvka) (object) value);
                return;
            }
            if (type == typeof(ulpdx))
            {
                spxyq.pawfz(w, (ulpdx) (object) value);
                return;
            }
            if (type == typeof(fbzbe))
            {
                tsohx.vjczl(w, (fbzbe) (object) value);
                return;
            }
            if (type == typeof(sqbsm))
            {
                ocpop.jkfal(w, (sqbsm) (object) value);
                return;
            }
            if (type == typeof(zrqap))
            {
                kbmsc.mauaa(w, (zrqap) (object) value);
                return;
            }
            if (type == typeof(hdfcp))
            {
                wfalx.araha(w, (hdfcp) (object) value);
                return;
            }
            if (type == typeof(ltvhb))
            {
                llmfp.arfhf(w, (ltvhb) (object) value);
                return;
            }
            if (type == typeof(fjvda))
            {
                cfjsk.cttut(w, (fjvda) (object) value);
                return;
            }
            if (type == typeof(rmjsm))
            {
                kaqbs.toghg(w, (rmjsm) (object) value);
                return;
            }
            if (type == typeof(tbcgj))
            {
                wjxtl.isbyk(w, (tbcgj) (object) value);
                return;
            }
            if (type == typeof(kcrjb))
            {
                rfsda.kjroh(w, (kcrjb) (object) value);
                return;
            }
            if (type == typeof(zaqba))
            {
                admxm.ziyfh(w, (zaqba) (object) value);
                return;
            }
            if (type == typeof(lccdr))
            {
                hifcm.tzajq(w, (lccdr) (object) value);
                return;
            }
            if (type == typeof(pdeol))
            {
                tycui.endet(w, (pdeol) (object) value);
                return;
            }
            if (type == typeof(uugmj))
            {
                rcrzt.hysma(w, (uugmj) (object) value);
                return;
            }
            // Each called routine receives exactly two arguments, the writer and the typed value.
            // No other context is passed from here, so anything beyond those two must come from
            // the writer's own state.
            if (type == typeof(ghczu))
            {
                pztuj.hlkve(w, (ghczu) (object) value);
                return;
            }
            if (type == typeof(eefng))
            {
                ohotk.ozowm(w, (eefng) (object) value);
                return;
            }
            if (type == typeof(lyxmu))
            {
                eqpnr.ldwwi(w, (lyxmu) (object) value);
                return;
            }
            if (type == typeof(itbor))
            {
                okcpc.ibqbl(w, (itbor) (object) value);
                return;
            }
            if (type == typeof(fkeve))
            {
                ekfit.krpvi(w, (fkeve) (object) value);
                return;
            }
            if (type == typeof(svprq))
            {
                cegaa.bwchu(w, (svprq) (object) value);
                return;
            }
            if (type == typeof(kwcpz))
            {
                vomvp.utdbe(w, (kwcpz) (object) value);
                return;
            }
            if (type == typeof(kmqnn))
            {
                lowlb.qfzpi(w, (kmqnn) (object) value);
                return;
            }
            if (type == typeof(yaagu))
            {
                // An exception thrown inside a called routine leaves this method unhandled. No
                // branch catches it or falls back to another routine, and anything the routine
                // already wrote to w stays there.
                ltsxg.sesmw(w, (yaagu) (object) value);
                return;
            }
            if (type == typeof(jolno))
            {
                lamnf.fievz(w, (jolno) (object) value);
                return;
            }
            if (type == typeof(oddne))
            {
                jddov.xagdx(w, (oddne) (object) value);
                return;
            }
            if (type == typeof(lshwz))
            {
                wlduf.yslez(w, (lshwz) (object) value);
                return;
            }
            if (type == typeof(gvzjf))
            {
                ebifr.gfniu(w, (gvzjf) (object) value);
                return;
            }
            if (type == typeof(xibnt))
            {
                rygji.pcuzt(w, (xibnt) (object) value);
                return;
            }
            if (type == typeof(wwvfx))
            {
                szsol.dfser(w, (wwvfx) (object) value);
                return;
            }
            if (type == typeof(iwcrv))
            {
                obyrg.orfae(w, (iwcrv) (object) value);
                return;
            }
            if (type == typeof(cdaha))
            {
                gcgvy.apxgz(w, (cdaha) (object) value);
                return;
            }
            if (type == typeof(nhuhj))
            {
                ihfan.gnnlc(w, (nhuhj) (object)value);
                return;
            }
            if (type == typeof(cifzr))
            {
                hprwu.lbtcb(w, (cifzr) (object) value);
                return;
            }
            if (type == typeof(pcdpg))
            {
                kbktg.qfylv(w, (pcdpg) (object) value);
                return;
            }
            if (type == typeof(xdnmj))
            {
                yqxxt.pocet(w, (xdnmj) (object) value);
                return;
            }
            if (type == typeof(wbfcy))
            {
                nkecm.dumzo(w, (wbfcy) (object)value);
                return;
            }
            if (type == typeof(npuja))
            {
                fuffl.ofrha(w, (npuja) (object)value);
                return;
            }
            if (type == typeof(dmvpc))
            {
                lfqst.jwrjt(w, (dmvpc) (object) value);
                return;
            }
            if (type == typeof(azvjk))
            {
                yfmvr.zyhqg(w, (azvjk) (object) value);
                return;
            }
            if (type == typeof(wsrtl))
            {
                awsci.qhcbg(w, (wsrtl) (object) value);
                return;
            }
            // The unboxing cast and the called routine's parameter must name the same enum,
            // because the routine's signature decides which enum type it accepts. Keep the test,
            // cast and call in step when editing a branch.
            if (type == typeof(isflz))
            {
                rhosk.twfgv(w, (isflz) (object) value);
                return;
            }
            if (type == typeof(hhayl))
            {
                zqssc.vamew(w, (hhayl) (object) value);
                return;
            }
            if (type == typeof(ywaau))
            {
                pglpw.zejsf(w, (ywaau) (object) value);
                return;
            }
            if (type == typeof(kgjkb))
            {
                nxdai.tmcql(w, (kgjkb) (object) value);
                return;
            }
            if (type == typeof(vgpdf))
            {
                pxltx.pxgfr(w, (vgpdf) (object) value);
                return;
            }
            if (type == typeof(txxot))
            {
                phkii.dexog(w, (txxot) (object) value);
                return;
            }
            if (type == typeof(dvnhw))
            {
                qclxk.ebelo(w, (dvnhw) (object) value);
                return;
            }
            if (type == typeof(vadcn))
            {
                poxes.kzzac(w, (vadcn) (object) value);
                return;
            }
            if (type == typeof(vfmwx))
            {
                yvohe.ldywq(w, (vfmwx) (object) value);
                return;
            }
            if (type == typeof(msjsk))
            {
                zijhm.slxaf(w, (msjsk) (object) value);
                return;
            }
            if (type == typeof(uxxcw))
            {
                stbch.jlsbz(w, (uxxcw) (object) value);
                return;
            }
            if (type == typeof(tiqte))
            {
                rwrrv.imgle(w, (tiqte) (object)value);
                return;
            }
            // Worked trace: a value of type exbtv fails each earlier test and reaches this one. It
            // is then unboxed to exbtv and handed with w to zrepl.jxawa, and the return below
            // skips every remaining test.
            if (type == typeof(exbtv))
            {
                zrepl.jxawa(w, (exbtv) (object) value);
                return;
            }
            if (type == typeof(jmadh))
            {
                nugje.zorfx(w, (jmadh) (object) value);
                return;
            }
            if (type == typeof(yropi))
            {
                bdtmr.qrvmp(w, (yropi) (object) value);
                return;
            }
            if (type == typeof(joqur))
            {
                gixfc.pjldj(w, (joqur) (object) value);
                return;
            }
            if (type == typeof(yjgux))
            {
                gjmjq.inldy(w, (yjgux) (object) value);
                return;
            }
            if (type == typeof(mfxzr))
            {
                yafpk.ymoyr(w, (mfxzr) (object) value);
                return;
            }
            if (type == typeof(hiogo))
            {
                ylwlx.ybocg(w, (hiogo) (object) value);
                return;
            }
            if (type == typeof(xstou))
            {
                wwdgk.jyebf(w, (xstou) (object)value);
                return;
            }
            if (type == typeof(xhvlg))
            {
                rzxdu.mbdva(w, (xhvlg) (object) value);
                return;
            }
            if (type == typeof(lbuzt))
            {
                tmbva.qbtpn(w, (lbuzt) (object) value);
                return;
            }
            // The last test in the chain. A value of an enum type not tested here or above falls
            // past this block to the end of the method without any routine being called and
            // without an exception.
            if (type == typeof(wpkok))
            {
                orcql.gqokz(w, (wpkok) (object)value);
                return;
            }
        }
    }
}
