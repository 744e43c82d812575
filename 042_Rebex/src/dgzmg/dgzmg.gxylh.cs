/*
 * Routes a boxed enum value to the serialization routine written for its exact enum type, so a
 * caller holding only an Enum reference can still emit it through an XmlWriter. The single static
 * method compares the value's runtime type against a fixed chain of enum types. On the first match
 * it casts the value back to that type and hands the writer and the typed value to a static method
 * of a companion class. Nothing is kept between calls, and whatever reaches the writer comes from
 * the routine that was picked; a value whose type matches no branch leaves the writer untouched.
 */
using System;
using System.Xml;
using System.Xml.Schema;

namespace dgzmg {
    /// <summary>
    /// Has no fields or instance members, so it carries no state between calls and needs no setup
    /// before WriteEnum is used.
    /// </summary>
    class EnumValueWriter {
        /// <summary>
        /// Takes the value as System.Enum, so each caller's enum arrives boxed, and a boxed enum
        /// keeps its own runtime type, which is what the branches below test. The writer is passed
        /// through unchanged and unchecked. Nothing is returned and there is no signal of whether
        /// any branch matched, so a caller cannot tell a written value from a skipped one.
        /// </summary>
        public static void WriteEnum(XmlWriter writer, Enum value) {
            // Compares Type objects with ==, which is an exact match rather than an is or
            // IsAssignableFrom test; for enums that is enough, since an enum type cannot be
            // derived from. A null value fails here already: GetType on it throws
            // NullReferenceException before any branch is tested, and nothing is written.
            if (value.GetType() == typeof(qmdkj)) {
                // The cast unboxes the Enum back to qmdkj and cannot fail because the type was
                // just matched exactly; every later branch repeats the same check-then-cast
                // pattern with its own pair of enum type and target method.
                lecco.rzqgj(writer, (qmdkj) value);
                // The return makes the first matching branch the only one that runs, so if the
                // same type appeared in two branches the later one would never be reached; for
                // this first branch it also skips the remaining 127 comparisons.
                return;
            }

            // Each branch calls a different static method on a different class, and the enum type
            // alone decides which one runs; there is no shared fallback routine that all types
            // pass through.
            if (value.GetType() == typeof(ypwsk)) {
                // WriteEnum itself calls no method on the writer, so any element, attribute or
                // text comes from the routine chosen here, and the caller must leave the writer in
                // whatever state that routine expects.
                eckfc.djafi(writer, (ypwsk) value);
                return;
            }

            if (value.GetType() == typeof(qfxvr)) {
                // Any exception raised by the chosen routine is not caught in this method and
                // passes straight to the caller of WriteEnum.
                guclf.kmqne(writer, (qfxvr) value);
                return;
            }

            // value.GetType() is called afresh in every branch; for a given runtime type it
            // returns the same Type object each time, which is why reference equality with typeof
            // is a reliable match.
            if (value.GetType() == typeof(xgvhc)) {
                mcyxb.rzczd(writer, (xgvhc) value);
                return;
            }

            // Only the enum type selects a branch and the numeric value is never inspected here,
            // so a value outside the declared members, such as an arbitrary integer cast to the
            // enum, is still handed to the routine for its type.
            if (value.GetType() == typeof(nlqsd)) {
                pourc.rlvcb(writer, (nlqsd) value);
                return;
            }

            if (value.GetType() == typeof(jwvyj)) {
                ywpil.okksf(writer, (jwvyj) value);
                return;
            }

            if (value.GetType() == typeof(jnuoj)) {
                puhbm.iomgg(writer, (jnuoj) value);
                return;
            }

            if (value.GetType() == typeof(kewvm)) {
                hktod.jdkar(writer, (kewvm) value);
                return;
            }

            if (value.GetType() == typeof(uohnr)) {
                ylrci.bpxqu(writer, (uohnr) value);
                return;
            }

            if (value.GetType() == typeof(numgk)) {
                oofpn.tvikx(writer, (numgk) value);
                return;
            }

            if (value.GetType() == typeof(irxzy)) {
                jifzk.rphlc(writer, (irxzy) value);
                return;
            }

            if (value.GetType() == typeof(lxflr)) {
                tbrop.qzdbu(writer, (lxflr) value);
                return;
            }

            if (value.GetType() == typeof(dsccs)) {
                ajymw.xfzqb(writer, (dsccs) value);
                return;
            }

            if (value.GetType() == typeof(cdxrr)) {
                kzhmn.laanl(writer, (cdxrr) value);
                return;
            }

            if (value.GetType() == typeof(eihku)) {
                jlven.jmmmy(writer, (eihku) value);
                return;
            }

            if (value.GetType() == typeof(zeivd)) {
                qocno.kerms(writer, (zeivd) value);
                return;
            }

            if (value.GetType() == typeof(qbrke)) {
                amsno.rdndk(writer, (qbrke) value);
                return;
            }

            if (value.GetType() == typeof(lckxz)) {
                ntfqi.xatye(writer, (lckxz) value);
                return;
            }

            if (value.GetType() == typeof(gyull)) {
                zqwmw.ifxbz(writer, (gyull) value);
                return;
            }

            // The only type named with its full namespace, so this test binds to
            // SensitivityChoicesType in Rebex.Exchange whatever the dgzmg namespace or the usings
            // bring into scope; an enum of the same simple name declared elsewhere would not
            // match.
            if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType)) {
                // Here too the value is unboxed to the matched type before being passed on, so the
                // target routine receives the concrete Rebex.Exchange enum rather than the Enum
                // base.
                lgoyd.vxuzj(writer, (Rebex.Exchange.SensitivityChoicesType) value);
                return;
            }

