/*
 * Writes an enumeration value to an XmlWriter by finding the handler that belongs to the value's
 * exact runtime enum type. EnumXmlWriter holds no state. Its single static method compares
 * o.GetType() against one enum type after another. On the first match it unboxes the value to that
 * type and passes the writer and the typed value to a static method of a paired class, which does
 * the actual writing. Control returns after that one call. A value whose type has no branch falls
 * through every test and leaves the writer untouched, without an error. The writer is neither
 * checked, flushed nor closed here, so its state and lifetime stay with the caller.
 */
using System;
using System.Xml;
using Rebex.Exchange;

using piiqy;
namespace piiqy
{
    /// <summary>
    /// Has no fields and no constructor logic, so WriteEnum needs no instance and no earlier setup
    /// call; the only precondition it relies on is that the caller supplies a writer ready to
    /// accept output.
    /// </summary>
    internal class EnumXmlWriter {
        #pragma warning disable CS1591

        /// <summary>
        /// Returns nothing, so a caller cannot tell whether a branch matched and something was
        /// written. A null o throws NullReferenceException at the first GetType call, before the
        /// writer is touched. The output argument itself is not checked and is forwarded as given
        /// to whichever handler matches.
        /// </summary>
        public static void WriteEnum(XmlWriter output, Enum o) {
            // Exact type equality is enough here because enum types are sealed: no value can have
            // a type derived from metsa, so this test matches exactly the values that "o is metsa"
            // would match. The enum's numeric value plays no part in choosing the branch, only in
            // what the handler is given.
            if(o.GetType() == typeof(metsa)) {
                // Casting through object unboxes the value back to metsa, so the handler receives
                // a typed enum value rather than the Enum reference. A number with no named member
                // that was cast to metsa still has type metsa, so it lands here too, and the
                // handler gets that raw value.
                tsbpg.jltql(output, (metsa)(object)o);
            }
            else if(o.GetType() == typeof(edler)) {
                // The else-if chain stops at the first matching type, so the order of the tests
                // decides only how many comparisons run before a match. For example, an edler
                // value costs two GetType calls and two comparisons, while a metsa value costs
                // one.
                ewpif.ohkhi(output, (edler)(object)o);
            }
            else if(o.GetType() == typeof(ilsui)) {
                tjttw.qaiwp(output, (ilsui)(object)o);
            }
            else if(o.GetType() == typeof(vfouj)) {
                xwveg.lvnsa(output, (vfouj)(object)o);
            }
            else if(o.GetType() == typeof(lvcuc)) {
                tcmqm.urksa(output, (lvcuc)(object)o);
            }
            else if(o.GetType() == typeof(ddywp)) {
                jpsoz.hmwdc(output, (ddywp)(object)o);
            }
            else if(o.GetType() == typeof(kubfh)) {
                // Worked trace: for a value of type kubfh, the tests for metsa, edler, ilsui,
                // vfouj, lvcuc and ddywp fail first. The seventh test matches and calls
                // iokfr.udmju with the writer and the unboxed value, and no later test is
                // evaluated.
                iokfr.udmju(output, (kubfh)(object)o);
            }
            else if(o.GetType() == typeof(mufbk)) {
                qqayp.jcqsm(output, (mufbk)(object)o);
            }
            else if(o.GetType() == typeof(axrsv)) {
                stckp.wynat(output, (axrsv)(object)o);
            }
            else if(o.GetType() == typeof(kopup)) {
                cbsds.flqlc(output, (kopup)(object)o);
            }
            else if(o.GetType() == typeof(yuybm)) {
                rxhwy.rwngp(output, (yuybm)(object)o);
            }
            else if(o.GetType() == typeof(ujdyz)) {
                ypkcv.qezqs(output, (ujdyz)(object)o);
            }
            else if(o.GetType() == typeof(itfug)) {
                eftav.wcuaj(output, (itfug)(object)o);
            }
            else if(o.GetType() == typeof(hcqdo)) {
                qpfgc.ulhbg(output, (hcqdo)(object)o);
            }
            else if(o.GetType() == typeof(lwrye)) {
                rgxvr.hpxjy(output, (lwrye)(object)o);
            }
            else if(o.GetType() == typeof(uemqx)) {
                ofpdo.cbaoy(output, (uemqx)(object)o);
            }
            else if(o.GetType() == typeof(rzvci)) {
                dfasb.aibam(output, (rzvci)(object)o);
            }
            else if(o.GetType() == typeof(hxdsz)) {
                dupmp.qcqea(output, (hxdsz)(object)o);
            }
            else if(o.GetType() == typeof(popmv)) {
                lyojl.vqpza(output, (popmv)(object)o);
            }
            else if(o.GetType() == typeof(SensitivityChoicesType)) {
                // SensitivityChoicesType is resolved through the Rebex.Exchange import rather than
                // being declared alongside this class. It is still dispatched exactly like the
                // other branches: an exact type test, an unboxing cast, and a call to its paired
                // handler.
                whzjx.iwhuh(output, (SensitivityChoicesType)(object)o);
            }
            else if(o.GetType() == typeof(nhoos)) {
                euswi.steey(output, (nhoos)(object)o);
            }
            else if(o.GetType() == typeof(mekhd)) {
                nzvyy.rxisv(output, (mekhd)(object)o);
            }
            else if(o.GetType() == typeof(ijjmq)) {
                xfmor.kodru(output, (ijjmq)(object)o);
            }
            else if(o.GetType() == typeof(mwpkl)) {
                ieqkx.wiwle(output, (mwpkl)(object)o);
            }
            else if(o.GetType() == typeof(opocw)) {
                wvdtf.oxyyj(output, (opocw)(object)o);
            }
            else if(o.GetType() == typeof(uldev)) {
                qkxri.vbqhc(output, (uldev)(object)o);
            }
            else if(o.GetType() == typeof(aikde)) {
                wkewg.kfhmd(output, (aikde)(object)o);
            }
            else if(o.GetType() == typeof(sumhk)) {
                iuqdm.duqow(output, (sumhk)(object)o);
            }
            else if(o.GetType() == typeof(qtcdh)) {
                bhcoi.bhnka(output, (qtcdh)(object)o);
            }
            else if(o.GetType() == typeof(tgeyh)) {
                // Each handler receives the same writer instance, so whatever it writes is
                // appended at the writer's current position in the XML being produced.
                kpden.eokyl(output, (tgeyh)(object)o);
            }
            else if(o.GetType() == typeof(zzvig)) {
                bjosu.rkppa(output, (zzvig)(object)o);
            }
            else if(o.GetType() == typeof(fwosq)) {
                csvnt.gwlfr(output, (fwosq)(object)o);
            }
            else if(o.GetType() == typeof(atrsn)) {
                xfjlx.biykn(output, (atrsn)(object)o);
            }
            else if(o.GetType() == typeof(uzsfb)) {
                dlvff.iwccg(output, (uzsfb)(object)o);
            }
            else if(o.GetType() == typeof(dvsyw)) {
                wqhrj.anvxf(output, (dvsyw)(object)o);
            }
            else if(o.GetType() == typeof(wspvw)) {
                xopid.hbroj(output, (wspvw)(object)o);
            }
            else if(o.GetType() == typeof(flfxi)) {
                oyjlq.qqbwc(output, (flfxi)(object)o);
            }
            else if(o.GetType() == typeof(okago)) {
                // To support another enum type, add one more else-if pair in the same shape: a
                // typeof test, then a cast to that same type, then a call to its handler. If a
                // type were listed twice, only the earlier branch would ever run.
                yaagc.lizaq(output, (okago)(object)o);
            }
            else if(o.GetType() == typeof(nmaps)) {
                drrxp.dndht(output, (nmaps)(object)o);
            }
            else if(o.GetType() == typeof(bkgtn)) {
                iohjr.iwzhx(output, (bkgtn)(object)o);
            }
            else if(o.GetType() == typeof(cguxm)) {
                yyfku.amtxg(output, (cguxm)(object)o);
            }
            else if(o.GetType() == typeof(nktpu)) {
                jkujp.murtm(output, (nktpu)(object)o);
            }
            else if(o.GetType() == typeof(lfeom)) {
                pnfpq.bcixx(output, (lfeom)(object)o);
            }
            else if(o.GetType() == typeof(htvgh)) {
                catof.xxjda(output, (htvgh)(object)o);
            }
            else if(o.GetType() == typeof(rytqt)) {
                tiiuw.ueecp(output, (rytqt)(object)o);
            }
            else if(o.GetType() == typeof(bvdjs)) {
                gzwqe.hvpgo(output, (bvdjs)(object)o);
            }
            else if(o.GetType() == typeof(ftcgb)) {
                clriq.pwarj(output, (ftcgb)(object)o);
            }
            else if(o.GetType() == typeof(gbwnn)) {
                ccbte.pspdd(output, (gbwnn)(object)o);
            }
            else if(o.GetType() == typeof(oxhha)) {
                lmnkc.nyhhv(output, (oxhha)(object)o);
            }
            else if(o.GetType() == typeof(wuhwg)) {
                ceppg.zdkcm(output, (wuhwg)(object)o);
            }
            else if(o.GetType() == typeof(mspoj)) {
                tmaca.cgtxr(output, (mspoj)(object)o);
            }
            else if(o.GetType() == typeof(lbxwl)) {
                swyou.tbbrr(output, (lbxwl)(object)o);
            }
            else if(o.GetType() == typeof(vexrr)) {
                bsqfd.oorhc(output, (vexrr)(object)o);
            }
            else if(o.GetType() == typeof(rxnee)) {
                olvgv.rhcqe(output, (rxnee)(object)o);
            }
            else if(o.GetType() == typeof(jekkn)) {
                puttb.hdtyq(output, (jekkn)(object)o);
            }
            else if(o.GetType() == typeof(okdkw)) {
                aygqs.qvwmt(output, (okdkw)(object)o);
            }
            else if(o.GetType() == typeof(uyttm)) {
                xlgqd.jynoa(output, (uyttm)(object)o);
            }
            else if(o.GetType() == typeof(dnivb)) {
                cqurw.xwsjj(output, (dnivb)(object)o);
            }
            else if(o.GetType() == typeof(aqqlv)) {
                jazvo.muuhe(output, (aqqlv)(object)o);
            }
            else if(o.GetType() == typeof(sizri)) {
                omurd.ltkou(output, (sizri)(object)o);
            }
            else if(o.GetType() == typeof(qxlku)) {
                bijlq.wzssn(output, (qxlku)(object)o);
            }
            else if(o.GetType() == typeof(ztcbc)) {
                kxopz.cmooj(output, (ztcbc)(object)o);
            }
            else if(o.GetType() == typeof(vslpv)) {
                // The type in each test must be the one named in that branch's cast and expected
                // by its handler. A mismatch between them would surface only when a value of that
                // type reaches this line, not when the chain is built.
                apagb.vonrj(output, (vslpv)(object)o);
            }
            else if(o.GetType() == typeof(gmtpa)) {
                fndye.dektb(output, (gmtpa)(object)o);
            }
            else if(o.GetType() == typeof(vyifw)) {
                vsrhi.iooqp(output, (vyifw)(object)o);
            }
            else if(o.GetType() == typeof(hqldn)) {
                elsmf.fescn(output, (hqldn)(object)o);
            }
            else if(o.GetType() == typeof(hitgk)) {
                qjlld.tkfuc(output, (hitgk)(object)o);
            }
            else if(o.GetType() == typeof(staah)) {
                cjrah.opbzo(output, (staah)(object)o);
            }
            else if(o.GetType() == typeof(yyndi)) {
                uirwt.kyaou(output, (yyndi)(object)o);
            }
            else if(o.GetType() == typeof(cyqgk)) {
                fkkzt.yzhoh(output, (cyqgk)(object)o);
            }
            else if(o.GetType() == typeof(exzvt)) {
                dmtrk.allqv(output, (exzvt)(object)o);
            }
            else if(o.GetType() == typeof(sywfp)) {
                gcunr.rsypr(output, (sywfp)(object)o);
            }
            else if(o.GetType() == typeof(mprhs)) {
                mjddj.jstqz(output, (mprhs)(object)o);
            }
            else if(o.GetType() == typeof(jkodf)) {
                tbofi.jvqom(output, (jkodf)(object)o);
            }
            else if(o.GetType() == typeof(ycucm)) {
                ivvou.fjziq(output, (ycucm)(object)o);
            }
            else if(o.GetType() == typeof(dfroy)) {
                jubfj.huwkv(output, (dfroy)(object)o);
            }
            else if(o.GetType() == typeof(rszrn)) {
                rgdvo.efoez(output, (rszrn)(object)o);
            }
            else if(o.GetType() == typeof(mduii)) {
                iovrm.pcwuv(output, (mduii)(object)o);
            }
            else if(o.GetType() == typeof(xloth)) {
                // GetType is evaluated again for every comparison rather than once up front. The
                // cost of reaching a branch therefore grows with its depth in the chain; values
                // dispatched from down here pay for all the tests above.
                iqpys.ctqxm(output, (xloth)(object)o);
            }
            else if(o.GetType() == typeof(gnzxv)) {
                uwols.dwnhg(output, (gnzxv)(object)o);
            }
            else if(o.GetType() == typeof(fneee)) {
                ywqln.jdxsd(output, (fneee)(object)o);
            }
            else if(o.GetType() == typeof(dtadw)) {
                kgdll.uagnn(output, (dtadw)(object)o);
            }
            else if(o.GetType() == typeof(ataer)) {
                pyphg.doros(output, (ataer)(object)o);
            }
            else if(o.GetType() == typeof(rkwoc)) {
                rhadz.oqbbq(output, (rkwoc)(object)o);
            }
            else if(o.GetType() == typeof(mlmpn)) {
                rredw.mhtfj(output, (mlmpn)(object)o);
            }
            else if(o.GetType() == typeof(nzmdm)) {
                kbhbe.egsmi(output, (nzmdm)(object)o);
            }
            else if(o.GetType() == typeof(msvyj)) {
                auysp.qmfhs(output, (msvyj)(object)o);
            }
            else if(o.GetType() == typeof(txaqa)) {
                lrbtt.snbxe(output, (txaqa)(object)o);
            }
            else if(o.GetType() == typeof(cdfkq)) {
                kcgiw.izrbf(output, (cdfkq)(object)o);
            }
            else if(o.GetType() == typeof(mjiuu)) {
                grduu.klyth(output, (mjiuu)(object)o);
            }
            else if(o.GetType() == typeof(guphm)) {
                abqjx.zlwph(output, (guphm)(object)o);
            }
            else if(o.GetType() == typeof(fljiv)) {
                yzulz.xjumt(output, (fljiv)(object)o);
            }
            else if(o.GetType() == typeof(xcgbo)) {
                bnuqf.zwogy(output, (xcgbo)(object)o);
            }
            else if(o.GetType() == typeof(jjgpi)) {
                zujrd.rqtje(output, (jjgpi)(object)o);
            }
            else if(o.GetType() == typeof(mpzhv)) {
                jxltq.nctck(output, (mpzhv)(object)o);
            }
            else if(o.GetType() == typeof(ooodo)) {
                xxosl.wwjks(output, (ooodo)(object)o);
            }
            else if(o.GetType() == typeof(cgrtl)) {
                lozhx.qkjax(output, (cgrtl)(object)o);
            }
            else if(o.GetType() == typeof(dsjnz)) {
                dqjxd.zjvwd(output, (dsjnz)(object)o);
            }
            else if(o.GetType() == typeof(abxys)) {
                yewig.lfizd(output, (abxys)(object)o);
            }
            else if(o.GetType() == typeof(lyykh)) {
                qugxu.hsecx(output, (lyykh)(object)o);
            }
            else if(o.GetType() == typeof(gwyil)) {
                wnhun.hhrcj(output, (gwyil)(object)o);
            }
            else if(o.GetType() == typeof(kmiih)) {
                egzst.cnhsw(output, (kmiih)(object)o);
            }
            else if(o.GetType() == typeof(dznmy)) {
                lfjdq.zaijk(output, (dznmy)(object)o);
            }
            else if(o.GetType() == typeof(xrxmd)) {
                ibvup.dorga(output, (xrxmd)(object)o);
            }
            else if(o.GetType() == typeof(szfzz)) {
                yrntt.kyhkm(output, (szfzz)(object)o);
            }
            else if(o.GetType() == typeof(zbrcf)) {
                rhoyz.urbst(output, (zbrcf)(object)o);
            }
            else if(o.GetType() == typeof(fobqw)) {
                pwqky.rlbve(output, (fobqw)(object)o);
            }
            else if(o.GetType() == typeof(yfuzb)) {
                ohnjj.svdjc(output, (yfuzb)(object)o);
            }
            else if(o.GetType() == typeof(cgjty)) {
                hzznb.fzeih(output, (cgjty)(object)o);
            }
            else if(o.GetType() == typeof(xebyz)) {
                dckln.ksrhw(output, (xebyz)(object)o);
            }
            else if(o.GetType() == typeof(njgtz)) {
                yxdzy.kdzdt(output, (njgtz)(object)o);
            }
            else if(o.GetType() == typeof(kbvqn)) {
                oxsjc.rhxva(output, (kbvqn)(object)o);
            }
            else if(o.GetType() == typeof(uecxa)) {
                // Branches are independent of each other: each reads only o and output, and none
                // changes state that a later branch would see. Reordering them therefore changes
                // the cost of reaching a branch, not the result of any dispatch.
                cajnr.sfqru(output, (uecxa)(object)o);
            }
            else if(o.GetType() == typeof(ikxkc)) {
                keuxa.ofedg(output, (ikxkc)(object)o);
            }
            else if(o.GetType() == typeof(ccotj)) {
                yhczg.ipnor(output, (ccotj)(object)o);
            }
            else if(o.GetType() == typeof(boquz)) {
                fpdxq.lenrl(output, (boquz)(object)o);
            }
            else if(o.GetType() == typeof(wpdre)) {
                uzxsm.qljbm(output, (wpdre)(object)o);
            }
            else if(o.GetType() == typeof(khwdl)) {
                nabqg.nwbpa(output, (khwdl)(object)o);
            }
            else if(o.GetType() == typeof(sybxu)) {
                gbsfn.yyxoa(output, (sybxu)(object)o);
            }
            else if(o.GetType() == typeof(wxfzz)) {
                vgcmw.zlgkn(output, (wxfzz)(object)o);
            }
            else if(o.GetType() == typeof(hfqdb)) {
                lcqjm.sswen(output, (hfqdb)(object)o);
            }
            else if(o.GetType() == typeof(hmpsf)) {
                ofsac.kweuf(output, (hmpsf)(object)o);
            }
            else if(o.GetType() == typeof(cxvsx)) {
                goixx.yktoc(output, (cxvsx)(object)o);
            }
            else if(o.GetType() == typeof(ldlsh)) {
                bnhhu.hfcjs(output, (ldlsh)(object)o);
            }
            else if(o.GetType() == typeof(cjpsi)) {
                jfojs.nlwae(output, (cjpsi)(object)o);
            }
            else if(o.GetType() == typeof(ddbvd)) {
                zuwqb.wvkli(output, (ddbvd)(object)o);
            }
            else if(o.GetType() == typeof(iihsv)) {
                klzvo.wkjnz(output, (iihsv)(object)o);
            }
            else if(o.GetType() == typeof(gvtiv)) {
                // Last test in the chain. A value of any enum type not named above, including a
                // System enum such as DayOfWeek, drops out after every comparison has failed, and
                // the method returns with nothing written. A gvtiv value pays for every earlier
                // comparison before reaching its handler here.
                eumvd.qxqsy(output, (gvtiv)(object)o);
            }
        }

        #pragma warning restore CS1591
    }
}
