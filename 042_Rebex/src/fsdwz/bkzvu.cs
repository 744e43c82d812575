/*
 * Passes a boxed enumeration value, together with an XmlWriter, to the handler for that value's
 * exact enum type. The single static method reads the value's runtime type and compares it in turn
 * with a long chain of enum types. On a match it unboxes the value to that type and calls a static
 * method on another class with the same writer and the typed value. Nothing is kept between calls
 * and no call order is required. The caller supplies a writer already positioned where the output
 * belongs, and a value whose type matches no test gets no output and no error.
 */
using System;
using System.Xml;
using Rebex.Exchange;

namespace fsdwz
{
    /// <summary>
    /// Lets a caller holding a value typed only as Enum reach the type-specific handler without
    /// knowing the concrete enum type; the class has no fields, so calls from several places don't
    /// affect one another through it.
    /// </summary>
    internal class bkzvu
    {
        /// <summary>
        /// Returns nothing; its whole effect is whatever the matched handler does with the writer.
        /// The value must not be null, because the first test calls GetType on it and throws
        /// NullReferenceException before anything is written. The writer isn't checked here and is
        /// passed straight through. Example: for a boxed agmpm value the first comparison is false,
        /// the second is true and jdezg.gknfu receives the writer and the unboxed value, and every
        /// later comparison is still evaluated and comes out false.
        /// </summary>
        public static void jbelj(XmlWriter writer, Enum value)
        {
            // GetType on a boxed enum returns the enum type itself, not System.Enum or the
            // underlying integer type, so this is an exact type match. Enums can't be derived
            // from, so using == here misses nothing that an is-test would catch.
            if (value.GetType() == typeof(rqcqy))
            {
                // The cast is an unboxing conversion; the exact-type test above means it can't
                // fail with InvalidCastException. A numeric value that isn't one of the enum's
                // named members still matches by type and is passed on unchanged, so how such
                // values are written is decided by the handler, not here.
                jsgdi.xqzrf(writer, (rqcqy)value);
            }

            // The tests are separate ifs with no else and no return, so after a match the
            // remaining comparisons still run, each calling GetType again. Each names a different
            // type, so none of them fires a second time. Because of this the order of the branches
            // doesn't change which handler runs, and support for another enum type can be added as
            // one more test, cast and handler call anywhere in the chain.
            if (value.GetType() == typeof(agmpm))
            {
                jdezg.gknfu(writer, (agmpm)value);
            }

            if (value.GetType() == typeof(qdeft))
            {
                yiorp.fmuwy(writer, (qdeft)value);
            }

            if (value.GetType() == typeof(btmkj))
            {
                pgfed.offml(writer, (btmkj)value);
            }

            if (value.GetType() == typeof(ggetd))
            {
                gaama.daihj(writer, (ggetd)value);
            }

            if (value.GetType() == typeof(aynfo))
            {
                rhefy.geffv(writer, (aynfo)value);
            }

            if (value.GetType() == typeof(zliut))
            {
                rjqga.dzhyw(writer, (zliut)value);
            }

            if (value.GetType() == typeof(jrxfo))
            {
                stvrc.uugfo(writer, (jrxfo)value);
            }

            if (value.GetType() == typeof(uqctl))
            {
                mkfqu.dgkly(writer, (uqctl)value);
            }

            if (value.GetType() == typeof(ltaqx))
            {
                dsujt.tbcjy(writer, (ltaqx)value);
            }

            if (value.GetType() == typeof(lbgss))
            {
                azeax.gwyqa(writer, (lbgss)value);
            }

            if (value.GetType() == typeof(zelod))
            {
                cclyc.lyxag(writer, (zelod)value);
            }

            if (value.GetType() == typeof(emefg))
            {
                qogxm.evsld(writer, (emefg)value);
            }

            if (value.GetType() == typeof(sodwg))
            {
                jiwlp.vjwya(writer, (sodwg)value);
            }

            if (value.GetType() == typeof(jnbez))
            {
                pfgnu.gjqxe(writer, (jnbez)value);
            }

            if (value.GetType() == typeof(ukxlh))
            {
                ydhzi.dbzxd(writer, (ukxlh)value);
            }

            if (value.GetType() == typeof(wpwvo))
            {
                yrcub.krjjv(writer, (wpwvo)value);
            }

            if (value.GetType() == typeof(gddtp))
            {
                jnvgt.jvjuw(writer, (gddtp)value);
            }

            if (value.GetType() == typeof(potzm))
            {
                sybrd.vlukb(writer, (potzm)value);
            }

            // This branch follows the same pattern as the others (exact type test, unboxing cast,
            // handler call) even though its enum type is named differently from the rest.
            if (value.GetType() == typeof(SensitivityChoicesType))
            {
                ilryw.bjdjk(writer, (SensitivityChoicesType)value);
            }

            if (value.GetType() == typeof(voigv))
            {
                nzjle.ltfzp(writer, (voigv)value);
            }

            if (value.GetType() == typeof(teexs))
            {
                dkuqi.gygro(writer, (teexs)value);
            }

            if (value.GetType() == typeof(uztqw))
            {
                wmmxw.ahzpq(writer, (uztqw)value);
            }

            if (value.GetType() == typeof(igtjb))
            {
                hiasl.jaqih(writer, (igtjb)value);
            }

            if (value.GetType() == typeof(hslzx))
            {
                lvmll.mqqsl(writer, (hslzx)value);
            }

            if (value.GetType() == typeof(rnzby))
            {
                aclqm.qltpz(writer, (rnzby)value);
            }

            if (value.GetType() == typeof(avvtu))
            {
                ludtm.efwfm(writer, (avvtu)value);
            }

            if (value.GetType() == typeof(slsxn))
            {
                kafie.rjjyt(writer, (slsxn)value);
            }

            if (value.GetType() == typeof(fouyf))
            {
                nswwe.vepog(writer, (fouyf)value);
            }

            if (value.GetType() == typeof(fbcll))
            {
                gchfx.vpxpv(writer, (fbcll)value);
            }

            if (value.GetType() == typeof(tznyd))
            {
                hfwzb.lmilp(writer, (tznyd)value);
            }

            if (value.GetType() == typeof(kyuep))
            {
                ctwng.axkcw(writer, (kyuep)value);
            }

            if (value.GetType() == typeof(gojvu))
            {
                vkayt.tmyvv(writer, (gojvu)value);
            }

            if (value.GetType() == typeof(vvqjm))
            {
                kmzja.sydki(writer, (vvqjm)value);
            }

            if (value.GetType() == typeof(kwccb))
            {
                uzkox.bpuiq(writer, (kwccb)value);
            }

            if (value.GetType() == typeof(pjjgx))
            {
                xnntd.uygna(writer, (pjjgx)value);
            }

            if (value.GetType() == typeof(qjxqf))
            {
                lvrkb.vxhbg(writer, (qjxqf)value);
            }

            if (value.GetType() == typeof(gzoww))
            {
                qomwp.jjueb(writer, (gzoww)value);
            }

            if (value.GetType() == typeof(ysejf))
            {
                drllx.wrboz(writer, (ysejf)value);
            }

            if (value.GetType() == typeof(wufuh))
            {
                lgebb.tzhpg(writer, (wufuh)value);
            }

            if (value.GetType() == typeof(aiceg))
            {
                qzoss.bwwhx(writer, (aiceg)value);
            }

            if (value.GetType() == typeof(ornmv))
            {
                htgyj.wmjhp(writer, (ornmv)value);
            }

            if (value.GetType() == typeof(mvkxg))
            {
                lkqeu.wnban(writer, (mvkxg)value);
            }

            if (value.GetType() == typeof(tzevm))
            {
                bvdbt.hopuu(writer, (tzevm)value);
            }

            if (value.GetType() == typeof(swxpx))
            {
                cbvxi.aszdv(writer, (swxpx)value);
            }

            if (value.GetType() == typeof(vzguu))
            {
                opndk.pvlfl(writer, (vzguu)value);
            }

            if (value.GetType() == typeof(tvhxb))
            {
                mnfkz.chsac(writer, (tvhxb)value);
            }

            if (value.GetType() == typeof(ywdol))
            {
                afjmq.xhzku(writer, (ywdol)value);
            }

            // A flags-style value that combines several members still has the same runtime type,
            // so it reaches this same handler as one value rather than being split per member
            // here.
            if (value.GetType() == typeof(hzrlc))
            {
                lqjnk.eigny(writer, (hzrlc)value);
            }

            if (value.GetType() == typeof(kwcjp))
            {
                omfvd.akmde(writer, (kwcjp)value);
            }

            if (value.GetType() == typeof(sdudm))
            {
                yygtp.cpotd(writer, (sdudm)value);
            }

            if (value.GetType() == typeof(yabsp))
            {
                fvlwu.aesam(writer, (yabsp)value);
            }

            if (value.GetType() == typeof(kvdtb))
            {
                cztwk.atnoy(writer, (kvdtb)value);
            }

            if (value.GetType() == typeof(raphz))
            {
                lxeck.ygviv(writer, (raphz)value);
            }

            if (value.GetType() == typeof(umcmh))
            {
                czduy.xnyqh(writer, (umcmh)value);
            }

            if (value.GetType() == typeof(xejjc))
            {
                rrbxe.ynrxf(writer, (xejjc)value);
            }

            if (value.GetType() == typeof(hyjor))
            {
                hiutf.vswvj(writer, (hyjor)value);
            }

            if (value.GetType() == typeof(cdzrj))
            {
                aypjl.apgyn(writer, (cdzrj)value);
            }

            if (value.GetType() == typeof(ntyit))
            {
                pravl.zwxnj(writer, (ntyit)value);
            }

            if (value.GetType() == typeof(dhrsr))
            {
                xqdri.izhdb(writer, (dhrsr)value);
            }

            if (value.GetType() == typeof(hcguu))
            {
                sidvn.tucuo(writer, (hcguu)value);
            }

            if (value.GetType() == typeof(veafj))
            {
                bpwip.rkeig(writer, (veafj)value);
            }

            if (value.GetType() == typeof(ftufn))
            {
                mggcz.otiyl(writer, (ftufn)value);
            }

            // Whatever a handler writes goes at the writer's current position and stays in the
            // writer after the call returns. Nothing here flushes the writer, ends an element or
            // closes it, so element nesting is left to the caller and the handler.
            if (value.GetType() == typeof(wvieg))
            {
                hayuq.kbiki(writer, (wvieg)value);
            }

            if (value.GetType() == typeof(jgzuw))
            {
                itxxh.qcpje(writer, (jgzuw)value);
            }

            if (value.GetType() == typeof(iukio))
            {
                zpohg.ludax(writer, (iukio)value);
            }

            if (value.GetType() == typeof(cbvza))
            {
                bycre.tzqsq(writer, (cbvza)value);
            }

            if (value.GetType() == typeof(gkrow))
            {
                ndqzx.rbyeq(writer, (gkrow)value);
            }

            if (value.GetType() == typeof(yroiz))
            {
                tyinz.hkxxq(writer, (yroiz)value);
            }

            if (value.GetType() == typeof(xujjn))
            {
                ssfru.swqsm(writer, (xujjn)value);
            }

            if (value.GetType() == typeof(dklrc))
            {
                mhchz.jwebc(writer, (dklrc)value);
            }

            if (value.GetType() == typeof(blurz))
            {
                axkxz.ioawg(writer, (blurz)value);
            }

            if (value.GetType() == typeof(dzjar))
            {
                ytlgd.ifqjp(writer, (dzjar)value);
            }

            if (value.GetType() == typeof(lqnvi))
            {
                wjglx.ipqeg(writer, (lqnvi)value);
            }

            if (value.GetType() == typeof(qtjlt))
            {
                cyamg.vxvnw(writer, (qtjlt)value);
            }

            if (value.GetType() == typeof(zxaba))
            {
                tfhut.aufim(writer, (zxaba)value);
            }

            if (value.GetType() == typeof(qdnti))
            {
                jsgko.jyqdf(writer, (qdnti)value);
            }

            if (value.GetType() == typeof(wogwv))
            {
                njayr.dohoj(writer, (wogwv)value);
            }

            if (value.GetType() == typeof(ikqbp))
            {
                yabgv.paewu(writer, (ikqbp)value);
            }

            if (value.GetType() == typeof(txniu))
            {
                lhfoc.nrrzm(writer, (txniu)value);
            }

            // A nullable enum that has a value boxes to the plain enum type and is matched here
            // like any other value, while a nullable without a value boxes to null and fails at
            // the first GetType call.
            if (value.GetType() == typeof(opoft))
            {
                xvirt.ibmuv(writer, (opoft)value);
            }

            if (value.GetType() == typeof(xswtm))
            {
                rxiwl.fomyk(writer, (xswtm)value);
            }

            if (value.GetType() == typeof(gqlgg))
            {
                hglwi.aitew(writer, (gqlgg)value);
            }

            if (value.GetType() == typeof(ogvww))
            {
                ehvfc.tjppl(writer, (ogvww)value);
            }

            if (value.GetType() == typeof(moaal))
            {
                pwqmb.rtlnw(writer, (moaal)value);
            }

            if (value.GetType() == typeof(dilpg))
            {
                hpztw.scbfs(writer, (dilpg)value);
            }

            if (value.GetType() == typeof(tjgwp))
            {
                rmcbz.tgjzh(writer, (tjgwp)value);
            }

            if (value.GetType() == typeof(lnhzr))
            {
                vadvi.odjqh(writer, (lnhzr)value);
            }

            if (value.GetType() == typeof(wybyj))
            {
                tjebc.zpjxy(writer, (wybyj)value);
            }

            if (value.GetType() == typeof(clrop))
            {
                cclng.mghzn(writer, (clrop)value);
            }

            if (value.GetType() == typeof(lyfdx))
            {
                mvrgt.ufudo(writer, (lyfdx)value);
            }

            if (value.GetType() == typeof(xjpgz))
            {
                lgcjh.mycdj(writer, (xjpgz)value);
            }

            if (value.GetType() == typeof(dccsz))
            {
                sxbzl.awygg(writer, (dccsz)value);
            }

            if (value.GetType() == typeof(penej))
            {
                hehrk.uiubx(writer, (penej)value);
            }

            if (value.GetType() == typeof(qzzsu))
            {
                mxvvb.hokax(writer, (qzzsu)value);
            }

            // An exception thrown by a handler isn't caught here and propagates to the caller.
            // Anything that handler wrote to the writer before throwing stays in it.
            if (value.GetType() == typeof(amsyl))
            {
                vojar.kjbva(writer, (amsyl)value);
            }

            if (value.GetType() == typeof(qrjdf))
            {
                lykpm.bllvj(writer, (qrjdf)value);
            }

            if (value.GetType() == typeof(edcab))
            {
                yiaqo.oxcxj(writer, (edcab)value);
            }

            if (value.GetType() == typeof(aoybv))
            {
                pucfl.gbtyh(writer, (aoybv)value);
            }

            if (value.GetType() == typeof(hiigh))
            {
                kgbhi.qrmpm(writer, (hiigh)value);
            }

            if (value.GetType() == typeof(ajayl))
            {
                zioeu.nswkr(writer, (ajayl)value);
            }

            if (value.GetType() == typeof(bgjln))
            {
                ujmza.asyfr(writer, (bgjln)value);
            }

            if (value.GetType() == typeof(kjijo))
            {
                fxrjz.xweaj(writer, (kjijo)value);
            }

            if (value.GetType() == typeof(eyqmr))
            {
                gklug.otdcj(writer, (eyqmr)value);
            }

            if (value.GetType() == typeof(vvfjg))
            {
                jrpef.lgssd(writer, (vvfjg)value);
            }

            if (value.GetType() == typeof(qptsg))
            {
                cnmfm.jfajb(writer, (qptsg)value);
            }

            if (value.GetType() == typeof(emiqn))
            {
                mzcks.epdwk(writer, (emiqn)value);
            }

            if (value.GetType() == typeof(cpadb))
            {
                frhbw.motac(writer, (cpadb)value);
            }

            if (value.GetType() == typeof(mihql))
            {
                iwpwn.huwdw(writer, (mihql)value);
            }

            if (value.GetType() == typeof(dozrh))
            {
                cyfby.vvsbe(writer, (dozrh)value);
            }

            if (value.GetType() == typeof(phllk))
            {
                zcmto.npkfy(writer, (phllk)value);
            }

            if (value.GetType() == typeof(tkrvj))
            {
                swzow.mdnnr(writer, (tkrvj)value);
            }

            if (value.GetType() == typeof(kffax))
            {
                bishs.mtqlm(writer, (kffax)value);
            }

            if (value.GetType() == typeof(czjck))
            {
                ejfah.ezglr(writer, (czjck)value);
            }

            if (value.GetType() == typeof(qebyt))
            {
                iyohz.wtyin(writer, (qebyt)value);
            }

            if (value.GetType() == typeof(uxnuo))
            {
                inixa.lzmsb(writer, (uxnuo)value);
            }

            if (value.GetType() == typeof(rworp))
            {
                cbvjf.snpsf(writer, (rworp)value);
            }

            if (value.GetType() == typeof(kagzu))
            {
                pagdy.crefh(writer, (kagzu)value);
            }

            if (value.GetType() == typeof(euzww))
            {
                xgrzb.rfhmr(writer, (euzww)value);
            }

            if (value.GetType() == typeof(svmob))
            {
                mdenf.fmups(writer, (svmob)value);
            }

            if (value.GetType() == typeof(dqzyt))
            {
                wrrks.ryrou(writer, (dqzyt)value);
            }

            if (value.GetType() == typeof(fkocg))
            {
                uzyce.klsjj(writer, (fkocg)value);
            }

            if (value.GetType() == typeof(siuih))
            {
                dnfpy.iiumt(writer, (siuih)value);
            }

            if (value.GetType() == typeof(aoqqb))
            {
                pxvue.mjtny(writer, (aoqqb)value);
            }

            if (value.GetType() == typeof(oxuet))
            {
                wowpf.jphiz(writer, (oxuet)value);
            }

            if (value.GetType() == typeof(wthhx))
            {
                lqnbi.bpgml(writer, (wthhx)value);
            }

            if (value.GetType() == typeof(xvevf))
            {
                wfcuz.dmorg(writer, (xvevf)value);
            }

            // After this last test the method simply returns. If no test matched, the writer has
            // not been touched by this method and the caller gets no sign of it, so a new enum
            // type that lacks a test here is silently left unwritten.
            if (value.GetType() == typeof(gkukb))
            {
                bjsla.oxzps(writer, (gkukb)value);
            }
        }

    }
}