            if (value.GetType() == typeof(attyl)) {
                uccff.siguh(writer, (attyl) value);
                return;
            }

            if (value.GetType() == typeof(uhsmj)) {
                omkdz.ghtqx(writer, (uhsmj) value);
                return;
            }

            if (value.GetType() == typeof(ifpzc)) {
                aqbra.mrncm(writer, (ifpzc) value);
                return;
            }

            if (value.GetType() == typeof(btgpw)) {
                ofmot.kzneo(writer, (btgpw) value);
                return;
            }

            if (value.GetType() == typeof(ptkbo)) {
                hdehy.ppyri(writer, (ptkbo) value);
                return;
            }

            if (value.GetType() == typeof(tdgou)) {
                nopac.nsyuz(writer, (tdgou) value);
                return;
            }

            if (value.GetType() == typeof(ovhfj)) {
                dalez.uhiyt(writer, (ovhfj) value);
                return;
            }

            if (value.GetType() == typeof(lnswe)) {
                kasml.yjbls(writer, (lnswe) value);
                return;
            }

            if (value.GetType() == typeof(zteen)) {
                nckij.bbott(writer, (zteen) value);
                return;
            }

            if (value.GetType() == typeof(rcfqd)) {
                kykte.whqca(writer, (rcfqd) value);
                return;
            }

            if (value.GetType() == typeof(kyuvr)) {
                ruagt.uetiy(writer, (kyuvr) value);
                return;
            }

            if (value.GetType() == typeof(rarjn)) {
                qcbaw.ssndp(writer, (rarjn) value);
                return;
            }

            if (value.GetType() == typeof(efcjo)) {
                orers.znjrr(writer, (efcjo) value);
                return;
            }

            if (value.GetType() == typeof(ejzsm)) {
                asoos.dlucr(writer, (ejzsm) value);
                return;
            }

            if (value.GetType() == typeof(gntel)) {
                hsgkz.nmuqb(writer, (gntel) value);
                return;
            }

            if (value.GetType() == typeof(laulu)) {
                uvyra.fdrmt(writer, (laulu) value);
                return;
            }

            if (value.GetType() == typeof(pgzed)) {
                szsfl.ysgdt(writer, (pgzed) value);
                return;
            }

            if (value.GetType() == typeof(esmlq)) {
                qiqvo.gkbqr(writer, (esmlq) value);
                return;
            }

            if (value.GetType() == typeof(zhdff)) {
                votxc.yyzvg(writer, (zhdff) value);
                return;
            }

            if (value.GetType() == typeof(gqmyu)) {
                ybdmm.hkdfo(writer, (gqmyu) value);
                return;
            }

