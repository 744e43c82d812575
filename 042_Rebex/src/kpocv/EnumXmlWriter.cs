/*
 * Writes a boxed enum value to an XmlWriter by finding the value's exact runtime type and passing
 * it, unboxed, to a matching static helper method. Control runs through a single static method
 * that tests the type against a fixed chain of 128 enum types in order. The first match unboxes
 * the value, calls its helper with the same writer, and returns at once. The class keeps no state
 * between calls, and the writer is only passed through, so the helper's output lands wherever the
 * caller has positioned it. A value whose type appears in no branch falls off the end, and nothing
 * is written.
 */
using System;
using System.Xml;

namespace kpocv
{
    /// <summary>
    /// The class has no fields or instance members and only holds the static dispatcher. Calls keep
    /// nothing here between them; any shared state is whatever the writer itself holds.
    /// </summary>
    internal class EnumXmlWriter
    {
        /// <summary>
        /// The value arrives as System.Enum, so it is boxed, and its runtime type is read with
        /// GetType instead of relying on a static type. A null value makes the first GetType call
        /// throw NullReferenceException before anything is written. The writer is never checked
        /// here; it goes straight to whichever helper matches. The method returns nothing, so a
        /// caller cannot tell whether any branch matched.
        /// </summary>
        public static void WriteEnum(XmlWriter writer, Enum value)
        {
            // Matching uses exact Type identity, not an is-test or IsAssignableFrom. Enum types
            // cannot be derived from, so exact equality is the only way a match could happen
            // anyway. Each test calls GetType again, so a value matching the last branch pays for
            // 128 GetType calls and comparisons.
            if (value.GetType() == typeof(yflkt))
            {
                // The test above has just shown the runtime type is exactly yflkt, so unboxing
                // through object cannot throw InvalidCastException here. The helper receives the
                // plain enum value and the caller's writer unchanged.
                khefi.eddro(writer, (yflkt)(object)value);
                // Returning right after the helper stops later branches from being tested. If the
                // same type were ever listed twice, only the first of those branches would run,
                // and the later one could never be reached.
                return;
            }
            // Worked example: a ggfrh value fails the yflkt test above and matches here on the
            // second comparison. It is unboxed and written by ykrkd.tksnz, and the method returns
            // without checking the remaining 126 types.
            if (value.GetType() == typeof(ggfrh))
            {
                ykrkd.tksnz(writer, (ggfrh)(object)value);
                return;
            }
            if (value.GetType() == typeof(uresa))
            {
                // Converting the Enum reference to object is a reference conversion and creates no
                // new box. The unboxing to uresa then copies the enum's value out of the existing
                // box, so the helper gets its own copy of the value.
                mjrcp.mgyym(writer, (uresa)(object)value);
                return;
            }
            if (value.GetType() == typeof(kpxhs))
            {
                xtvpw.rmapn(writer, (kpxhs)(object)value);
                return;
            }
            if (value.GetType() == typeof(uxppt))
            {
                avamz.tipfq(writer, (uxppt)(object)value);
                return;
            }
            if (value.GetType() == typeof(rdogr))
            {
                argfa.rndpl(writer, (rdogr)(object)value);
                return;
            }
            if (value.GetType() == typeof(smuia))
            {
                avhbd.xktqe(writer, (smuia)(object)value);
                return;
            }
            if (value.GetType() == typeof(ldune))
            {
                lyxyo.itrlh(writer, (ldune)(object)value);
                return;
            }
            if (value.GetType() == typeof(jrtwe))
            {
                jjgnm.eqahw(writer, (jrtwe)(object)value);
                return;
            }
            if (value.GetType() == typeof(oioit))
            {
                gqxui.wmlcq(writer, (oioit)(object)value);
                return;
            }
            if (value.GetType() == typeof(vzyht))
            {
                vfhjn.byrdb(writer, (vzyht)(object)value);
                return;
            }
            if (value.GetType() == typeof(fmyck))
            {
                wzfhx.lquaf(writer, (fmyck)(object)value);
                return;
            }
            if (value.GetType() == typeof(axqvu))
            {
                lyuue.uvfcy(writer, (axqvu)(object)value);
                return;
            }
            if (value.GetType() == typeof(zqiib))
            {
                sgoom.wiecw(writer, (zqiib)(object)value);
                return;
            }
            if (value.GetType() == typeof(mjypn))
            {
                lagbm.vucvo(writer, (mjypn)(object)value);
                return;
            }
            if (value.GetType() == typeof(lajoq))
            {
                whhfe.karow(writer, (lajoq)(object)value);
                return;
            }
            if (value.GetType() == typeof(pnokm))
            {
                mrwxq.efpxi(writer, (pnokm)(object)value);
                return;
            }
            if (value.GetType() == typeof(coaps))
            {
                shkhv.vkvit(writer, (coaps)(object)value);
                return;
            }
            if (value.GetType() == typeof(sdehr))
            {
                yccfu.mudlg(writer, (sdehr)(object)value);
                return;
            }
            // Unlike its neighbours, this enum type is named by its full namespace rather than by
            // a bare name in kpocv. The same exact-type rule applies, and a value of this type
            // reaches its helper on the 20th comparison.
            if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType))
            {
                // As in every other branch, the writer is the first argument and the unboxed value
                // the second. Any new branch must keep that order to call a helper shaped like
                // these.
                tffck.fibcd(writer, (Rebex.Exchange.SensitivityChoicesType)(object)value);
                return;
            }
            if (value.GetType() == typeof(gmqdw))
            {
                kvsyi.pldtu(writer, (gmqdw)(object)value);
                return;
            }
            if (value.GetType() == typeof(demxd))
            {
                awqkj.bcykx(writer, (demxd)(object)value);
                return;
            }
            if (value.GetType() == typeof(ukybn))
            {
                uojaa.maxzb(writer, (ukybn)(object)value);
                return;
            }
            if (value.GetType() == typeof(fegfx))
            {
                gozcl.emtfg(writer, (fegfx)(object)value);
                return;
            }
            if (value.GetType() == typeof(azvoy))
            {
                imphk.drxga(writer, (azvoy)(object)value);
                return;
            }
            if (value.GetType() == typeof(tgbkf))
            {
                bgkbv.ujjdc(writer, (tgbkf)(object)value);
                return;
            }
            if (value.GetType() == typeof(tyycj))
            {
                estvz.vzfgx(writer, (tyycj)(object)value);
                return;
            }
            if (value.GetType() == typeof(jrtfn))
            {
                yjwmx.mocem(writer, (jrtfn)(object)value);
                return;
            }
            if (value.GetType() == typeof(viwxb))
            {
                iotik.rdhtc(writer, (viwxb)(object)value);
                return;
            }
            if (value.GetType() == typeof(kfcrj))
            {
                xycnz.lfmgi(writer, (kfcrj)(object)value);
                return;
            }
            if (value.GetType() == typeof(uegsl))
            {
                bgrqx.vzvvw(writer, (uegsl)(object)value);
                return;
            }
            if (value.GetType() == typeof(ootrx))
            {
                daieu.btzkb(writer, (ootrx)(object)value);
                return;
            }
            if (value.GetType() == typeof(leonf))
            {
                gcwau.bzccf(writer, (leonf)(object)value);
                return;
            }
            // An exception thrown by a helper, for example by the writer when the XML would become
            // invalid, is not caught here. It reaches the caller after whatever the helper had
            // already written, so the writer may be left partway through output.
            if (value.GetType() == typeof(meoub))
            {
                iheir.idotq(writer, (meoub)(object)value);
                return;
            }
            if (value.GetType() == typeof(kkdvv))
            {
                dxnsk.xoaax(writer, (kkdvv)(object)value);
                return;
            }
            if (value.GetType() == typeof(ucmez))
            {
                mivqf.yvhec(writer, (ucmez)(object)value);
                return;
            }
            if (value.GetType() == typeof(ojafv))
            {
                xhcyv.krvqb(writer, (ojafv)(object)value);
                return;
            }
            if (value.GetType() == typeof(dtzxq))
            {
                borkh.lqinr(writer, (dtzxq)(object)value);
                return;
            }
            if (value.GetType() == typeof(fynuz))
            {
                yyvao.pzxdj(writer, (fynuz)(object)value);
                return;
            }
            if (value.GetType() == typeof(fgioo))
            {
                vaakf.idlvz(writer, (fgioo)(object)value);
                return;
            }
            if (value.GetType() == typeof(foezy))
            {
                dqznw.czelo(writer, (foezy)(object)value);
                return;
            }
            if (value.GetType() == typeof(ulzzr))
            {
                klcun.hnlvd(writer, (ulzzr)(object)value);
                return;
            }
            if (value.GetType() == typeof(rpeql))
            {
                xkqbp.udzex(writer, (rpeql)(object)value);
                return;
            }
            if (value.GetType() == typeof(hswry))
            {
                eqocc.cmizf(writer, (hswry)(object)value);
                return;
            }
            if (value.GetType() == typeof(bnagg))
            {
                gjdkz.zfwji(writer, (bnagg)(object)value);
                return;
            }
            if (value.GetType() == typeof(xwsvh))
            {
                tdjes.yblwt(writer, (xwsvh)(object)value);
                return;
            }
            if (value.GetType() == typeof(ptoel))
            {
                tmuku.okxqc(writer, (ptoel)(object)value);
                return;
            }
            if (value.GetType() == typeof(ccdop))
            {
                rwixc.wrisg(writer, (ccdop)(object)value);
                return;
            }
            // WriteEnum neither opens nor closes an element around the call. The helper writes at
            // the writer's current position, so the caller must leave the writer in a state where
            // that output is legal. For example, if the helper writes text, an element must
            // already be open.
            if (value.GetType() == typeof(wleqp))
            {
                ltmeq.roagf(writer, (wleqp)(object)value);
                return;
            }
            if (value.GetType() == typeof(dhdfa))
            {
                hhjvu.dcvvw(writer, (dhdfa)(object)value);
                return;
            }
            if (value.GetType() == typeof(kthdz))
            {
                qzwqu.mkocs(writer, (kthdz)(object)value);
                return;
            }
            if (value.GetType() == typeof(ebhvf))
            {
                cpafo.ghwsl(writer, (ebhvf)(object)value);
                return;
            }
            if (value.GetType() == typeof(zhbuz))
            {
                fzpdk.xickw(writer, (zhbuz)(object)value);
                return;
            }
            if (value.GetType() == typeof(zaigj))
            {
                qeiun.ukycg(writer, (zaigj)(object)value);
                return;
            }
            if (value.GetType() == typeof(ericn))
            {
                ojdfr.onrpv(writer, (ericn)(object)value);
                return;
            }
            if (value.GetType() == typeof(yukxj))
            {
                vgfbp.ddhvy(writer, (yukxj)(object)value);
                return;
            }
            if (value.GetType() == typeof(hjdtl))
            {
                ymejz.bkjyx(writer, (hjdtl)(object)value);
                return;
            }
            if (value.GetType() == typeof(arato))
            {
                tkmzl.nsxen(writer, (arato)(object)value);
                return;
            }
            if (value.GetType() == typeof(irhcy))
            {
                mcdrn.dbqie(writer, (irhcy)(object)value);
                return;
            }
            if (value.GetType() == typeof(lywlc))
            {
                lsomp.tydwx(writer, (lywlc)(object)value);
                return;
            }
            if (value.GetType() == typeof(zhknb))
            {
                huvpx.bpaht(writer, (zhknb)(object)value);
                return;
            }
            if (value.GetType() == typeof(ndobj))
            {
                ytisl.etlgg(writer, (ndobj)(object)value);
                return;
            }
            if (value.GetType() == typeof(uybzn))
            {
                jhyss.vcpnz(writer, (uybzn)(object)value);
                return;
            }
            // A cxhul value is found on the 64th comparison, after 63 failed tests, and types
            // further down cost more. Moving a branch up or down changes only how many comparisons
            // come before it, never which helper a value reaches, because each test is independent
            // of the others.
            if (value.GetType() == typeof(cxhul))
            {
                dabkt.xzkyl(writer, (cxhul)(object)value);
                return;
            }
            if (value.GetType() == typeof(metuf))
            {
                gybkb.unelb(writer, (metuf)(object)value);
                return;
            }
            if (value.GetType() == typeof(uqubb))
            {
                zdjha.qjbjy(writer, (uqubb)(object)value);
                return;
            }
            if (value.GetType() == typeof(uixth))
            {
                xalnx.katst(writer, (uixth)(object)value);
                return;
            }
            if (value.GetType() == typeof(osskq))
            {
                prftl.isljz(writer, (osskq)(object)value);
                return;
            }
            if (value.GetType() == typeof(kztbu))
            {
                xiipr.kbqvj(writer, (kztbu)(object)value);
                return;
            }
            if (value.GetType() == typeof(rhyru))
            {
                dakdf.xympq(writer, (rhyru)(object)value);
                return;
            }
            if (value.GetType() == typeof(rqcso))
            {
                qidod.ecree(writer, (rqcso)(object)value);
                return;
            }
            if (value.GetType() == typeof(stkwa))
            {
                ccqvu.kxvmm(writer, (stkwa)(object)value);
                return;
            }
            if (value.GetType() == typeof(zzona))
            {
                kucly.jmfdp(writer, (zzona)(object)value);
                return;
            }
            if (value.GetType() == typeof(vykri))
            {
                skhmv.twbww(writer, (vykri)(object)value);
                return;
            }
            if (value.GetType() == typeof(iwodc))
            {
                stdkh.kglta(writer, (iwodc)(object)value);
                return;
            }
            if (value.GetType() == typeof(jzutl))
            {
                jztuw.meyht(writer, (jzutl)(object)value);
                return;
            }
            if (value.GetType() == typeof(ouqro))
            {
                jvsjj.ynhhu(writer, (ouqro)(object)value);
                return;
            }
            if (value.GetType() == typeof(xxtyt))
            {
                piwsz.sqoww(writer, (xxtyt)(object)value);
                return;
            }
            if (value.GetType() == typeof(wkpqc))
            {
                rccqs.uqtkf(writer, (wkpqc)(object)value);
                return;
            }
            if (value.GetType() == typeof(soixu))
            {
                yrzop.nesbq(writer, (soixu)(object)value);
                return;
            }
            // Only the type chooses the branch. The numeric content passes through untouched,
            // including a number that matches no named member or a combination of flag bits, and
            // the helper alone decides how it appears in the XML.
            if (value.GetType() == typeof(itozd))
            {
                kxmay.gxdkb(writer, (itozd)(object)value);
                return;
            }
            if (value.GetType() == typeof(mdedr))
            {
                hspsi.agbkc(writer, (mdedr)(object)value);
                return;
            }
            if (value.GetType() == typeof(qqdcj))
            {
                qmpak.dyqyt(writer, (qqdcj)(object)value);
                return;
            }
            if (value.GetType() == typeof(qyvyi))
            {
                vcdnf.iujzk(writer, (qyvyi)(object)value);
                return;
            }
            if (value.GetType() == typeof(phxde))
            {
                tcytu.mphzg(writer, (phxde)(object)value);
                return;
            }
            if (value.GetType() == typeof(ylakt))
            {
                sqjux.gdhsv(writer, (ylakt)(object)value);
                return;
            }
            if (value.GetType() == typeof(kkovd))
            {
                hyaki.epkbu(writer, (kkovd)(object)value);
                return;
            }
            if (value.GetType() == typeof(cdqlh))
            {
                muxqe.fyhsb(writer, (cdqlh)(object)value);
                return;
            }
            if (value.GetType() == typeof(wuitw))
            {
                uqjeh.mywan(writer, (wuitw)(object)value);
                return;
            }
            if (value.GetType() == typeof(xgmmh))
            {
                fbwps.zsbhg(writer, (xgmmh)(object)value);
                return;
            }
            if (value.GetType() == typeof(vpbrx))
            {
                wcqup.yjrdh(writer, (vpbrx)(object)value);
                return;
            }
            if (value.GetType() == typeof(lasmp))
            {
                eohso.krzqp(writer, (lasmp)(object)value);
                return;
            }
            if (value.GetType() == typeof(kfjil))
            {
                cgsqv.jylpt(writer, (kfjil)(object)value);
                return;
            }
            if (value.GetType() == typeof(pqqpy))
            {
                vjqxw.blpss(writer, (pqqpy)(object)value);
                return;
            }
            if (value.GetType() == typeof(ztisk))
            {
                tdcal.dnsbm(writer, (ztisk)(object)value);
                return;
            }
            // An enum type is supported here only if a branch like this one names it. A value of
            // any other enum type fails every test, and the method returns silently without
            // writing an element, attribute or text.
            if (value.GetType() == typeof(icakm))
            {
                gfvqf.xmzeb(writer, (icakm)(object)value);
                return;
            }
            if (value.GetType() == typeof(zxweo))
            {
                krvvz.qhlxz(writer, (zxweo)(object)value);
                return;
            }
            if (value.GetType() == typeof(vciuq))
            {
                vnaak.kviek(writer, (vciuq)(object)value);
                return;
            }
            if (value.GetType() == typeof(rgkrg))
            {
                sumcx.lzhmc(writer, (rgkrg)(object)value);
                return;
            }
            if (value.GetType() == typeof(hrixn))
            {
                emlqb.cpgjv(writer, (hrixn)(object)value);
                return;
            }
            if (value.GetType() == typeof(sbdzg))
            {
                euuex.nejqm(writer, (sbdzg)(object)value);
                return;
            }
            if (value.GetType() == typeof(xlczc))
            {
                pbatc.tapwv(writer, (xlczc)(object)value);
                return;
            }
            if (value.GetType() == typeof(yxekz))
            {
                nuxcp.linns(writer, (yxekz)(object)value);
                return;
            }
            if (value.GetType() == typeof(dqfxa))
            {
                pkxvs.mwtdy(writer, (dqfxa)(object)value);
                return;
            }
            if (value.GetType() == typeof(dvfet))
            {
                xvoes.jiezy(writer, (dvfet)(object)value);
                return;
            }
            if (value.GetType() == typeof(aspjo))
            {
                wgqyw.ovmvy(writer, (aspjo)(object)value);
                return;
            }
            if (value.GetType() == typeof(atjsx))
            {
                wqlkd.gcwcl(writer, (atjsx)(object)value);
                return;
            }
            if (value.GetType() == typeof(ixywn))
            {
                hloup.jtokl(writer, (ixywn)(object)value);
                return;
            }
            if (value.GetType() == typeof(dxciv))
            {
                rocuu.fodfm(writer, (dxciv)(object)value);
                return;
            }
            if (value.GetType() == typeof(txzvl))
            {
                fzult.hesvj(writer, (txzvl)(object)value);
                return;
            }
            if (value.GetType() == typeof(mftms))
            {
                fsxjz.heesy(writer, (mftms)(object)value);
                return;
            }
            if (value.GetType() == typeof(hrjte))
            {
                wmsma.ftulw(writer, (hrjte)(object)value);
                return;
            }
            if (value.GetType() == typeof(duuug))
            {
                bzqoc.miiin(writer, (duuug)(object)value);
                return;
            }
            if (value.GetType() == typeof(wbfnb))
            {
                auynv.sbzeh(writer, (wbfnb)(object)value);
                return;
            }
            if (value.GetType() == typeof(ynsaq))
            {
                pewzd.gqgry(writer, (ynsaq)(object)value);
                return;
            }
            if (value.GetType() == typeof(fhnmc))
            {
                agiam.exhks(writer, (fhnmc)(object)value);
                return;
            }
            if (value.GetType() == typeof(rxygu))
            {
                lxhek.niahh(writer, (rxygu)(object)value);
                return;
            }
            if (value.GetType() == typeof(hyhly))
            {
                cdrct.nxebf(writer, (hyhly)(object)value);
                return;
            }
            if (value.GetType() == typeof(fdvnt))
            {
                jhhtr.eevvr(writer, (fdvnt)(object)value);
                return;
            }
            if (value.GetType() == typeof(axijm))
            {
                vtrbi.rgzqc(writer, (axijm)(object)value);
                return;
            }
            if (value.GetType() == typeof(zlxdp))
            {
                dodrw.haywd(writer, (zlxdp)(object)value);
                return;
            }
            if (value.GetType() == typeof(lwpci))
            {
                jxofj.kubhe(writer, (lwpci)(object)value);
                return;
            }
            if (value.GetType() == typeof(qejju))
            {
                meies.fqogp(writer, (qejju)(object)value);
                return;
            }
            // fmyct here and fmyck earlier are separate types whose names differ by one letter.
            // Matching compares Type objects, not names, so each value reaches only the helper in
            // its own branch, vzyht's and other near-identical names are kept apart the same way.
            if (value.GetType() == typeof(fmyct))
            {
                ebohl.pzleh(writer, (fmyct)(object)value);
                return;
            }
            if (value.GetType() == typeof(qeoyc))
            {
                puzmp.eycbh(writer, (qeoyc)(object)value);
                return;
            }
            if (value.GetType() == typeof(tqzxu))
            {
                xpcnp.qfpmw(writer, (tqzxu)(object)value);
                return;
            }
            if (value.GetType() == typeof(cgifv))
            {
                qfarv.xhsyo(writer, (cgifv)(object)value);
                return;
            }
            // This is the last of the 128 tests. A chinf value is reached only after 127 failed
            // comparisons, the most any supported type pays.
            if (value.GetType() == typeof(chinf))
            {
                wwvzh.yabwq(writer, (chinf)(object)value);
                // Control passes this block only when the value's type matched no branch. The
                // method then ends normally with no exception and no output, so an unsupported
                // enum shows up only as a missing value in the written XML.
                return;
            }
        }
    }
}
