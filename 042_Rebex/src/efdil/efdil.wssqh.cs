/*
 * Routes a boxed enum value to the one static method that handles its exact enum type, passing
 * along the same XmlWriter. Serialize compares value.GetType() against each enum type in turn
 * through a chain of if/else-if tests, calls the method paired with the first match, then returns.
 * No state is kept between calls, so the dispatcher needs no setup and can be called any number of
 * times. A value whose type is not in the chain passes through every test and leaves the writer
 * untouched.
 */
using System;
using System.Xml.Serialization;
namespace efdil {
    using System;
    using System.Xml;
    using System.Xml.Schema;
    #pragma warning disable 1591

    internal class wssqh {
        
        /// <summary>
        /// Precondition: value must not be null, because the first test calls value.GetType() and a
        /// null reference throws NullReferenceException there before any branch runs. The writer is
        /// not checked here; it is forwarded as is to whichever handler matches. The method returns
        /// nothing and signals no miss, so a caller cannot tell from the result whether any handler
        /// ran.
        /// </summary>
        public static void Serialize(System.Xml.XmlWriter writer, System.Enum value) {
            // Types are compared for exact equality, not with is or IsAssignableFrom, so only a
            // value whose runtime type is exactly xgpju takes this branch. Enum types cannot be
            // derived from, so exact equality is enough. Two different enums whose members share
            // the same numeric value, say 1, still go to different branches. A combined flags
            // value keeps its enum type, so it is routed like a single member.
            if (value.GetType() == typeof(xgpju)) {
                // The cast unboxes value back to xgpju; it cannot throw InvalidCastException
                // because the test just above proved the exact type. The writer and the unboxed
                // value go to obkmq.vtcvh, after which the chain ends and the method returns.
                obkmq.vtcvh(writer, (xgpju)value);
            }
            else if (value.GetType() == typeof(ofaum)) {
                // Every later branch repeats the same three steps with its own enum type and
                // handler: exact type test, unboxing cast, static call with the writer first and
                // the value second. Because the chain stops at its first true test, at most one
                // handler runs per call.
                embxr.zfqsx(writer, (ofaum)value);
            }
            else if (value.GetType() == typeof(vjohw)) {
                msrdi.jzeut(writer, (vjohw)value);
            }
            else if (value.GetType() == typeof(yrgge)) {
                tybjt.nhoam(writer, (yrgge)value);
            }
            else if (value.GetType() == typeof(oolxs)) {
                lvplp.qeezh(writer, (oolxs)value);
            }
            else if (value.GetType() == typeof(dbufe)) {
                rdzda.xrwap(writer, (dbufe)value);
            }
            else if (value.GetType() == typeof(diwka)) {
                fsgne.aiksl(writer, (diwka)value);
            }
            else if (value.GetType() == typeof(bvwba)) {
                rshsy.sdbye(writer, (bvwba)value);
            }
            else if (value.GetType() == typeof(aulid)) {
                gwvmf.dljlq(writer, (aulid)value);
            }
            else if (value.GetType() == typeof(unpyc)) {
                anmyo.ypfsd(writer, (unpyc)value);
            }
            else if (value.GetType() == typeof(bwjmm)) {
                tveuz.xkfjf(writer, (bwjmm)value);
            }
            else if (value.GetType() == typeof(ujrpg)) {
                iqigv.yoghi(writer, (ujrpg)value);
            }
            else if (value.GetType() == typeof(havjn)) {
                // No try/catch surrounds any call, so an exception thrown inside a handler such as
                // gzepl.qokew goes straight to the caller of Serialize. Whatever that handler had
                // already done to the writer before throwing stays as it is.
                gzepl.qokew(writer, (havjn)value);
            }
            else if (value.GetType() == typeof(pdjff)) {
                gywkv.pntnx(writer, (pdjff)value);
            }
            else if (value.GetType() == typeof(wygby)) {
                zqzdo.vohzp(writer, (wygby)value);
            }
            else if (value.GetType() == typeof(rdaxw)) {
                bpsic.mezyn(writer, (rdaxw)value);
            }
            else if (value.GetType() == typeof(xgici)) {
                tpmae.ektge(writer, (xgici)value);
            }
            else if (value.GetType() == typeof(reqlc)) {
                yilnu.kpnvj(writer, (reqlc)value);
            }
            else if (value.GetType() == typeof(cvguv)) {
                tvjjr.jnlfl(writer, (cvguv)value);
            }
            else if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType)) {
                // Worked example: a boxed Rebex.Exchange.SensitivityChoicesType value fails the
                // nineteen tests above, from xgpju through cvguv, and matches on the twentieth. It
                // is then unboxed and handed to bfdfo.omcty with the same writer. This is the one
                // test in the chain that names its type with a namespace-qualified name instead of
                // a bare name from efdil.
                bfdfo.omcty(writer, (Rebex.Exchange.SensitivityChoicesType)value);
            }
            else if (value.GetType() == typeof(fcqsb)) {
                wnyrh.rpqke(writer, (fcqsb)value);
            }
            else if (value.GetType() == typeof(ipykr)) {
                dnqtm.gosrz(writer, (ipykr)value);
            }
            else if (value.GetType() == typeof(vepuk)) {
                fmfzh.ezzdw(writer, (vepuk)value);
            }
            else if (value.GetType() == typeof(ugurc)) {
                vqstj.vikjl(writer, (ugurc)value);
            }
            else if (value.GetType() == typeof(kfiym)) {
                uvxnr.brkey(writer, (kfiym)value);
            }
            else if (value.GetType() == typeof(odsov)) {
                cycif.ktzhh(writer, (odsov)value);
            }
            else if (value.GetType() == typeof(ljaqh)) {
                gofky.tkzbz(writer, (ljaqh)value);
            }
            else if (value.GetType() == typeof(aoqxy)) {
                fzimv.rxeto(writer, (aoqxy)value);
            }
            else if (value.GetType() == typeof(tfgrm)) {
                wnpkf.ddgil(writer, (tfgrm)value);
            }
            else if (value.GetType() == typeof(pfprm)) {
                // Each handler receives the concrete enum type, not System.Enum. The call compiles
                // only because hqpms has a parameter that accepts pfprm, so changing a handler's
                // parameter type means changing the cast in its branch to match.
                hfuid.hqpms(writer, (pfprm)value);
            }
            else if (value.GetType() == typeof(zmyqq)) {
                yajtd.vlzab(writer, (zmyqq)value);
            }
            else if (value.GetType() == typeof(mwepc)) {
                josll.huucx(writer, (mwepc)value);
            }
            else if (value.GetType() == typeof(dogqm)) {
                ylzii.wvkpu(writer, (dogqm)value);
            }
            else if (value.GetType() == typeof(jwuev)) {
                rhegh.yosyh(writer, (jwuev)value);
            }
            else if (value.GetType() == typeof(eszao)) {
                pcmri.wqndf(writer, (eszao)value);
            }
            else if (value.GetType() == typeof(bdqfy)) {
                zkidw.kgpii(writer, (bdqfy)value);
            }
            else if (value.GetType() == typeof(hbxtt)) {
                qetuc.bwwtg(writer, (hbxtt)value);
            }
            else if (value.GetType() == typeof(yurug)) {
                hiyqa.waxqd(writer, (yurug)value);
            }
            else if (value.GetType() == typeof(jfgqh)) {
                zcnrv.trija(writer, (jfgqh)value);
            }
            else if (value.GetType() == typeof(vhobh)) {
                jwvis.trkwj(writer, (vhobh)value);
            }
            else if (value.GetType() == typeof(yxifn)) {
                qhaxn.njbqr(writer, (yxifn)value);
            }
            else if (value.GetType() == typeof(srqns)) {
                irjiz.umjay(writer, (srqns)value);
            }
            else if (value.GetType() == typeof(zankx)) {
                // For a type that appears once in the chain, moving its branch up or down does not
                // change which handler runs. It only changes how many failed comparisons come
                // first, and that cost grows linearly with the branch's position.
                cydju.fbsxy(writer, (zankx)value);
            }
            else if (value.GetType() == typeof(kntkg)) {
                hfskj.qaebs(writer, (kntkg)value);
            }
            else if (value.GetType() == typeof(hstof)) {
                dpynu.qkbbf(writer, (hstof)value);
            }
            else if (value.GetType() == typeof(acgwm)) {
                pdvkx.ffzdm(writer, (acgwm)value);
            }
            else if (value.GetType() == typeof(gluyg)) {
                lxbll.svqmk(writer, (gluyg)value);
            }
            else if (value.GetType() == typeof(esbok)) {
                koqsq.wfszv(writer, (esbok)value);
            }
            else if (value.GetType() == typeof(jlpta)) {
                jmrxy.qhtvi(writer, (jlpta)value);
            }
            else if (value.GetType() == typeof(xorks)) {
                qrnbh.akwgd(writer, (xorks)value);
            }
            else if (value.GetType() == typeof(ypzpc)) {
                lnvem.iosek(writer, (ypzpc)value);
            }
            else if (value.GetType() == typeof(kuufi)) {
                ikfsr.yffwp(writer, (kuufi)value);
            }
            else if (value.GetType() == typeof(glxfp)) {
                qbkxm.wvcjf(writer, (glxfp)value);
            }
            else if (value.GetType() == typeof(oykci)) {
                cttnv.wzatl(writer, (oykci)value);
            }
            else if (value.GetType() == typeof(zurdn)) {
                pqequ.jevtm(writer, (zurdn)value);
            }
            else if (value.GetType() == typeof(tgjpb)) {
                psmsc.yegln(writer, (tgjpb)value);
            }
            else if (value.GetType() == typeof(kbefx)) {
                pwrcz.kgjfo(writer, (kbefx)value);
            }
            else if (value.GetType() == typeof(hrmif)) {
                xjvie.naejz(writer, (hrmif)value);
            }
            else if (value.GetType() == typeof(eveaj)) {
                wxnii.clfoo(writer, (eveaj)value);
            }
            else if (value.GetType() == typeof(awfea)) {
                tdmks.bhnqq(writer, (awfea)value);
            }
            else if (value.GetType() == typeof(hrprk)) {
                tpfqy.tahux(writer, (hrprk)value);
            }
            else if (value.GetType() == typeof(yxknc)) {
                vfbyr.qhlfh(writer, (yxknc)value);
            }
            else if (value.GetType() == typeof(xrrzv)) {
                // A new enum type needs its own else-if with its exact typeof and a handler that
                // accepts that type. Without one, values of that type fall through every test. No
                // handler is called for them, and no exception reports it.
                zrzzo.wbhxd(writer, (xrrzv)value);
            }
            else if (value.GetType() == typeof(yinbp)) {
                joscx.hwtoj(writer, (yinbp)value);
            }
            else if (value.GetType() == typeof(bphkp)) {
                rvltj.miveq(writer, (bphkp)value);
            }
            else if (value.GetType() == typeof(vkzbf)) {
                tgfpr.nlymh(writer, (vkzbf)value);
            }
            else if (value.GetType() == typeof(pnboo)) {
                vwccy.bpmot(writer, (pnboo)value);
            }
            else if (value.GetType() == typeof(jehqx)) {
                authh.rjjno(writer, (jehqx)value);
            }
            else if (value.GetType() == typeof(vdjpg)) {
                nmrrh.eocot(writer, (vdjpg)value);
            }
            else if (value.GetType() == typeof(wffmk)) {
                kjpys.aafmr(writer, (wffmk)value);
            }
            else if (value.GetType() == typeof(ddoci)) {
                csdix.iquva(writer, (ddoci)value);
            }
            else if (value.GetType() == typeof(xctvq)) {
                xaori.umtya(writer, (xctvq)value);
            }
            else if (value.GetType() == typeof(shfsm)) {
                vivpi.zszaq(writer, (shfsm)value);
            }
            else if (value.GetType() == typeof(nzvpu)) {
                zsbyf.gpipu(writer, (nzvpu)value);
            }
            else if (value.GetType() == typeof(zcovt)) {
                xwqsk.lasmd(writer, (zcovt)value);
            }
            else if (value.GetType() == typeof(anikp)) {
                ljwdk.lkhvk(writer, (anikp)value);
            }
            else if (value.GetType() == typeof(blkwq)) {
                zqdce.ukeca(writer, (blkwq)value);
            }
            else if (value.GetType() == typeof(lirwf)) {
                svpqc.krydp(writer, (lirwf)value);
            }
            else if (value.GetType() == typeof(oifns)) {
                gipdz.wmcqg(writer, (oifns)value);
            }
            else if (value.GetType() == typeof(qfvhi)) {
                slctd.zhtyn(writer, (qfvhi)value);
            }
            else if (value.GetType() == typeof(gszcq)) {
                favaw.htjmv(writer, (gszcq)value);
            }
            else if (value.GetType() == typeof(dxnwy)) {
                aoalt.tzobg(writer, (dxnwy)value);
            }
            else if (value.GetType() == typeof(aogyx)) {
                fwpjm.yhfip(writer, (aogyx)value);
            }
            else if (value.GetType() == typeof(snpvm)) {
                // value.GetType() is evaluated again in every test that runs. A value matched this
                // far down, such as one of type snpvm, first pays one GetType call and one Type
                // comparison for each branch above it.
                essdo.idelw(writer, (snpvm)value);
            }
            else if (value.GetType() == typeof(ntvxy)) {
                pyzyh.whofq(writer, (ntvxy)value);
            }
            else if (value.GetType() == typeof(gtugd)) {
                hoeru.njscg(writer, (gtugd)value);
            }
            else if (value.GetType() == typeof(cljdh)) {
                sqybx.uhmlo(writer, (cljdh)value);
            }
            else if (value.GetType() == typeof(hovog)) {
                xmrpe.gtyur(writer, (hovog)value);
            }
            else if (value.GetType() == typeof(bpzmt)) {
                dnvpm.oooxv(writer, (bpzmt)value);
            }
            else if (value.GetType() == typeof(apmlw)) {
                syhkh.stwzv(writer, (apmlw)value);
            }
            else if (value.GetType() == typeof(zteiq)) {
                dlqxi.mdqdf(writer, (zteiq)value);
            }
            else if (value.GetType() == typeof(whblq)) {
                bggnw.osnxm(writer, (whblq)value);
            }
            else if (value.GetType() == typeof(kjlfi)) {
                dmqpv.mwfio(writer, (kjlfi)value);
            }
            else if (value.GetType() == typeof(eznrp)) {
                yglok.isiux(writer, (eznrp)value);
            }
            else if (value.GetType() == typeof(obaap)) {
                avtiz.gwmsv(writer, (obaap)value);
            }
            else if (value.GetType() == typeof(higgg)) {
                qjits.ofuru(writer, (higgg)value);
            }
            else if (value.GetType() == typeof(ixesu)) {
                mtdvo.zfkwo(writer, (ixesu)value);
            }
            else if (value.GetType() == typeof(zsnxd)) {
                uwcde.xhdmp(writer, (zsnxd)value);
            }
            else if (value.GetType() == typeof(zmetf)) {
                tfofh.tofty(writer, (zmetf)value);
            }
            else if (value.GetType() == typeof(qdytm)) {
                iyycm.aradi(writer, (qdytm)value);
            }
            else if (value.GetType() == typeof(rmqey)) {
                dyvzl.qystg(writer, (rmqey)value);
            }
            else if (value.GetType() == typeof(ipwnq)) {
                txmva.fcfgu(writer, (ipwnq)value);
            }
            else if (value.GetType() == typeof(aothu)) {
                spgtt.bklrc(writer, (aothu)value);
            }
            else if (value.GetType() == typeof(dyypd)) {
                jqtvm.xpsmu(writer, (dyypd)value);
            }
            else if (value.GetType() == typeof(ikyai)) {
                ffkgc.rlham(writer, (ikyai)value);
            }
            else if (value.GetType() == typeof(spxsz)) {
                ftkgg.irqdb(writer, (spxsz)value);
            }
            else if (value.GetType() == typeof(rpnqc)) {
                // Only the handler's static class and method are involved here; no instance of
                // bfflw is created. The dispatcher does not look at the writer's state before or
                // after the call, so anything the handler expects of the writer must be arranged
                // by whoever calls Serialize.
                bfflw.rcidc(writer, (rpnqc)value);
            }
            else if (value.GetType() == typeof(iudeu)) {
                mgszp.kwmox(writer, (iudeu)value);
            }
            else if (value.GetType() == typeof(jsmbi)) {
                sbubg.fkcfd(writer, (jsmbi)value);
            }
            else if (value.GetType() == typeof(tgxjm)) {
                pwhpp.zvzid(writer, (tgxjm)value);
            }
            else if (value.GetType() == typeof(enbll)) {
                mrmxv.iqoav(writer, (enbll)value);
            }
            else if (value.GetType() == typeof(bxmqd)) {
                jrllp.bcqsa(writer, (bxmqd)value);
            }
            else if (value.GetType() == typeof(odcfl)) {
                ulghc.frrmz(writer, (odcfl)value);
            }
            else if (value.GetType() == typeof(cllpb)) {
                rstng.ohjxo(writer, (cllpb)value);
            }
            else if (value.GetType() == typeof(womxw)) {
                nnepc.pruxm(writer, (womxw)value);
            }
            else if (value.GetType() == typeof(wluqm)) {
                wswxb.ahepd(writer, (wluqm)value);
            }
            else if (value.GetType() == typeof(zgkya)) {
                tqlkt.vzgvo(writer, (zgkya)value);
            }
            else if (value.GetType() == typeof(jbggc)) {
                // The writer passed on is the same reference the caller supplied. Nothing written
                // earlier is rolled back or wrapped, so output from one Serialize call follows
                // directly after whatever the caller wrote before it.
                zcbii.ehgql(writer, (jbggc)value);
            }
            else if (value.GetType() == typeof(xroyp)) {
                kntan.inyjo(writer, (xroyp)value);
            }
            else if (value.GetType() == typeof(japbd)) {
                eatnl.mdras(writer, (japbd)value);
            }
            else if (value.GetType() == typeof(lrxjv)) {
                aaact.kjmnh(writer, (lrxjv)value);
            }
            else if (value.GetType() == typeof(vvodt)) {
                mcgdo.hkral(writer, (vvodt)value);
            }
            else if (value.GetType() == typeof(vsiki)) {
                kmmbh.fncui(writer, (vsiki)value);
            }
            else if (value.GetType() == typeof(exzlw)) {
                rhstt.pzxwc(writer, (exzlw)value);
            }
            else if (value.GetType() == typeof(ydqgw)) {
                gvfka.imkoc(writer, (ydqgw)value);
            }
            else if (value.GetType() == typeof(nzxlw)) {
                xxhmq.rjzvk(writer, (nzxlw)value);
            }
            else if (value.GetType() == typeof(isruv)) {
                xqupb.lqdcc(writer, (isruv)value);
            }
            else if (value.GetType() == typeof(hpdze)) {
                // This is the last test in the chain. If hpdze also fails, control leaves the
                // chain with no else branch. An enum type that is not listed, for example
                // System.DayOfWeek, therefore returns silently and reaches no handler.
                hbdyb.xabgn(writer, (hpdze)value);
            }
        }
    }
}
#pragma warning restore 1591