            if (value.GetType() == typeof(oxxbg)) {
                liyug.xboqf(writer, (oxxbg) value);
                return;
            }

            if (value.GetType() == typeof(pafyu)) {
                dqofb.ahjot(writer, (pafyu) value);
                return;
            }

            if (value.GetType() == typeof(hzkuf)) {
                txzcy.bgrqd(writer, (hzkuf) value);
                return;
            }

            if (value.GetType() == typeof(wasfc)) {
                pfukm.iqjki(writer, (wasfc) value);
                return;
            }

            if (value.GetType() == typeof(yqnqf)) {
                qaowc.lertn(writer, (yqnqf) value);
                return;
            }

            if (value.GetType() == typeof(ylrko)) {
                lcbfb.ebmia(writer, (ylrko) value);
                return;
            }

            if (value.GetType() == typeof(tbage)) {
                cjikd.cmmqo(writer, (tbage) value);
                return;
            }

            if (value.GetType() == typeof(yeuoo)) {
                jqrep.cwbqo(writer, (yeuoo) value);
                return;
            }

            if (value.GetType() == typeof(khsqh)) {
                zkhed.wculp(writer, (khsqh) value);
                return;
            }

            // As long as each type appears once in the chain, reordering branches changes only how
            // many comparisons precede a match, not which routine runs for a type.
            if (value.GetType() == typeof(iouez)) {
                hfwda.kilse(writer, (iouez) value);
                return;
            }

            if (value.GetType() == typeof(rmhnf)) {
                gjbap.odfwf(writer, (rmhnf) value);
                return;
            }

            if (value.GetType() == typeof(flffl)) {
                pwfpy.ylwqi(writer, (flffl) value);
                return;
            }

            if (value.GetType() == typeof(hebrh)) {
                hdxep.tahqn(writer, (hebrh) value);
                return;
            }

            if (value.GetType() == typeof(djeea)) {
                aqyzd.dlpbr(writer, (djeea) value);
                return;
            }

            if (value.GetType() == typeof(znvpn)) {
                ivodh.liifs(writer, (znvpn) value);
                return;
            }

            if (value.GetType() == typeof(wumnz)) {
                qirjo.wsxep(writer, (wumnz) value);
                return;
            }

            if (value.GetType() == typeof(tzeko)) {
                jiptq.wgohz(writer, (tzeko) value);
                return;
            }

            if (value.GetType() == typeof(hdimh)) {
                xnnuc.nextj(writer, (hdimh) value);
                return;
            }

            if (value.GetType() == typeof(oqepe)) {
                qrtmx.hqfnm(writer, (oqepe) value);
                return;
            }

            if (value.GetType() == typeof(srfvg)) {
                hqjkx.vuwhh(writer, (srfvg) value);
                return;
            }

            if (value.GetType() == typeof(gkffu)) {
                fbgsh.nzbpy(writer, (gkffu) value);
                return;
            }

            if (value.GetType() == typeof(dvkdw)) {
                jzwqm.wuohb(writer, (dvkdw) value);
                return;
            }

            if (value.GetType() == typeof(eakds)) {
                phwct.njigh(writer, (eakds) value);
                return;
            }

            // Cost grows with position because branches are tested top to bottom: a value of awbqz
            // is compared against the 63 types above before matching here on the 64th test, while
            // qmdkj matches on the first.
            if (value.GetType() == typeof(awbqz)) {
                ywcgo.sugcw(writer, (awbqz) value);
                return;
            }

            if (value.GetType() == typeof(jchkz)) {
                ocram.imrhb(writer, (jchkz) value);
                return;
            }

            if (value.GetType() == typeof(uiwan)) {
                yuyuo.pqmtf(writer, (uiwan) value);
                return;
            }

            if (value.GetType() == typeof(zypyt)) {
                cpziw.jvphn(writer, (zypyt) value);
                return;
            }

            if (value.GetType() == typeof(bdmwo)) {
                afstm.frteu(writer, (bdmwo) value);
                return;
            }

            if (value.GetType() == typeof(hhhnd)) {
                hpogu.nrpwb(writer, (hhhnd) value);
                return;
            }

