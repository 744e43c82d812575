/*
 * Routes a boxed enum value to the one static routine that handles its exact enum type, passing
 * along the XmlWriter it was given. WriteEnum compares the value's runtime type against 128 enum
 * types in a fixed sequence. The first equal type unboxes the value to that type, calls the static
 * method paired with it on a separate class with the same writer, and returns at once. The class
 * holds no fields, so nothing is shared between calls and no call order is required. A value whose
 * type is not in the sequence passes every test, and the method returns without calling anything.
 */
namespace ejjqu {
    using System;
    using System.Xml;
    /// <summary>
    /// Declares no instance members or fields; its behaviour is reached only through the static
    /// WriteEnum below.
    /// </summary>
    internal class XmlEnumWriter {
        /// <summary>
        /// The parameter is typed System.Enum, so callers hand in an enum value that is already
        /// boxed. GetType on that box reports the concrete enum type, not System.Enum, which is
        /// what makes the typeof comparisons below work. The writer is not inspected here; the same
        /// reference is forwarded to whichever routine is chosen. A null value fails on the first
        /// GetType call with a NullReferenceException before any routine runs.
        /// </summary>
        public static void WriteEnum(System.Xml.XmlWriter writer, System.Enum value) {
            // Equality of Type objects is an exact match, so only a value whose runtime type is
            // precisely sgztu takes this branch. Combined flag bits, or an out-of-range number
            // cast to sgztu, still carry type sgztu, so they are routed here too and left for the
            // callee to handle.
            if ((value.GetType() == typeof(sgztu))) {
                // The cast is an unboxing conversion. It cannot throw InvalidCastException here,
                // because the test above has just proved the boxed type is sgztu. Each branch
                // pairs one enum type with one static method that takes the writer and that enum.
                mzpan.ajgqw(writer, ((sgztu)(value)));
                // Returning immediately means at most one routine runs per call, and the remaining
                // tests are skipped. If a type were listed in two branches, only the earlier one
                // would ever take effect.
                return;
            }
            if ((value.GetType() == typeof(lwghs))) {
                hqumg.tdydy(writer, ((lwghs)(value)));
                return;
            }
            if ((value.GetType() == typeof(ezzgf))) {
                axkiq.narxb(writer, ((ezzgf)(value)));
                return;
            }
            if ((value.GetType() == typeof(loiqm))) {
                athmc.asvis(writer, ((loiqm)(value)));
                return;
            }
            if ((value.GetType() == typeof(usidr))) {
                njole.elkop(writer, ((usidr)(value)));
                return;
            }
            if ((value.GetType() == typeof(olkav))) {
                grakn.quhsv(writer, ((olkav)(value)));
                return;
            }
            if ((value.GetType() == typeof(cnhai))) {
                wdbnq.jxygv(writer, ((cnhai)(value)));
                return;
            }
            if ((value.GetType() == typeof(japkp))) {
                yvveu.uibgv(writer, ((japkp)(value)));
                return;
            }
            if ((value.GetType() == typeof(cnnfc))) {
                xvsfb.eppny(writer, ((cnnfc)(value)));
                return;
            }
            if ((value.GetType() == typeof(mjiye))) {
                dybvm.qwpmi(writer, ((mjiye)(value)));
                return;
            }
            // Every routine called in these branches takes the same parameter order, writer first
            // and then the typed value, so the cast expression always sits in the second argument
            // position.
            if ((value.GetType() == typeof(mvakd))) {
                bfpym.uijaf(writer, ((mvakd)(value)));
                return;
            }
            if ((value.GetType() == typeof(gpojs))) {
                kfupm.bwdpp(writer, ((gpojs)(value)));
                return;
            }
            if ((value.GetType() == typeof(izqre))) {
                edvih.cqxwo(writer, ((izqre)(value)));
                return;
            }
            if ((value.GetType() == typeof(ymsbi))) {
                qtubw.xtjnq(writer, ((ymsbi)(value)));
                return;
            }
            if ((value.GetType() == typeof(vrwph))) {
                yekcc.aiqym(writer, ((vrwph)(value)));
                return;
            }
            if ((value.GetType() == typeof(atzlr))) {
                toyof.xomvs(writer, ((atzlr)(value)));
                return;
            }
            if ((value.GetType() == typeof(ydfxb))) {
                drvkl.srnkd(writer, ((ydfxb)(value)));
                return;
            }
            if ((value.GetType() == typeof(eltqh))) {
                bhmmq.tnidm(writer, ((eltqh)(value)));
                return;
            }
            if ((value.GetType() == typeof(tgfqj))) {
                vxiad.wvpxj(writer, ((tgfqj)(value)));
                return;
            }
            // Unlike its neighbours, this type is written with its full Rebex.Exchange namespace,
            // so it is resolved there rather than through an unqualified name. The test still
            // compares exact types in the same way as the other branches.
            if ((value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType))) {
                xhncj.keayh(writer, ((Rebex.Exchange.SensitivityChoicesType)(value)));
                return;
            }
            if ((value.GetType() == typeof(dyxxl))) {
                uijmm.nskfa(writer, ((dyxxl)(value)));
                return;
            }
            if ((value.GetType() == typeof(milxk))) {
                nmbzp.bapsm(writer, ((milxk)(value)));
                return;
            }
            if ((value.GetType() == typeof(muvka))) {
                ibnzc.tqtmz(writer, ((muvka)(value)));
                return;
            }
            if ((value.GetType() == typeof(sihhs))) {
                eyawi.rqyvo(writer, ((sihhs)(value)));
                return;
            }
            if ((value.GetType() == typeof(zakfp))) {
                psumw.ljgaf(writer, ((zakfp)(value)));
                return;
            }
            if ((value.GetType() == typeof(ilsav))) {
                zdjlc.rcwjh(writer, ((ilsav)(value)));
                return;
            }
            if ((value.GetType() == typeof(ggplz))) {
                hvztc.pffcy(writer, ((ggplz)(value)));
                return;
            }
            if ((value.GetType() == typeof(klvyj))) {
                gbtzg.jfejp(writer, ((klvyj)(value)));
                return;
            }
            if ((value.GetType() == typeof(lwrke))) {
                gqofc.fpwvb(writer, ((lwrke)(value)));
                return;
            }
            if ((value.GetType() == typeof(cnsua))) {
                oqcgg.hjppy(writer, ((cnsua)(value)));
                return;
            }
            if ((value.GetType() == typeof(ifdww))) {
                qzjaw.vnaaa(writer, ((ifdww)(value)));
                return;
            }
            // The tests run strictly top to bottom, and each one calls value.GetType() again, so
            // the work grows with position. A stihb value reaches this branch after 31 failed
            // comparisons, making 32 GetType calls in all. As long as each type is listed once,
            // order changes only this cost, not which routine is chosen, because a value has
            // exactly one runtime type.
            if ((value.GetType() == typeof(stihb))) {
                myotn.tvmmp(writer, ((stihb)(value)));
                return;
            }
            if ((value.GetType() == typeof(hasoq))) {
                gebim.zmvsp(writer, ((hasoq)(value)));
                return;
            }
            if ((value.GetType() == typeof(mqjni))) {
                bovgu.rxhjf(writer, ((mqjni)(value)));
                return;
            }
            if ((value.GetType() == typeof(zdujz))) {
                logro.hnctd(writer, ((zdujz)(value)));
                return;
            }
            if ((value.GetType() == typeof(jueqs))) {
                nfemw.uguvl(writer, ((jueqs)(value)));
                return;
            }
            if ((value.GetType() == typeof(yztkd))) {
                diekc.jzggh(writer, ((yztkd)(value)));
                return;
            }
            if ((value.GetType() == typeof(pkvxd))) {
                dlnre.hjuaz(writer, ((pkvxd)(value)));
                return;
            }
            if ((value.GetType() == typeof(llioe))) {
                bfxrb.rrpyj(writer, ((llioe)(value)));
                return;
            }
            if ((value.GetType() == typeof(okeag))) {
                gasig.oipzc(writer, ((okeag)(value)));
                return;
            }
            // Only the class and method names differ between branches. The pairing of each enum
            // type with its routine is fixed in this text, so renaming or moving one of those
            // routines requires editing its branch to match.
            if ((value.GetType() == typeof(wxutj))) {
                ntsll.chlii(writer, ((wxutj)(value)));
                return;
            }
            if ((value.GetType() == typeof(xkcrk))) {
                rgqzt.ilzrc(writer, ((xkcrk)(value)));
                return;
            }
            if ((value.GetType() == typeof(qjvwx))) {
                fbvrr.godhd(writer, ((qjvwx)(value)));
                return;
            }
            if ((value.GetType() == typeof(fnadc))) {
                lvpmm.hynik(writer, ((fnadc)(value)));
                return;
            }
            if ((value.GetType() == typeof(mlkyd))) {
                gwnju.pllvr(writer, ((mlkyd)(value)));
                return;
            }
            if ((value.GetType() == typeof(jwuxn))) {
                icmoe.bdtvo(writer, ((jwuxn)(value)));
                return;
            }
            if ((value.GetType() == typeof(rivmk))) {
                nemdn.akqtu(writer, ((rivmk)(value)));
                return;
            }
            if ((value.GetType() == typeof(mrrfx))) {
                ujgzp.njpmc(writer, ((mrrfx)(value)));
                return;
            }
            // Both the test and the cast in a branch must name the same type. If they differed,
            // the test would pass for one type and the unboxing cast would then throw
            // InvalidCastException. Supporting another enum means adding one more branch of this
            // shape: type test, matching cast, call and return.
            if ((value.GetType() == typeof(ymnro))) {
                aoaau.egkpl(writer, ((ymnro)(value)));
                return;
            }
            if ((value.GetType() == typeof(biqhf))) {
                omxoa.ndxio(writer, ((biqhf)(value)));
                return;
            }
            if ((value.GetType() == typeof(ncowo))) {
                ytwqt.yxgdy(writer, ((ncowo)(value)));
                return;
            }
            if ((value.GetType() == typeof(baoft))) {
                qzukg.rithk(writer, ((baoft)(value)));
                return;
            }
            if ((value.GetType() == typeof(dblfj))) {
                xerah.tftuy(writer, ((dblfj)(value)));
                return;
            }
            if ((value.GetType() == typeof(uwwqc))) {
                kbdii.coilm(writer, ((uwwqc)(value)));
                return;
            }
            if ((value.GetType() == typeof(xpmtu))) {
                fcwgo.mxxag(writer, ((xpmtu)(value)));
                return;
            }
            if ((value.GetType() == typeof(dwpon))) {
                evbse.yroey(writer, ((dwpon)(value)));
                return;
            }
            if ((value.GetType() == typeof(zhhln))) {
                tkqua.wudzu(writer, ((zhhln)(value)));
                return;
            }
            if ((value.GetType() == typeof(bgmfq))) {
                yrmob.wrlwr(writer, ((bgmfq)(value)));
                return;
            }
            if ((value.GetType() == typeof(hynuw))) {
                vmcgt.osnlz(writer, ((hynuw)(value)));
                return;
            }
            if ((value.GetType() == typeof(fcvnk))) {
                zokpw.spren(writer, ((fcvnk)(value)));
                return;
            }
            if ((value.GetType() == typeof(bgtoc))) {
                dlsqq.gecsi(writer, ((bgtoc)(value)));
                return;
            }
            if ((value.GetType() == typeof(gxjyk))) {
                lwggf.dglqv(writer, ((gxjyk)(value)));
                return;
            }
            if ((value.GetType() == typeof(dzlaw))) {
                mwmka.nvmpv(writer, ((dzlaw)(value)));
                return;
            }
            // This is test 64 of 128, the halfway point. An equhx value therefore costs 64 type
            // comparisons, while a value of the final type, lppra, costs 128.
            if ((value.GetType() == typeof(equhx))) {
                djyzt.sfoai(writer, ((equhx)(value)));
                return;
            }
            if ((value.GetType() == typeof(ubkos))) {
                fhzgq.empya(writer, ((ubkos)(value)));
                return;
            }
            if ((value.GetType() == typeof(kaycm))) {
                mzrug.ncdcv(writer, ((kaycm)(value)));
                return;
            }
            if ((value.GetType() == typeof(llnii))) {
                biski.bkieu(writer, ((llnii)(value)));
                return;
            }
            if ((value.GetType() == typeof(tbcfx))) {
                gyafo.uqbne(writer, ((tbcfx)(value)));
                return;
            }
            if ((value.GetType() == typeof(pispl))) {
                niekg.temdi(writer, ((pispl)(value)));
                return;
            }
            if ((value.GetType() == typeof(imbpi))) {
                djbuj.uwizn(writer, ((imbpi)(value)));
                return;
            }
            // The enum types are not arranged in any evident order, so checking whether a type is
            // already handled means searching the whole list rather than looking near an expected
            // position.
            if ((value.GetType() == typeof(wmmwi))) {
                gfxsr.vompt(writer, ((wmmwi)(value)));
                return;
            }
            if ((value.GetType() == typeof(xeika))) {
                cizqi.jgzgw(writer, ((xeika)(value)));
                return;
            }
            if ((value.GetType() == typeof(ljfgv))) {
                wbzqt.ggpuq(writer, ((ljfgv)(value)));
                return;
            }
            if ((value.GetType() == typeof(cxtqq))) {
                nualh.oronh(writer, ((cxtqq)(value)));
                return;
            }
            if ((value.GetType() == typeof(fkyff))) {
                xwqep.nlqpb(writer, ((fkyff)(value)));
                return;
            }
            if ((value.GetType() == typeof(clpev))) {
                zotgb.ysvkp(writer, ((clpev)(value)));
                return;
            }
            if ((value.GetType() == typeof(othvq))) {
                vecdg.zuncy(writer, ((othvq)(value)));
                return;
            }
            if ((value.GetType() == typeof(ykggd))) {
                kuplc.pfefq(writer, ((ykggd)(value)));
                return;
            }
            if ((value.GetType() == typeof(ssmdn))) {
                nomfz.olhwp(writer, ((ssmdn)(value)));
                return;
            }
            // Routing here never depends on the enum's numeric value or member name; it is decided
            // from the type alone. The value reaches the callee unchanged apart from being
            // unboxed.
            if ((value.GetType() == typeof(sincq))) {
                rtgou.tbvqs(writer, ((sincq)(value)));
                return;
            }
            if ((value.GetType() == typeof(przlg))) {
                scmql.jiavt(writer, ((przlg)(value)));
                return;
            }
            if ((value.GetType() == typeof(xvmio))) {
                pkrar.vtyzx(writer, ((xvmio)(value)));
                return;
            }
            if ((value.GetType() == typeof(gxslt))) {
                cbang.iaaqh(writer, ((gxslt)(value)));
                return;
            }
            if ((value.GetType() == typeof(ceumy))) {
                momgh.wmini(writer, ((ceumy)(value)));
                return;
            }
            if ((value.GetType() == typeof(chuhu))) {
                keofr.wcuqu(writer, ((chuhu)(value)));
                return;
            }
            if ((value.GetType() == typeof(qigoj))) {
                jfqup.dmjap(writer, ((qigoj)(value)));
                return;
            }
            if ((value.GetType() == typeof(cjngg))) {
                izmtj.jmymn(writer, ((cjngg)(value)));
                return;
            }
            if ((value.GetType() == typeof(qjaxt))) {
                cstoz.pultn(writer, ((qjaxt)(value)));
                return;
            }
            if ((value.GetType() == typeof(ggvxv))) {
                kgzjw.ymaex(writer, ((ggvxv)(value)));
                return;
            }
            if ((value.GetType() == typeof(ziiyc))) {
                jyhqa.bpkjn(writer, ((ziiyc)(value)));
                return;
            }
            if ((value.GetType() == typeof(rhpjv))) {
                hcucc.qcmcp(writer, ((rhpjv)(value)));
                return;
            }
            if ((value.GetType() == typeof(dtmbu))) {
                ijqwm.mlmyp(writer, ((dtmbu)(value)));
                return;
            }
            if ((value.GetType() == typeof(ebhsh))) {
                finll.ruizo(writer, ((ebhsh)(value)));
                return;
            }
            if ((value.GetType() == typeof(eqyds))) {
                nydwu.nhldx(writer, ((eqyds)(value)));
                return;
            }
            if ((value.GetType() == typeof(mubnm))) {
                lqrdz.btxpz(writer, ((mubnm)(value)));
                return;
            }
            if ((value.GetType() == typeof(qzjnw))) {
                yyxje.mdjvj(writer, ((qzjnw)(value)));
                return;
            }
            // No try or catch surrounds these calls. Any exception a routine raises, including one
            // coming from the writer, propagates straight to WriteEnum's caller.
            if ((value.GetType() == typeof(qdcaw))) {
                ccmnb.zxeod(writer, ((qdcaw)(value)));
                return;
            }
            if ((value.GetType() == typeof(isufq))) {
                ueklw.solxt(writer, ((isufq)(value)));
                return;
            }
            if ((value.GetType() == typeof(yfoka))) {
                vdkwv.xhxsg(writer, ((yfoka)(value)));
                return;
            }
            if ((value.GetType() == typeof(gabnd))) {
                ujqld.wkbcw(writer, ((gabnd)(value)));
                return;
            }
            if ((value.GetType() == typeof(doqas))) {
                wimrp.rujei(writer, ((doqas)(value)));
                return;
            }
            if ((value.GetType() == typeof(hocwa))) {
                tsgww.qpqqi(writer, ((hocwa)(value)));
                return;
            }
            if ((value.GetType() == typeof(jgxel))) {
                bozpl.kzzgr(writer, ((jgxel)(value)));
                return;
            }
            if ((value.GetType() == typeof(npyml))) {
                iwgic.dktxe(writer, ((npyml)(value)));
                return;
            }
            if ((value.GetType() == typeof(fcyzv))) {
                pjudn.llopy(writer, ((fcyzv)(value)));
                return;
            }
            // A Nullable of one of these enums that has a value boxes to the plain enum, so it
            // still matches its branch. A Nullable without a value boxes to null and fails at the
            // first GetType call instead.
            if ((value.GetType() == typeof(iqrnj))) {
                ibidf.lqytm(writer, ((iqrnj)(value)));
                return;
            }
            if ((value.GetType() == typeof(zpllk))) {
                dyknd.etowa(writer, ((zpllk)(value)));
                return;
            }
            if ((value.GetType() == typeof(aslea))) {
                crioi.xyuos(writer, ((aslea)(value)));
                return;
            }
            if ((value.GetType() == typeof(ulffl))) {
                fjbrt.zvxrg(writer, ((ulffl)(value)));
                return;
            }
            if ((value.GetType() == typeof(xawrs))) {
                zvzwd.kpabf(writer, ((xawrs)(value)));
                return;
            }
            if ((value.GetType() == typeof(tvhup))) {
                bmbbu.ogvqz(writer, ((tvhup)(value)));
                return;
            }
            // The method returns void and signals nothing, so a caller cannot tell from the call
            // alone whether any branch ran. The only visible difference is what the chosen routine
            // did with the writer.
            if ((value.GetType() == typeof(kacuk))) {
                kxhfa.pjvmh(writer, ((kacuk)(value)));
                return;
            }
            if ((value.GetType() == typeof(lgcdt))) {
                mllkb.tpmkj(writer, ((lgcdt)(value)));
                return;
            }
            if ((value.GetType() == typeof(yppkj))) {
                bueck.jbakw(writer, ((yppkj)(value)));
                return;
            }
            if ((value.GetType() == typeof(elwbi))) {
                hxxrb.xixad(writer, ((elwbi)(value)));
                return;
            }
            if ((value.GetType() == typeof(cxntu))) {
                xhpfx.nahay(writer, ((cxntu)(value)));
                return;
            }
            if ((value.GetType() == typeof(jqpjy))) {
                cvpcf.nudxi(writer, ((jqpjy)(value)));
                return;
            }
            if ((value.GetType() == typeof(mjsbe))) {
                ofqfj.cykop(writer, ((mjsbe)(value)));
                return;
            }
            if ((value.GetType() == typeof(rckma))) {
                fotqs.uajfe(writer, ((rckma)(value)));
                return;
            }
            if ((value.GetType() == typeof(ztyqp))) {
                wvjte.iwcil(writer, ((ztyqp)(value)));
                return;
            }
            if ((value.GetType() == typeof(hmyux))) {
                hfybd.suyes(writer, ((hmyux)(value)));
                return;
            }
            if ((value.GetType() == typeof(nuygl))) {
                gynae.mbryc(writer, ((nuygl)(value)));
                return;
            }
            if ((value.GetType() == typeof(wolpm))) {
                vhdxu.wlpvf(writer, ((wolpm)(value)));
                return;
            }
            if ((value.GetType() == typeof(gmnea))) {
                qdjhm.bpcub(writer, ((gmnea)(value)));
                return;
            }
            if ((value.GetType() == typeof(vdcnk))) {
                evvqv.puvtg(writer, ((vdcnk)(value)));
                return;
            }
            if ((value.GetType() == typeof(gbeua))) {
                vujra.ijwiz(writer, ((gbeua)(value)));
                return;
            }
            // This is the second-to-last entry: a ggupi value is first compared with 126 other
            // types, making this one of the two costliest routes through the method.
            if ((value.GetType() == typeof(ggupi))) {
                xldbs.xjhkf(writer, ((ggupi)(value)));
                return;
            }
            // This is the last of the 128 tests. An enum of any type not listed above fails this
            // one too and leaves the method without any routine being called and without an
            // exception. A new enum type passed in without its own branch therefore produces
            // nothing from this method.
            if ((value.GetType() == typeof(lppra))) {
                quwup.uyxhd(writer, ((lppra)(value)));
                // This return is the final statement of the method, so it has the same effect as
                // reaching the closing brace; removing it would not change behaviour.
                return;
            }
        }
    }
}
