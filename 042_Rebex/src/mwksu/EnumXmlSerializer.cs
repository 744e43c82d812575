/*
 * Writes a boxed enumeration value to an XmlWriter by finding the one handler that matches the
 * value's exact runtime type and passing the writer and the unboxed value to it. WriteEnum is a
 * straight chain of type tests: each test compares value.GetType() with one enum type and, on a
 * match, casts the value back to that type, calls one static method on a separate class, and
 * returns at once. The helper classes hold all the writing logic, so this class keeps no state and
 * its instance constructor adds nothing. A value whose type is not listed falls off the end of the
 * chain, and nothing is written.
 */
namespace mwksu {
    using System;
    using System.Xml;

    /// <summary>
    /// Stateless dispatcher: every member that does work is static, and the writer is borrowed from
    /// the caller for the length of one call, never stored.
    /// </summary>
    internal class EnumXmlSerializer {
        /// <summary>
        /// writes enumeration typed object to XML.
        /// </summary>
        public static void WriteEnum(XmlWriter writer, Enum value) {
            // value.GetType() throws NullReferenceException when value is null, so callers must
            // pass a real boxed enum. The test is exact type equality. Enums are sealed, so no
            // derived type could match anyway. If a type appeared in two tests, only the first
            // would ever run.
            if (value.GetType() == typeof(mcebk)) {
                // The cast unboxes the Enum back to its concrete type. It cannot fail here because
                // the test just above proved the runtime type matches; the same cast without that
                // test would throw InvalidCastException for any other enum.
                cagdf.xdybg(writer, ((mcebk)(value)));
                // Returning right after the handler keeps the value from being tested against the
                // remaining types. Every branch needs this so that exactly one handler writes for
                // each call.
                return;
            }
            // Tests run in source order, so the cost depends on position. A value of this second
            // type pays for one failed comparison and then one successful one before its handler
            // runs.
            if (value.GetType() == typeof(lcddl)) {
                efcku.olkhh(writer, ((lcddl)(value)));
                return;
            }
            if (value.GetType() == typeof(xzitk)) {
                hxwxs.zrwmy(writer, ((xzitk)(value)));
                return;
            }
            // Every branch follows the same three-step shape: exact type test, unboxing cast,
            // static handler call with the same writer. To add a type, copy this shape and keep
            // the return.
            if (value.GetType() == typeof(ppkwj)) {
                ettoi.fqfrc(writer, ((ppkwj)(value)));
                return;
            }
            if (value.GetType() == typeof(zsfep)) {
                mkyyj.usfwb(writer, ((zsfep)(value)));
                return;
            }
            // Worked trace for a value of type hcybo: the six earlier tests compare against
            // different types and fail, this seventh test succeeds, mzdyw.sfjur receives the
            // writer and the unboxed value, and the method returns without evaluating any later
            // test.
            if (value.GetType() == typeof(hcybo)) {
                mzdyw.sfjur(writer, ((hcybo)(value)));
                return;
            }
            if (value.GetType() == typeof(hcbno)) {
                beopq.stvdj(writer, ((hcbno)(value)));
                return;
            }
            if (value.GetType() == typeof(zcxas)) {
                wlwws.jdrkq(writer, ((zcxas)(value)));
                return;
            }
            if (value.GetType() == typeof(meqjf)) {
                uuklp.sursf(writer, ((meqjf)(value)));
                return;
            }
            if (value.GetType() == typeof(icces)) {
                jaygi.fogiw(writer, ((icces)(value)));
                return;
            }
            // Each handler receives the caller's writer as is. Whatever position the writer is in,
            // such as inside an open element or attribute, is where the handler's output lands, so
            // callers must set the writer up before calling.
            if (value.GetType() == typeof(naxvv)) {
                gkybx.xnutw(writer, ((naxvv)(value)));
                return;
            }
            if (value.GetType() == typeof(xzsiy)) {
                sbhts.vhaio(writer, ((xzsiy)(value)));
                return;
            }
            if (value.GetType() == typeof(ftinf)) {
                fbent.rwtio(writer, ((ftinf)(value)));
                return;
            }
            if (value.GetType() == typeof(fbhwu)) {
                cjhhw.kinix(writer, ((fbhwu)(value)));
                return;
            }
            if (value.GetType() == typeof(wrirv)) {
                twxwn.lhfpa(writer, ((wrirv)(value)));
                return;
            }
            if (value.GetType() == typeof(buyrw)) {
                rznja.atdcm(writer, ((buyrw)(value)));
                return;
            }
            if (value.GetType() == typeof(orsly)) {
                lawqq.rflqa(writer, ((orsly)(value)));
                return;
            }
            if (value.GetType() == typeof(eydal)) {
                rgmrx.ydhix(writer, ((eydal)(value)));
                return;
            }
            if (value.GetType() == typeof(keckq)) {
                udcdn.hzqpo(writer, ((keckq)(value)));
                return;
            }
            // This type is named with a global:: qualified name instead of a short name from the
            // mwksu namespace. That pins the lookup to that exact namespace even if a type with a
            // similar name were visible nearby; the dispatch itself works the same as in every
            // other branch.
            if (value.GetType() == typeof(global::Rebex.Exchange.SensitivityChoicesType)) {
                sqwsm.kntux(writer, ((global::Rebex.Exchange.SensitivityChoicesType)(value)));
                return;
            }
            // The branch order matters only for speed, not for correctness, because exactly one
            // test can succeed for any given runtime type. Moving a branch changes how many
            // comparisons come before it.
            if (value.GetType() == typeof(vkszo)) {
                atqjo.dwmjy(writer, ((vkszo)(value)));
                return;
            }
            if (value.GetType() == typeof(dzwqh)) {
                kmcog.jrcnu(writer, ((dzwqh)(value)));
                return;
            }
            if (value.GetType() == typeof(hryxy)) {
                snyth.hjvoz(writer, ((hryxy)(value)));
                return;
            }
            if (value.GetType() == typeof(jkoem)) {
                efoxb.nbnvo(writer, ((jkoem)(value)));
                return;
            }
            if (value.GetType() == typeof(iqvok)) {
                wwpjc.ekgtm(writer, ((iqvok)(value)));
                return;
            }
            if (value.GetType() == typeof(lblzb)) {
                qttiu.ranff(writer, ((lblzb)(value)));
                return;
            }
            if (value.GetType() == typeof(hahtq)) {
                acvwz.nyjno(writer, ((hahtq)(value)));
                return;
            }
            if (value.GetType() == typeof(ebpev)) {
                sknbf.fiekf(writer, ((ebpev)(value)));
                return;
            }
            if (value.GetType() == typeof(kyuuq)) {
                eeylf.adnfz(writer, ((kyuuq)(value)));
                return;
            }
            if (value.GetType() == typeof(rbfxg)) {
                gejwj.kpxdd(writer, ((rbfxg)(value)));
                return;
            }
            // GetType is called again in each test, not stored once. For the same object it
            // returns the same Type instance every time, so the repeated comparisons give the same
            // answer and only the cost adds up.
            if (value.GetType() == typeof(uefbd)) {
                nczqp.qdgqa(writer, ((uefbd)(value)));
                return;
            }
            if (value.GetType() == typeof(sfsvd)) {
                deghy.qxwen(writer, ((sfsvd)(value)));
                return;
            }
            if (value.GetType() == typeof(swlaq)) {
                qtttf.vvrfy(writer, ((swlaq)(value)));
                return;
            }
            if (value.GetType() == typeof(zvobq)) {
                psbup.ukxxp(writer, ((zvobq)(value)));
                return;
            }
            if (value.GetType() == typeof(sxmkk)) {
                usmrw.rjhfe(writer, ((sxmkk)(value)));
                return;
            }
            if (value.GetType() == typeof(ppowb)) {
                syeev.vxfei(writer, ((ppowb)(value)));
                return;
            }
            if (value.GetType() == typeof(xjcok)) {
                mkwzg.yuwco(writer, ((xjcok)(value)));
                return;
            }
            if (value.GetType() == typeof(dzvmb)) {
                ydfhw.nozyj(writer, ((dzvmb)(value)));
                return;
            }
            if (value.GetType() == typeof(jjxhr)) {
                ndgdo.wslod(writer, ((jjxhr)(value)));
                return;
            }
            if (value.GetType() == typeof(nyjth)) {
                lkefp.lvetq(writer, ((nyjth)(value)));
                return;
            }
            if (value.GetType() == typeof(jlooe)) {
                ocoho.mueyf(writer, ((jlooe)(value)));
                return;
            }
            if (value.GetType() == typeof(tikol)) {
                vphtw.fzaho(writer, ((tikol)(value)));
                return;
            }
            if (value.GetType() == typeof(xnuku)) {
                ezclm.ahjtf(writer, ((xnuku)(value)));
                return;
            }
            if (value.GetType() == typeof(wfckn)) {
                gwtng.yjucy(writer, ((wfckn)(value)));
                return;
            }
            if (value.GetType() == typeof(wunul)) {
                lnuxb.zyyrp(writer, ((wunul)(value)));
                return;
            }
            if (value.GetType() == typeof(wqnva)) {
                qmjdl.ofgax(writer, ((wqnva)(value)));
                return;
            }
            if (value.GetType() == typeof(sjhcr)) {
                ityog.wtzjy(writer, ((sjhcr)(value)));
                return;
            }
            // Nothing here checks that a handler wrote anything or that it finished. Any exception
            // a handler raises reaches the caller of WriteEnum directly, since no branch catches.
            if (value.GetType() == typeof(caafv)) {
                jvpkl.svzbs(writer, ((caafv)(value)));
                return;
            }
            if (value.GetType() == typeof(rjchb)) {
                iwlkr.wmzxw(writer, ((rjchb)(value)));
                return;
            }
            if (value.GetType() == typeof(ztvou)) {
                obuqi.rcuvz(writer, ((ztvou)(value)));
                return;
            }
            if (value.GetType() == typeof(lhxnr)) {
                oqrzd.gwpsr(writer, ((lhxnr)(value)));
                return;
            }
            if (value.GetType() == typeof(kvnod)) {
                birfy.vshyq(writer, ((kvnod)(value)));
                return;
            }
            if (value.GetType() == typeof(hunmx)) {
                jfeho.sktov(writer, ((hunmx)(value)));
                return;
            }
            if (value.GetType() == typeof(ylyib)) {
                kbofc.euzjn(writer, ((ylyib)(value)));
                return;
            }
            if (value.GetType() == typeof(wqpoc)) {
                kgjcx.nymky(writer, ((wqpoc)(value)));
                return;
            }
            if (value.GetType() == typeof(hsgjp)) {
                pbjgn.mvcma(writer, ((hsgjp)(value)));
                return;
            }
            if (value.GetType() == typeof(mmxtp)) {
                prsux.racwq(writer, ((mmxtp)(value)));
                return;
            }
            if (value.GetType() == typeof(ksvyz)) {
                rczkf.mlxjr(writer, ((ksvyz)(value)));
                return;
            }
            if (value.GetType() == typeof(nmpdh)) {
                bejmb.ugamz(writer, ((nmpdh)(value)));
                return;
            }
            if (value.GetType() == typeof(oxbnt)) {
                dsdwg.wxkel(writer, ((oxbnt)(value)));
                return;
            }
            if (value.GetType() == typeof(rjkrv)) {
                mmooy.fxjnd(writer, ((rjkrv)(value)));
                return;
            }
            if (value.GetType() == typeof(wrsey)) {
                hhpbo.yukzg(writer, ((wrsey)(value)));
                return;
            }
            if (value.GetType() == typeof(szzsx)) {
                zyksi.jgout(writer, ((szzsx)(value)));
                return;
            }
            if (value.GetType() == typeof(mtdre)) {
                rmkkw.xhoss(writer, ((mtdre)(value)));
                return;
            }
            if (value.GetType() == typeof(ypylj)) {
                icdab.kyrcs(writer, ((ypylj)(value)));
                return;
            }
            if (value.GetType() == typeof(juzun)) {
                fxxau.ngtmo(writer, ((juzun)(value)));
                return;
            }
            // The handler methods are looked up by name at compile time. Renaming or removing one
            // of them breaks the build here, not at runtime, which makes this chain easy to keep
            // consistent with its handlers.
            if (value.GetType() == typeof(zihgv)) {
                xymza.zfvqj(writer, ((zihgv)(value)));
                return;
            }
            if (value.GetType() == typeof(vmzez)) {
                cdevp.onhyw(writer, ((vmzez)(value)));
                return;
            }
            if (value.GetType() == typeof(tjgrp)) {
                knxvf.cruxr(writer, ((tjgrp)(value)));
                return;
            }
            if (value.GetType() == typeof(ulbro)) {
                ctqdj.ohsty(writer, ((ulbro)(value)));
                return;
            }
            if (value.GetType() == typeof(uxche)) {
                qitax.wtcpl(writer, ((uxche)(value)));
                return;
            }
            if (value.GetType() == typeof(istyl)) {
                kions.jwocl(writer, ((istyl)(value)));
                return;
            }
            if (value.GetType() == typeof(zhmyg)) {
                kkogr.cdonu(writer, ((zhmyg)(value)));
                return;
            }
            if (value.GetType() == typeof(npdrn)) {
                bmlsf.houzv(writer, ((npdrn)(value)));
                return;
            }
            if (value.GetType() == typeof(vrbst)) {
                oioul.rtmak(writer, ((vrbst)(value)));
                return;
            }
            if (value.GetType() == typeof(hncpj)) {
                veiuy.ufbzz(writer, ((hncpj)(value)));
                return;
            }
            if (value.GetType() == typeof(czvyc)) {
                mgtre.eltxw(writer, ((czvyc)(value)));
                return;
            }
            if (value.GetType() == typeof(amqgy)) {
                oembq.uekib(writer, ((amqgy)(value)));
                return;
            }
            if (value.GetType() == typeof(custa)) {
                tordf.ofglx(writer, ((custa)(value)));
                return;
            }
            if (value.GetType() == typeof(ctvzj)) {
                ayree.dzkjm(writer, ((ctvzj)(value)));
                return;
            }
            if (value.GetType() == typeof(evhyv)) {
                qiyxv.qejfv(writer, ((evhyv)(value)));
                return;
            }
            if (value.GetType() == typeof(qqlgn)) {
                huyoc.crltp(writer, ((qqlgn)(value)));
                return;
            }
            if (value.GetType() == typeof(nyncf)) {
                fatog.igpey(writer, ((nyncf)(value)));
                return;
            }
            if (value.GetType() == typeof(ixuac)) {
                eqxbc.ibjnk(writer, ((ixuac)(value)));
                return;
            }
            if (value.GetType() == typeof(flifw)) {
                wajcl.gsxiz(writer, ((flifw)(value)));
                return;
            }
            if (value.GetType() == typeof(fccox)) {
                zrkpl.brpih(writer, ((fccox)(value)));
                return;
            }
            if (value.GetType() == typeof(qpola)) {
                wmdqi.vsyci(writer, ((qpola)(value)));
                return;
            }
            if (value.GetType() == typeof(vttrs)) {
                dhvvx.ddsqo(writer, ((vttrs)(value)));
                return;
            }
            if (value.GetType() == typeof(wwwtz)) {
                ugxzk.iciit(writer, ((wwwtz)(value)));
                return;
            }
            if (value.GetType() == typeof(hragu)) {
                tucxa.uquqn(writer, ((hragu)(value)));
                return;
            }
            if (value.GetType() == typeof(towzv)) {
                jbpbh.epinj(writer, ((towzv)(value)));
                return;
            }
            if (value.GetType() == typeof(nvier)) {
                qzwlv.zhztr(writer, ((nvier)(value)));
                return;
            }
            // Values that are not named members of their enum type, such as an integer cast to
            // that type, still pass the type test here. What gets written for them is up to that
            // type's handler, not this method.
            if (value.GetType() == typeof(hdhmc)) {
                pjjcf.qgrik(writer, ((hdhmc)(value)));
                return;
            }
            if (value.GetType() == typeof(josgg)) {
                swdgc.uphhi(writer, ((josgg)(value)));
                return;
            }
            if (value.GetType() == typeof(yyhaa)) {
                wvbei.rmhpa(writer, ((yyhaa)(value)));
                return;
            }
            if (value.GetType() == typeof(ylpjj)) {
                pckss.dflih(writer, ((ylpjj)(value)));
                return;
            }
            if (value.GetType() == typeof(proyl)) {
                fpnoc.oxuuw(writer, ((proyl)(value)));
                return;
            }
            if (value.GetType() == typeof(ewusx)) {
                vxcis.zpqnz(writer, ((ewusx)(value)));
                return;
            }
            if (value.GetType() == typeof(hgcdo)) {
                eljah.vidjv(writer, ((hgcdo)(value)));
                return;
            }
            if (value.GetType() == typeof(kpjke)) {
                lxutr.vtrbh(writer, ((kpjke)(value)));
                return;
            }
            if (value.GetType() == typeof(rboew)) {
                wrvve.mypau(writer, ((rboew)(value)));
                return;
            }
            if (value.GetType() == typeof(wfjjq)) {
                ozltr.yutfb(writer, ((wfjjq)(value)));
                return;
            }
            if (value.GetType() == typeof(nlujq)) {
                noetq.fctbc(writer, ((nlujq)(value)));
                return;
            }
            if (value.GetType() == typeof(yldjm)) {
                avuak.lmkql(writer, ((yldjm)(value)));
                return;
            }
            if (value.GetType() == typeof(bxvwy)) {
                vuuox.bgovl(writer, ((bxvwy)(value)));
                return;
            }
            if (value.GetType() == typeof(bovyg)) {
                llbxw.agomk(writer, ((bovyg)(value)));
                return;
            }
            if (value.GetType() == typeof(ilksa)) {
                shrav.pzses(writer, ((ilksa)(value)));
                return;
            }
            if (value.GetType() == typeof(erxjk)) {
                otsko.mrwqe(writer, ((erxjk)(value)));
                return;
            }
            if (value.GetType() == typeof(hhozh)) {
                wljqe.gmode(writer, ((hhozh)(value)));
                return;
            }
            if (value.GetType() == typeof(cvuml)) {
                qhqkg.sffas(writer, ((cvuml)(value)));
                return;
            }
            if (value.GetType() == typeof(zokvd)) {
                pcuiv.rwswp(writer, ((zokvd)(value)));
                return;
            }
            // Nothing beyond type equality is looked at before the handler runs. The value's
            // numeric content, flags or range are not checked in this method.
            if (value.GetType() == typeof(srdgu)) {
                cwhxs.wgywh(writer, ((srdgu)(value)));
                return;
            }
            if (value.GetType() == typeof(xtvfi)) {
                cyowz.pmxsk(writer, ((xtvfi)(value)));
                return;
            }
            if (value.GetType() == typeof(dgpqu)) {
                fxdxb.mdvqj(writer, ((dgpqu)(value)));
                return;
            }
            if (value.GetType() == typeof(hsuad)) {
                hckmo.uzquf(writer, ((hsuad)(value)));
                return;
            }
            if (value.GetType() == typeof(guini)) {
                jldjh.ryjpj(writer, ((guini)(value)));
                return;
            }
            if (value.GetType() == typeof(gzyyi)) {
                evqqg.wpafy(writer, ((gzyyi)(value)));
                return;
            }
            if (value.GetType() == typeof(wvxce)) {
                pnift.hsafs(writer, ((wvxce)(value)));
                return;
            }
            if (value.GetType() == typeof(rdnsb)) {
                rlurl.zdbhk(writer, ((rdnsb)(value)));
                return;
            }
            if (value.GetType() == typeof(kvbcs)) {
                xxmry.kvffy(writer, ((kvbcs)(value)));
                return;
            }
            if (value.GetType() == typeof(qvfog)) {
                sdsiy.bzvvi(writer, ((qvfog)(value)));
                return;
            }
            if (value.GetType() == typeof(wfvab)) {
                nshul.jxmnj(writer, ((wfvab)(value)));
                return;
            }
            if (value.GetType() == typeof(hyzxy)) {
                rsyqo.yebjm(writer, ((hyzxy)(value)));
                return;
            }
            if (value.GetType() == typeof(hgdzm)) {
                hhxqj.rkfbw(writer, ((hgdzm)(value)));
                return;
            }
            if (value.GetType() == typeof(unjdr)) {
                spyej.pqjmt(writer, ((unjdr)(value)));
                return;
            }
            if (value.GetType() == typeof(wrvlj)) {
                wisbq.rfqln(writer, ((wrvlj)(value)));
                return;
            }
            if (value.GetType() == typeof(zvmit)) {
                mzlko.mdwjc(writer, ((zvmit)(value)));
                return;
            }
            // This is the last of 128 type tests. A value of type gyudq pays for 127 failed
            // comparisons before this one matches. Any enum not listed, for example
            // System.DayOfWeek, fails this test too, the method ends normally, and the writer is
            // left exactly as it was, with no exception to signal the gap.
            if (value.GetType() == typeof(gyudq)) {
                acirt.khvjv(writer, ((gyudq)(value)));
                return;
            }
        }
        
        /// <summary>
        /// The public parameterless constructor creates an instance with no fields to set.
        /// WriteEnum is static and can be called without any instance.
        /// </summary>
        public EnumXmlSerializer() {
        }
    }
}