            if (value.GetType() == typeof(jplgz)) {
                llpiu.vlhgx(writer, (jplgz) value);
                return;
            }

            if (value.GetType() == typeof(pohws)) {
                fguej.ojgxu(writer, (pohws) value);
                return;
            }

            if (value.GetType() == typeof(ohaet)) {
                yycts.dfquj(writer, (ohaet) value);
                return;
            }

            if (value.GetType() == typeof(irtzp)) {
                ajckt.vnyva(writer, (irtzp) value);
                return;
            }

            if (value.GetType() == typeof(oybfg)) {
                iiqww.skhsm(writer, (oybfg) value);
                return;
            }

            if (value.GetType() == typeof(paivr)) {
                ooiaj.jdssu(writer, (paivr) value);
                return;
            }

            if (value.GetType() == typeof(qttco)) {
                nxmor.byvsl(writer, (qttco) value);
                return;
            }

            if (value.GetType() == typeof(kfuqy)) {
                hqhqk.ugstf(writer, (kfuqy) value);
                return;
            }

            if (value.GetType() == typeof(omhtb)) {
                ynobm.kefpy(writer, (omhtb) value);
                return;
            }

            if (value.GetType() == typeof(tbimi)) {
                dsfil.pqkbj(writer, (tbimi) value);
                return;
            }

            if (value.GetType() == typeof(vldww)) {
                osjer.dmajf(writer, (vldww) value);
                return;
            }

            if (value.GetType() == typeof(jgmgw)) {
                tqezx.oenyy(writer, (jgmgw) value);
                return;
            }

            if (value.GetType() == typeof(rmnyl)) {
                hzziv.ordsj(writer, (rmnyl) value);
                return;
            }

            if (value.GetType() == typeof(qgioz)) {
                xmhul.rqfqw(writer, (qgioz) value);
                return;
            }

            if (value.GetType() == typeof(pirjl)) {
                mrkbt.hiqxe(writer, (pirjl) value);
                return;
            }

            if (value.GetType() == typeof(hekjp)) {
                msulx.rxuyp(writer, (hekjp) value);
                return;
            }

            if (value.GetType() == typeof(ckwlr)) {
                esaji.dnohq(writer, (ckwlr) value);
                return;
            }

            if (value.GetType() == typeof(pdtan)) {
                sdvsl.pqflg(writer, (pdtan) value);
                return;
            }

            if (value.GetType() == typeof(zxjkc)) {
                govnp.agrmo(writer, (zxjkc) value);
                return;
            }

            if (value.GetType() == typeof(aebiq)) {
                shvqa.bpjqe(writer, (aebiq) value);
                return;
            }

            if (value.GetType() == typeof(qofef)) {
                qdwxn.pdotq(writer, (qofef) value);
                return;
            }

            if (value.GetType() == typeof(ufuxd)) {
                bnrdu.roamd(writer, (ufuxd) value);
                return;
            }

            if (value.GetType() == typeof(zpulg)) {
                bxgri.vvpbj(writer, (zpulg) value);
                return;
            }

            if (value.GetType() == typeof(gcmyh)) {
                kxzcd.ezmig(writer, (gcmyh) value);
                return;
            }

            if (value.GetType() == typeof(sarqd)) {
                tpryk.xcjtg(writer, (sarqd) value);
                return;
            }

            if (value.GetType() == typeof(nkpbf)) {
                nvtwr.qkgpd(writer, (nkpbf) value);
                return;
            }

            if (value.GetType() == typeof(tavda)) {
                qebwi.ywjut(writer, (tavda) value);
                return;
            }

            if (value.GetType() == typeof(gduoa)) {
                ejegb.dbnoz(writer, (gduoa) value);
                return;
            }

            if (value.GetType() == typeof(omzvx)) {
                bwfrh.wlxeh(writer, (omzvx) value);
                return;
            }

            if (value.GetType() == typeof(bgaui)) {
                ucxdm.uvaqx(writer, (bgaui) value);
                return;
            }

            // A value of sriob matches on the 100th comparison. The method holds no shared state,
            // so concurrent calls with separate writers do not interfere with each other inside
            // this method.
            if (value.GetType() == typeof(sriob)) {
                iumty.tensr(writer, (sriob) value);
                return;
            }

