/*
 * Writes a boxed enum value to an XmlWriter by passing it to the routine for its exact enum type.
 * The single method reads the value's runtime type once per comparison and walks a fixed
 * if/else-if chain of 128 branches. On the first match, it unboxes the value to that type and
 * hands it, with the caller's writer, to that type's own static routine. Nothing is kept between
 * calls: the writer belongs to the caller and is only passed through. A value whose type appears
 * in no branch leaves the writer untouched, and the method returns normally.
 */
using System;
using System.Xml;

namespace sqjia {
    /// <summary>
    /// The class declares no fields, so the only state a call can touch is the writer passed in and
    /// whatever the called routine uses. Nothing here needs an instance, because the one method is
    /// static.
    /// </summary>
    class EnumValueWriter {
        /// <summary>
        /// The value must not be null: value.GetType() runs before anything else, so a null value
        /// throws NullReferenceException at the first test. The writer is not checked here; it is
        /// passed unchanged to whichever routine is chosen. Matching goes by exact runtime type,
        /// never by underlying integer. Two enum types that share a numeric value, such as 0, never
        /// reach each other's branch.
        /// </summary>
        public static void WriteEnum(XmlWriter writer, System.Enum value) {
            // Each test compares Type objects for equality and the chain uses else-if, so at most
            // one routine runs per call. Example: a cynnf value matches here on the first
            // comparison. A value of the last type, emaga, is reached only after 127 failed
            // comparisons, and each one calls GetType again.
            if (value.GetType() == typeof(cynnf)) {
                // The cast through object turns the System.Enum reference into an object and then
                // unboxes it to cynnf. The exact-type test just above ensures the unbox cannot
                // throw InvalidCastException. Every branch below follows this same test-then-unbox
                // pair. When a branch is added or edited, the tested type and the cast type must
                // stay identical, or the unbox will throw for that branch.
                gjrlt.brbnd(writer, (cynnf)(object)value);
            } else if (value.GetType() == typeof(poynx)) {
                dsjku.rvpfc(writer, (poynx)(object)value);
            } else if (value.GetType() == typeof(pckik)) {
                olvmz.cxvbs(writer, (pckik)(object)value);
            } else if (value.GetType() == typeof(ezcwo)) {
                ddzmz.hbzxj(writer, (ezcwo)(object)value);
            } else if (value.GetType() == typeof(wjedq)) {
                xsbdb.khdqo(writer, (wjedq)(object)value);
            } else if (value.GetType() == typeof(mffxx)) {
                oestm.cfslt(writer, (mffxx)(object)value);
            } else if (value.GetType() == typeof(fudog)) {
                pfkzo.ngocs(writer, (fudog)(object)value);
            } else if (value.GetType() == typeof(lkudq)) {
                nohfw.uvhxt(writer, (lkudq)(object)value);
            } else if (value.GetType() == typeof(ltjsm)) {
                mgllu.ytcex(writer, (ltjsm)(object)value);
            } else if (value.GetType() == typeof(fyklo)) {
                cogny.wsbok(writer, (fyklo)(object)value);
            } else if (value.GetType() == typeof(osqha)) {
                iluiy.yedmv(writer, (osqha)(object)value);
            } else if (value.GetType() == typeof(soxfr)) {
                pwfnx.hyhxg(writer, (soxfr)(object)value);
            } else if (value.GetType() == typeof(kvnhj)) {
                pzlnq.sypro(writer, (kvnhj)(object)value);
            } else if (value.GetType() == typeof(kqmue)) {
                nyqel.ihpcv(writer, (kqmue)(object)value);
            } else if (value.GetType() == typeof(rgdmv)) {
                bkgyv.rmzdd(writer, (rgdmv)(object)value);
            } else if (value.GetType() == typeof(vxkau)) {
                lpzmh.pnscn(writer, (vxkau)(object)value);
            } else if (value.GetType() == typeof(nqerr)) {
                hxhgj.jybad(writer, (nqerr)(object)value);
            } else if (value.GetType() == typeof(ywmor)) {
                avqmd.dwhcp(writer, (ywmor)(object)value);
            } else if (value.GetType() == typeof(sftln)) {
                fludu.yienb(writer, (sftln)(object)value);
            } else if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType)) {
                // The type is written out in full because the file has no using directive for
                // Rebex.Exchange. Without the full name, the type would not resolve inside the
                // sqjia namespace. The unbox is still guarded by the test directly above it.
                qqxac.xjhtm(writer, (Rebex.Exchange.SensitivityChoicesType)(object)value);
            } else if (value.GetType() == typeof(psdzq)) {
                ubjch.lqjuv(writer, (psdzq)(object)value);
            } else if (value.GetType() == typeof(gxkjc)) {
                xsqwa.njcne(writer, (gxkjc)(object)value);
            } else if (value.GetType() == typeof(oilmv)) {
                aoxig.vojys(writer, (oilmv)(object)value);
            } else if (value.GetType() == typeof(ehpfy)) {
                mvsrs.fogns(writer, (ehpfy)(object)value);
            } else if (value.GetType() == typeof(htsqy)) {
                bifhy.afxom(writer, (htsqy)(object)value);
            } else if (value.GetType() == typeof(jbcht)) {
                lgdqi.ykbxo(writer, (jbcht)(object)value);
            } else if (value.GetType() == typeof(evbac)) {
                qvztv.bwevz(writer, (evbac)(object)value);
            } else if (value.GetType() == typeof(gjmit)) {
                sorju.cvchn(writer, (gjmit)(object)value);
            } else if (value.GetType() == typeof(vkwbx)) {
                rpslo.qsouv(writer, (vkwbx)(object)value);
            } else if (value.GetType() == typeof(gfjwj)) {
                deygc.djyqv(writer, (gfjwj)(object)value);
            } else if (value.GetType() == typeof(yqlca)) {
                iwswb.sjwyp(writer, (yqlca)(object)value);
            } else if (value.GetType() == typeof(hyqdr)) {
                mzzbk.uguwh(writer, (hyqdr)(object)value);
            } else if (value.GetType() == typeof(omyzs)) {
                zkltm.qqmgo(writer, (omyzs)(object)value);
            } else if (value.GetType() == typeof(housz)) {
                sfkev.beuis(writer, (housz)(object)value);
            } else if (value.GetType() == typeof(syrgj)) {
                moyxm.lopyl(writer, (syrgj)(object)value);
            } else if (value.GetType() == typeof(zapct)) {
                fhcbt.clkau(writer, (zapct)(object)value);
            } else if (value.GetType() == typeof(pjjdy)) {
                gxqzs.opisp(writer, (pjjdy)(object)value);
            } else if (value.GetType() == typeof(pqaof)) {
                rmuxx.vodoe(writer, (pqaof)(object)value);
            } else if (value.GetType() == typeof(zfquz)) {
                nldvf.xoywn(writer, (zfquz)(object)value);
            } else if (value.GetType() == typeof(gfvzx)) {
                ouoau.ehgjc(writer, (gfvzx)(object)value);
            } else if (value.GetType() == typeof(ugbsl)) {
                qzchq.gxynf(writer, (ugbsl)(object)value);
            } else if (value.GetType() == typeof(wzykq)) {
                lxqoe.dfppv(writer, (wzykq)(object)value);
            } else if (value.GetType() == typeof(axvww)) {
                sxrhn.woyxv(writer, (axvww)(object)value);
            } else if (value.GetType() == typeof(xivqn)) {
                khbwu.qxyfy(writer, (xivqn)(object)value);
            } else if (value.GetType() == typeof(moucg)) {
                qhjdx.nubft(writer, (moucg)(object)value);
            } else if (value.GetType() == typeof(zgvcr)) {
                sufux.wstcx(writer, (zgvcr)(object)value);
            } else if (value.GetType() == typeof(zrqou)) {
                pxdej.qrogj(writer, (zrqou)(object)value);
            } else if (value.GetType() == typeof(tyylt)) {
                debvr.gthiq(writer, (tyylt)(object)value);
            } else if (value.GetType() == typeof(kujcm)) {
                lpdcx.oamak(writer, (kujcm)(object)value);
            } else if (value.GetType() == typeof(ftxmn)) {
                lyldc.xbiui(writer, (ftxmn)(object)value);
            } else if (value.GetType() == typeof(bfjch)) {
                qeyni.namuf(writer, (bfjch)(object)value);
            } else if (value.GetType() == typeof(kwzjq)) {
                ustla.jgxep(writer, (kwzjq)(object)value);
            } else if (value.GetType() == typeof(bodnx)) {
                iedxt.ifrzj(writer, (bodnx)(object)value);
            } else if (value.GetType() == typeof(lyuur)) {
                hqlac.jwwdf(writer, (lyuur)(object)value);
            } else if (value.GetType() == typeof(xzmpf)) {
                gfobs.pktsg(writer, (xzmpf)(object)value);
            } else if (value.GetType() == typeof(ivmmr)) {
                bfjdc.wvkwy(writer, (ivmmr)(object)value);
            } else if (value.GetType() == typeof(nyujw)) {
                usjfb.aypdy(writer, (nyujw)(object)value);
            } else if (value.GetType() == typeof(tnvjo)) {
                cgogp.aiqqs(writer, (tnvjo)(object)value);
            } else if (value.GetType() == typeof(vupou)) {
                btpjl.ckeek(writer, (vupou)(object)value);
            } else if (value.GetType() == typeof(gaeau)) {
                gjklw.stuhz(writer, (gaeau)(object)value);
            } else if (value.GetType() == typeof(vusbb)) {
                jmqoo.eritn(writer, (vusbb)(object)value);
            } else if (value.GetType() == typeof(xnxck)) {
                ebesa.xmkyv(writer, (xnxck)(object)value);
            } else if (value.GetType() == typeof(zsnxq)) {
                ulhus.unvpe(writer, (zsnxq)(object)value);
            } else if (value.GetType() == typeof(blkjb)) {
                tdjlm.tjmiv(writer, (blkjb)(object)value);
            } else if (value.GetType() == typeof(eoxeq)) {
                jtygp.aambs(writer, (eoxeq)(object)value);
            } else if (value.GetType() == typeof(yywyh)) {
                mbzvt.oiaeq(writer, (yywyh)(object)value);
            } else if (value.GetType() == typeof(vycyj)) {
                lwkxg.wyhyi(writer, (vycyj)(object)value);
            } else if (value.GetType() == typeof(rhgah)) {
                ujmhc.csylq(writer, (rhgah)(object)value);
            } else if (value.GetType() == typeof(yvmun)) {
                fbwze.maepv(writer, (yvmun)(object)value);
            } else if (value.GetType() == typeof(bubfc)) {
                zlnpl.gcyej(writer, (bubfc)(object)value);
            } else if (value.GetType() == typeof(ctefk)) {
                ognro.xtshw(writer, (ctefk)(object)value);
            } else if (value.GetType() == typeof(zmfpj)) {
                zessn.zsqvj(writer, (zmfpj)(object)value);
            } else if (value.GetType() == typeof(cfxdq)) {
                szoko.krgvs(writer, (cfxdq)(object)value);
            } else if (value.GetType() == typeof(imfah)) {
                aubco.izttk(writer, (imfah)(object)value);
            } else if (value.GetType() == typeof(fblxo)) {
                yqcys.lrfbc(writer, (fblxo)(object)value);
            } else if (value.GetType() == typeof(emeeo)) {
                pfays.vkrpw(writer, (emeeo)(object)value);
            } else if (value.GetType() == typeof(dhdmx)) {
                mhxvy.mpbly(writer, (dhdmx)(object)value);
            } else if (value.GetType() == typeof(rtdsh)) {
                rarsu.tjvmj(writer, (rtdsh)(object)value);
            } else if (value.GetType() == typeof(xakzt)) {
                tkzmo.ujnig(writer, (xakzt)(object)value);
            } else if (value.GetType() == typeof(gmgiw)) {
                xrief.tiuvz(writer, (gmgiw)(object)value);
            } else if (value.GetType() == typeof(lhhms)) {
                aqtpf.mqsbl(writer, (lhhms)(object)value);
            } else if (value.GetType() == typeof(grmql)) {
                ietqy.ucjdp(writer, (grmql)(object)value);
            } else if (value.GetType() == typeof(zymrh)) {
                uuzza.kfsnr(writer, (zymrh)(object)value);
            } else if (value.GetType() == typeof(xcdrg)) {
                pqzdf.svejz(writer, (xcdrg)(object)value);
            } else if (value.GetType() == typeof(ijijq)) {
                fuobb.rvynd(writer, (ijijq)(object)value);
            } else if (value.GetType() == typeof(dvoth)) {
                kqhkn.yuyio(writer, (dvoth)(object)value);
            } else if (value.GetType() == typeof(zmvaf)) {
                sepxr.jsvnz(writer, (zmvaf)(object)value);
            } else if (value.GetType() == typeof(pmnfv)) {
                ffkmq.jjugs(writer, (pmnfv)(object)value);
            } else if (value.GetType() == typeof(lteeu)) {
                vqppi.ujgsc(writer, (lteeu)(object)value);
            } else if (value.GetType() == typeof(euomr)) {
                dpicy.ooxcj(writer, (euomr)(object)value);
            } else if (value.GetType() == typeof(eracv)) {
                kujlm.hxocj(writer, (eracv)(object)value);
            } else if (value.GetType() == typeof(gpurs)) {
                dghhz.rvxon(writer, (gpurs)(object)value);
            } else if (value.GetType() == typeof(eemke)) {
                hsute.bqsfm(writer, (eemke)(object)value);
            } else if (value.GetType() == typeof(ajwhw)) {
                vdcmr.qqykd(writer, (ajwhw)(object)value);
            } else if (value.GetType() == typeof(ssuqi)) {
                ktlzu.pfzbn(writer, (ssuqi)(object)value);
            } else if (value.GetType() == typeof(eqnzt)) {
                abfmo.bvwti(writer, (eqnzt)(object)value);
            } else if (value.GetType() == typeof(sjbem)) {
                bfygy.wsjsp(writer, (sjbem)(object)value);
            } else if (value.GetType() == typeof(ddkzi)) {
                ztjrs.pgggg(writer, (ddkzi)(object)value);
            } else if (value.GetType() == typeof(ljphi)) {
                qsjjr.xpstu(writer, (ljphi)(object)value);
            } else if (value.GetType() == typeof(rvgzf)) {
                xwwgt.gfxqx(writer, (rvgzf)(object)value);
            } else if (value.GetType() == typeof(rcnxg)) {
                svvpu.vwjnt(writer, (rcnxg)(object)value);
            } else if (value.GetType() == typeof(tffuh)) {
                fhcys.tsxvh(writer, (tffuh)(object)value);
            } else if (value.GetType() == typeof(dlgug)) {
                zgcju.aihqv(writer, (dlgug)(object)value);
            } else if (value.GetType() == typeof(vgrmd)) {
                zcfrk.dlisc(writer, (vgrmd)(object)value);
            } else if (value.GetType() == typeof(safxe)) {
                nyfkq.nhhfy(writer, (safxe)(object)value);
            } else if (value.GetType() == typeof(pxtap)) {
                qrsjn.kxgmp(writer, (pxtap)(object)value);
            } else if (value.GetType() == typeof(wzqte)) {
                eppns.xblqr(writer, (wzqte)(object)value);
            } else if (value.GetType() == typeof(icbqa)) {
                yowrc.cmkil(writer, (icbqa)(object)value);
            } else if (value.GetType() == typeof(okqqr)) {
                zbsij.hcnue(writer, (okqqr)(object)value);
            } else if (value.GetType() == typeof(wlfgm)) {
                jhapg.bdvxl(writer, (wlfgm)(object)value);
            } else if (value.GetType() == typeof(ymcjw)) {
                jiegg.rihac(writer, (ymcjw)(object)value);
            } else if (value.GetType() == typeof(bskqt)) {
                xniue.lqhak(writer, (bskqt)(object)value);
            } else if (value.GetType() == typeof(metpa)) {
                pvxnm.wuang(writer, (metpa)(object)value);
            } else if (value.GetType() == typeof(scnrm)) {
                sqrrg.cjrfq(writer, (scnrm)(object)value);
            } else if (value.GetType() == typeof(gudoq)) {
                ivfnb.jnmih(writer, (gudoq)(object)value);
            } else if (value.GetType() == typeof(bzhbz)) {
                fipvs.wpvsv(writer, (bzhbz)(object)value);
            } else if (value.GetType() == typeof(vfser)) {
                bpvgo.mbtgx(writer, (vfser)(object)value);
            } else if (value.GetType() == typeof(gcefx)) {
                orhne.jbxcn(writer, (gcefx)(object)value);
            } else if (value.GetType() == typeof(xnxwz)) {
                joiuz.lhxkb(writer, (xnxwz)(object)value);
            } else if (value.GetType() == typeof(trxxy)) {
                lnbck.txsky(writer, (trxxy)(object)value);
            } else if (value.GetType() == typeof(hvxgi)) {
                sxbqp.smrxl(writer, (hvxgi)(object)value);
            } else if (value.GetType() == typeof(cvviw)) {
                lqkrv.trbrs(writer, (cvviw)(object)value);
            } else if (value.GetType() == typeof(alnhp)) {
                yuejo.hhqdl(writer, (alnhp)(object)value);
            } else if (value.GetType() == typeof(pjttw)) {
                vjobk.tnzkw(writer, (pjttw)(object)value);
            } else if (value.GetType() == typeof(hzfcf)) {
                oilum.hnaly(writer, (hzfcf)(object)value);
            } else if (value.GetType() == typeof(zhzyq)) {
                gswqs.lpfwb(writer, (zhzyq)(object)value);
            } else if (value.GetType() == typeof(kqiho)) {
                ctigw.altba(writer, (kqiho)(object)value);
            } else if (value.GetType() == typeof(emaga)) {
                // As in every branch, control returns to the caller as soon as the chosen routine
                // finishes, because no statement follows the chain. Any exception that routine
                // throws reaches the caller unchanged, since nothing here catches it.
                ehqlk.jfpdt(writer, (emaga)(object)value);
            }
        }
    }
}