            if (value.GetType() == typeof(lrhvg)) {
                qfdpn.hyptk(writer, (lrhvg) value);
                return;
            }

            if (value.GetType() == typeof(wzavf)) {
                xfmel.lzmbx(writer, (wzavf) value);
                return;
            }

            if (value.GetType() == typeof(dfzun)) {
                dyhwi.ibpro(writer, (dfzun) value);
                return;
            }

            if (value.GetType() == typeof(kbwhh)) {
                dmstq.tbulz(writer, (kbwhh) value);
                return;
            }

            if (value.GetType() == typeof(rsseo)) {
                gbskr.yaihm(writer, (rsseo) value);
                return;
            }

            if (value.GetType() == typeof(jvksn)) {
                itccp.zegyl(writer, (jvksn) value);
                return;
            }

            if (value.GetType() == typeof(suhud)) {
                xylam.yfomr(writer, (suhud) value);
                return;
            }

            if (value.GetType() == typeof(pojxu)) {
                vkkel.tniiw(writer, (pojxu) value);
                return;
            }

            if (value.GetType() == typeof(dshoq)) {
                rttzj.omkyd(writer, (dshoq) value);
                return;
            }

            if (value.GetType() == typeof(pwwio)) {
                zyxqz.tmaal(writer, (pwwio) value);
                return;
            }

            if (value.GetType() == typeof(mydqb)) {
                oprsk.julsv(writer, (mydqb) value);
                return;
            }

            if (value.GetType() == typeof(mrdhv)) {
                utaxm.eefze(writer, (mrdhv) value);
                return;
            }

            if (value.GetType() == typeof(jxvhr)) {
                kjfht.nkfan(writer, (jxvhr) value);
                return;
            }

            if (value.GetType() == typeof(buprt)) {
                ynrix.bsiyp(writer, (buprt) value);
                return;
            }

            if (value.GetType() == typeof(ocwyr)) {
                xppgd.liecw(writer, (ocwyr) value);
                return;
            }

            if (value.GetType() == typeof(udgzo)) {
                pncea.ztjoe(writer, (udgzo) value);
                return;
            }

            if (value.GetType() == typeof(xoxwp)) {
                xqlwp.sizpy(writer, (xoxwp) value);
                return;
            }

            if (value.GetType() == typeof(pfusq)) {
                tjumx.rrcye(writer, (pfusq) value);
                return;
            }

            if (value.GetType() == typeof(oerhs)) {
                wmaag.vepqj(writer, (oerhs) value);
                return;
            }

            if (value.GetType() == typeof(tjryz)) {
                qoipb.aehci(writer, (tjryz) value);
                return;
            }

            if (value.GetType() == typeof(vkajb)) {
                silct.xahry(writer, (vkajb) value);
                return;
            }

            if (value.GetType() == typeof(tywzs)) {
                hnfin.ncqnj(writer, (tywzs) value);
                return;
            }

            if (value.GetType() == typeof(nykti)) {
                uelss.lfjys(writer, (nykti) value);
                return;
            }

            if (value.GetType() == typeof(congr)) {
                yekas.ldvsi(writer, (congr) value);
                return;
            }

            if (value.GetType() == typeof(xybxo)) {
                ysfny.ajarx(writer, (xybxo) value);
                return;
            }

            if (value.GetType() == typeof(qvaxb)) {
                jcrch.dicho(writer, (qvaxb) value);
                return;
            }

            // A new enum type needs its own branch in this chain, with the typeof test, the cast
            // and the target method all naming the same type; an enum left out raises no error and
            // is simply not written, as the end of the method shows.
            if (value.GetType() == typeof(knxjt)) {
                awcdi.qhjfd(writer, (knxjt) value);
                return;
            }

            // Last of the 128 tests, reached by a value of dzauj after 127 failed comparisons. A
            // value whose type matches none of them falls past this block, and the method ends
            // with no exception and nothing written.
            if (value.GetType() == typeof(dzauj)) {
                onyke.exnns(writer, (dzauj) value);
                // No branch follows, so this return stops no further checks; it keeps the last
                // branch in the same shape as the others.
                return;
            }
        }
    }
}
