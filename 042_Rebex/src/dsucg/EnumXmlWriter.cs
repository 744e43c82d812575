/*
 * Serializes a boxed enum value to an XmlWriter by finding the handler for its exact runtime enum
 * type and passing it the writer and the unboxed value. The lookup is a chain of 128 type checks
 * tried top to bottom. The first match makes one static call and returns at once. A value whose
 * type matches no branch falls off the end of the chain, so nothing is written and no error is
 * raised. The method keeps no state, and each call is independent of earlier ones.
 */
namespace dsucg {
    /// <summary>
    /// Holds only the one static dispatch method and no fields, so concurrent calls share nothing
    /// here beyond the writer each caller passes in.
    /// </summary>
    internal class EnumXmlWriter {
        /// <summary>
        /// Opens and closes no element or attribute, so the caller must already have the writer
        /// positioned where the enum's text belongs. A null value throws NullReferenceException at
        /// the first GetType call. The writer is passed on without any null check.
        /// </summary>
        public static void WriteEnum(System.Xml.XmlWriter writer, System.Enum value) {
            // Matching uses exact Type equality rather than is-tests. Enum types are sealed, so no
            // derived type can slip past a check. A boxed plain integer never matches, even when
            // its number equals a member of this enum. Only a value boxed as the enum type itself
            // reaches its handler.
            if (value.GetType() == typeof(dssbu))
            {
                // The cast to object and then to the enum type is an unboxing conversion. It
                // cannot throw here because the check just above proved the runtime type is
                // exactly this enum. The handler therefore receives a strongly typed value rather
                // than System.Enum.
                anlia.jusil(writer, ((dssbu)(object)value));
    // Returning right after the handler means at most one handler writes for a given value. It
    // also skips every remaining comparison once a match is found.
    return ;
            }
            // Each branch repeats the same three parts: an exact type test, one call into a static
            // handler with the writer and the unboxed value, and a return. A new enum needs a
            // branch in this shape. Without one, its values produce no output at all.
            if (value.GetType() == typeof(etfvu))
            {
                iygip.bmero(writer, ((etfvu)(object)value));
    return ;
            }
            if (value.GetType() == typeof(lluac))
            {
                lmddm.szlfo(writer, ((lluac)(object)value));
    return ;
            }
            if (value.GetType() == typeof(rjejp))
            {
                oodbn.zalgn(writer, ((rjejp)(object)value));
    return ;
            }
            if (value.GetType() == typeof(swmoe))
            {
                cjfkf.jlotb(writer, ((swmoe)(object)value));
    return ;
            }
            if (value.GetType() == typeof(dfqoj))
            {
                dghtb.idaoi(writer, ((dfqoj)(object)value));
    return ;
            }
            if (value.GetType() == typeof(dshia))
            {
                pojve.xrluo(writer, ((dshia)(object)value));
    return ;
            }
            if (value.GetType() == typeof(thuzw))
            {
                qlgam.znuda(writer, ((thuzw)(object)value));
    return ;
            }
            if (value.GetType() == typeof(qlufc))
            {
                tpnrw.ydior(writer, ((qlufc)(object)value));
    return ;
            }
            // A combination of flag bits, or any cast integer, still has this enum as its runtime
            // type. It is routed here like a named member, because no check looks at the numeric
            // value.
            if (value.GetType() == typeof(zguod))
            {
                lqgbk.xedhp(writer, ((zguod)(object)value));
    return ;
            }
            if (value.GetType() == typeof(qtrwm))
            {
                zciee.xtyqw(writer, ((qtrwm)(object)value));
    return ;
            }
            if (value.GetType() == typeof(elwqt))
            {
                tstri.mxzqg(writer, ((elwqt)(object)value));
    return ;
            }
            if (value.GetType() == typeof(ynjni))
            {
                vfdzs.zglln(writer, ((ynjni)(object)value));
    return ;
            }
            if (value.GetType() == typeof(ckrmg))
            {
                hbmrc.fvzpt(writer, ((ckrmg)(object)value));
    return ;
            }
            if (value.GetType() == typeof(zwwip))
            {
                xpfvd.oxycm(writer, ((zwwip)(object)value));
    return ;
            }
            if (value.GetType() == typeof(vmrcy))
            {
                sdksw.jcylm(writer, ((vmrcy)(object)value));
    return ;
            }
            if (value.GetType() == typeof(rsskq))
            {
                fzvrb.dwrch(writer, ((rsskq)(object)value));
    return ;
            }
            if (value.GetType() == typeof(gwstk))
            {
                yjigj.cyydm(writer, ((gwstk)(object)value));
    return ;
            }
            if (value.GetType() == typeof(plnsz))
            {
                kpzdh.zezdq(writer, ((plnsz)(object)value));
    return ;
            }
            // The global:: prefix makes the compiler resolve Rebex.Exchange from the root
            // namespace. This keeps the name from binding to some other Rebex or Exchange name
            // that lookup from inside dsucg might find first.
            if (value.GetType() == typeof(global::Rebex.Exchange.SensitivityChoicesType))
            {
                // This public enum uses the same unbox-and-call pattern as the internal ones.
                // Nothing else in the dispatch treats it specially.
                grhrz.xcyac(writer, ((global::Rebex.Exchange.SensitivityChoicesType)(object)value));
    return ;
            }
            if (value.GetType() == typeof(sqrkq))
            {
                skmdn.hqvhe(writer, ((sqrkq)(object)value));
    return ;
            }
            if (value.GetType() == typeof(riohg))
            {
                popow.luhvc(writer, ((riohg)(object)value));
    return ;
            }
            if (value.GetType() == typeof(hlwsj))
            {
                ukoeo.pqwvg(writer, ((hlwsj)(object)value));
    return ;
            }
            if (value.GetType() == typeof(oimgw))
            {
                lamdy.mjzpc(writer, ((oimgw)(object)value));
    return ;
            }
            if (value.GetType() == typeof(ymzwk))
            {
                wimiz.lhoja(writer, ((ymzwk)(object)value));
    return ;
            }
            if (value.GetType() == typeof(ipyqa))
            {
                inbuu.dtxgj(writer, ((ipyqa)(object)value));
    return ;
            }
            if (value.GetType() == typeof(kajpp))
            {
                ugmwp.zybqf(writer, ((kajpp)(object)value));
    return ;
            }
            if (value.GetType() == typeof(wrjbl))
            {
                zuyde.qbwwm(writer, ((wrjbl)(object)value));
    return ;
            }
            if (value.GetType() == typeof(xfmlm))
            {
                ncsos.sojcb(writer, ((xfmlm)(object)value));
    return ;
            }
            // Branch order does not change which handler runs, because every test is an exact type
            // match. Order only changes cost. A type near the top needs one or two comparisons,
            // while one near the bottom pays for every test above it.
            if (value.GetType() == typeof(aywyo))
            {
                wdcoj.psieh(writer, ((aywyo)(object)value));
    return ;
            }
            if (value.GetType() == typeof(origv))
            {
                dfimn.aeejm(writer, ((origv)(object)value));
    return ;
            }
            if (value.GetType() == typeof(txoei))
            {
                qtfvu.kyomu(writer, ((txoei)(object)value));
    return ;
            }
            if (value.GetType() == typeof(ezpbr))
            {
                vcehs.hfnlu(writer, ((ezpbr)(object)value));
    return ;
            }
            if (value.GetType() == typeof(cpifm))
            {
                wtjpo.annge(writer, ((cpifm)(object)value));
    return ;
            }
            if (value.GetType() == typeof(jhbth))
            {
                cbbmh.lmmos(writer, ((jhbth)(object)value));
    return ;
            }
            if (value.GetType() == typeof(vwfos))
            {
                czwep.wmoob(writer, ((vwfos)(object)value));
    return ;
            }
            if (value.GetType() == typeof(ifnwp))
            {
                dxvdk.lubjw(writer, ((ifnwp)(object)value));
    return ;
            }
            if (value.GetType() == typeof(aztzr))
            {
                tpogw.xcllh(writer, ((aztzr)(object)value));
    return ;
            }
            if (value.GetType() == typeof(mnlxs))
            {
                xczer.bnwmu(writer, ((mnlxs)(object)value));
    return ;
            }
            // The test reads only the runtime type, so an out-of-range value is still sent to its
            // type's handler. For example, 999 cast to this enum passes this check, and whatever
            // is written for it is left to the handler.
            if (value.GetType() == typeof(bpokc))
            {
                mtric.lpvxs(writer, ((bpokc)(object)value));
    return ;
            }
            if (value.GetType() == typeof(dkhxz))
            {
                hsonp.vdnlu(writer, ((dkhxz)(object)value));
    return ;
            }
            if (value.GetType() == typeof(mwtyv))
            {
                kdxwo.kjeyu(writer, ((mwtyv)(object)value));
    return ;
            }
            if (value.GetType() == typeof(vkdbc))
            {
                ekgvl.plbkg(writer, ((vkdbc)(object)value));
    return ;
            }
            if (value.GetType() == typeof(heetb))
            {
                garng.mhcgx(writer, ((heetb)(object)value));
    return ;
            }
            if (value.GetType() == typeof(fzjre))
            {
                vxptp.fektg(writer, ((fzjre)(object)value));
    return ;
            }
            if (value.GetType() == typeof(zutlt))
            {
                luduy.svgdy(writer, ((zutlt)(object)value));
    return ;
            }
            if (value.GetType() == typeof(hyftt))
            {
                stdmj.dcvdb(writer, ((hyftt)(object)value));
    return ;
            }
            if (value.GetType() == typeof(wytml))
            {
                uxgcs.dzeei(writer, ((wytml)(object)value));
    return ;
            }
            if (value.GetType() == typeof(ufqjy))
            {
                zoxkb.jxeaz(writer, ((ufqjy)(object)value));
    return ;
            }
            // A nullable enum that holds a value boxes to the plain enum type, so it matches the
            // same branch as a non-nullable value. A nullable with no value boxes to null and
            // fails at the first GetType call near the top.
            if (value.GetType() == typeof(jnnmo))
            {
                yupkl.bofjc(writer, ((jnnmo)(object)value));
    return ;
            }
            if (value.GetType() == typeof(nwumk))
            {
                ptfok.hyvca(writer, ((nwumk)(object)value));
    return ;
            }
            if (value.GetType() == typeof(dklby))
            {
                asbjr.diudc(writer, ((dklby)(object)value));
    return ;
            }
            if (value.GetType() == typeof(qfvri))
            {
                inuso.fkuqi(writer, ((qfvri)(object)value));
    return ;
            }
            if (value.GetType() == typeof(timxu))
            {
                gktwa.ukjez(writer, ((timxu)(object)value));
    return ;
            }
            if (value.GetType() == typeof(rcaij))
            {
                ckwin.rfwne(writer, ((rcaij)(object)value));
    return ;
            }
            if (value.GetType() == typeof(yxnzi))
            {
                ossgy.tujfh(writer, ((yxnzi)(object)value));
    return ;
            }
            if (value.GetType() == typeof(adden))
            {
                uvdnj.crrrl(writer, ((adden)(object)value));
    return ;
            }
            if (value.GetType() == typeof(tetuo))
            {
                wmnah.jhwfw(writer, ((tetuo)(object)value));
    return ;
            }
            if (value.GetType() == typeof(dcnch))
            {
                qkanw.abrvd(writer, ((dcnch)(object)value));
    return ;
            }
            // Calling GetType on every branch recomputes the same Type object. This costs time but
            // never changes which branch matches, since the runtime type of a boxed value cannot
            // change during the call.
            if (value.GetType() == typeof(mqqyp))
            {
                mzxrj.dqkkz(writer, ((mqqyp)(object)value));
    return ;
            }
            if (value.GetType() == typeof(pbyrt))
            {
                gphds.zeurp(writer, ((pbyrt)(object)value));
    return ;
            }
            if (value.GetType() == typeof(tefrv))
            {
                jenlr.dfloi(writer, ((tefrv)(object)value));
    return ;
            }
            if (value.GetType() == typeof(cjzsg))
            {
                awzlv.qilsu(writer, ((cjzsg)(object)value));
    return ;
            }
            if (value.GetType() == typeof(gfkid))
            {
                pnydd.urhdh(writer, ((gfkid)(object)value));
    return ;
            }
            if (value.GetType() == typeof(dqwuo))
            {
                yduvu.tmtyg(writer, ((dqwuo)(object)value));
    return ;
            }
            if (value.GetType() == typeof(sqnwx))
            {
                uajmg.iupha(writer, ((sqnwx)(object)value));
    return ;
            }
            if (value.GetType() == typeof(xmnyn))
            {
                vxyrl.iefon(writer, ((xmnyn)(object)value));
    return ;
            }
            if (value.GetType() == typeof(cyhna))
            {
                buzly.amzih(writer, ((cyhna)(object)value));
    return ;
            }
            if (value.GetType() == typeof(nhjty))
            {
                kejca.eaeoo(writer, ((nhjty)(object)value));
    return ;
            }
            // The writer argument travels unchanged into every handler. Whatever the handler
            // writes lands at the writer's current position, and flushing or closing the writer
            // stays with the caller.
            if (value.GetType() == typeof(mizra))
            {
                yvmrq.pttuz(writer, ((mizra)(object)value));
    return ;
            }
            if (value.GetType() == typeof(nqpfx))
            {
                kfhgk.zkdcv(writer, ((nqpfx)(object)value));
    return ;
            }
            if (value.GetType() == typeof(sxljp))
            {
                atmfa.yrjne(writer, ((sxljp)(object)value));
    return ;
            }
            if (value.GetType() == typeof(jsowt))
            {
                jdngd.cdkiy(writer, ((jsowt)(object)value));
    return ;
            }
            if (value.GetType() == typeof(dtdbk))
            {
                xkrlq.upzzh(writer, ((dtdbk)(object)value));
    return ;
            }
            if (value.GetType() == typeof(mzieg))
            {
                mhoat.gtxmz(writer, ((mzieg)(object)value));
    return ;
            }
            if (value.GetType() == typeof(seonm))
            {
                rclyj.blgtd(writer, ((seonm)(object)value));
    return ;
            }
            if (value.GetType() == typeof(ikkje))
            {
                pkyme.qsefu(writer, ((ikkje)(object)value));
    return ;
            }
            if (value.GetType() == typeof(zydxj))
            {
                eimif.vgvyg(writer, ((zydxj)(object)value));
    return ;
            }
            if (value.GetType() == typeof(oyhvd))
            {
                dzewu.cniri(writer, ((oyhvd)(object)value));
    return ;
            }
            // From here down, a matching value has already failed more than half of the checks. In
            // a hot serialization path, the position of a type in this chain directly sets its
            // lookup cost.
            if (value.GetType() == typeof(hjqzi))
            {
                ksprq.ygbrl(writer, ((hjqzi)(object)value));
    return ;
            }
            if (value.GetType() == typeof(psaap))
            {
                fgyau.icynp(writer, ((psaap)(object)value));
    return ;
            }
            if (value.GetType() == typeof(ofxkk))
            {
                kskwt.arzgv(writer, ((ofxkk)(object)value));
    return ;
            }
            if (value.GetType() == typeof(ptgpd))
            {
                qjrvp.pgyxk(writer, ((ptgpd)(object)value));
    return ;
            }
            if (value.GetType() == typeof(hsfqf))
            {
                fzevu.hsldd(writer, ((hsfqf)(object)value));
    return ;
            }
            if (value.GetType() == typeof(aucfe))
            {
                xjwup.iblvy(writer, ((aucfe)(object)value));
    return ;
            }
            if (value.GetType() == typeof(dfjsa))
            {
                yxiod.ntvdy(writer, ((dfjsa)(object)value));
    return ;
            }
            if (value.GetType() == typeof(btwlb))
            {
                apgsm.ozxiz(writer, ((btwlb)(object)value));
    return ;
            }
            if (value.GetType() == typeof(imvfj))
            {
                ceuhr.ounrx(writer, ((imvfj)(object)value));
    return ;
            }
            if (value.GetType() == typeof(agyjr))
            {
                xswzv.zdjus(writer, ((agyjr)(object)value));
    return ;
            }
            // Only the branch whose type matches runs. Which writer calls are made, and whether a
            // handler may throw, is decided entirely inside that one handler method.
            if (value.GetType() == typeof(ncozt))
            {
                maiei.vpxss(writer, ((ncozt)(object)value));
    return ;
            }
            if (value.GetType() == typeof(vpojy))
            {
                pzhbp.iifoe(writer, ((vpojy)(object)value));
    return ;
            }
            if (value.GetType() == typeof(tizqj))
            {
                bkwoq.ypzsk(writer, ((tizqj)(object)value));
    return ;
            }
            if (value.GetType() == typeof(khwdo))
            {
                lyrdz.gjmmk(writer, ((khwdo)(object)value));
    return ;
            }
            if (value.GetType() == typeof(dexvn))
            {
                popps.khstd(writer, ((dexvn)(object)value));
    return ;
            }
            if (value.GetType() == typeof(uunay))
            {
                zfjvu.uswmp(writer, ((uunay)(object)value));
    return ;
            }
            if (value.GetType() == typeof(cjfqc))
            {
                tzrfl.qokpm(writer, ((cjfqc)(object)value));
    return ;
            }
            if (value.GetType() == typeof(nmgxp))
            {
                chttn.ygyum(writer, ((nmgxp)(object)value));
    return ;
            }
            if (value.GetType() == typeof(izufk))
            {
                vhvdk.wudjy(writer, ((izufk)(object)value));
    return ;
            }
            if (value.GetType() == typeof(wietn))
            {
                stmvv.ctgvp(writer, ((wietn)(object)value));
    return ;
            }
            // The handler receives the value by value, since enums are value types. Nothing a
            // handler does to its parameter can affect the caller's boxed value.
            if (value.GetType() == typeof(cafuk))
            {
                dnjcs.wycml(writer, ((cafuk)(object)value));
    return ;
            }
            if (value.GetType() == typeof(kngac))
            {
                nxwia.zlrvd(writer, ((kngac)(object)value));
    return ;
            }
            if (value.GetType() == typeof(lqsox))
            {
                qisqb.hywym(writer, ((lqsox)(object)value));
    return ;
            }
            if (value.GetType() == typeof(vysgf))
            {
                flgyj.hlrwq(writer, ((vysgf)(object)value));
    return ;
            }
            if (value.GetType() == typeof(ujdud))
            {
                mhrwe.tlpck(writer, ((ujdud)(object)value));
    return ;
            }
            if (value.GetType() == typeof(frwlh))
            {
                gpyoz.scjax(writer, ((frwlh)(object)value));
    return ;
            }
            if (value.GetType() == typeof(lvssu))
            {
                zxsdp.uujzg(writer, ((lvssu)(object)value));
    return ;
            }
            if (value.GetType() == typeof(tmjva))
            {
                sfkqk.hkone(writer, ((tmjva)(object)value));
    return ;
            }
            if (value.GetType() == typeof(stjip))
            {
                lsbjc.uqgmf(writer, ((stjip)(object)value));
    return ;
            }
            if (value.GetType() == typeof(qjaem))
            {
                nbogk.yrrry(writer, ((qjaem)(object)value));
    return ;
            }
            // Near the end of the chain, each value here has gone through over a hundred failed
            // comparisons before matching.
            if (value.GetType() == typeof(oxpqv))
            {
                hqxfw.lamfy(writer, ((oxpqv)(object)value));
    return ;
            }
            if (value.GetType() == typeof(twley))
            {
                pdifg.vqwxz(writer, ((twley)(object)value));
    return ;
            }
            if (value.GetType() == typeof(rnipq))
            {
                pzkiv.fjaib(writer, ((rnipq)(object)value));
    return ;
            }
            if (value.GetType() == typeof(inqlh))
            {
                nuupk.fzwuv(writer, ((inqlh)(object)value));
    return ;
            }
            if (value.GetType() == typeof(genpe))
            {
                fevve.jyhsk(writer, ((genpe)(object)value));
    return ;
            }
            if (value.GetType() == typeof(eblss))
            {
                wgoex.vcjgo(writer, ((eblss)(object)value));
    return ;
            }
            if (value.GetType() == typeof(topgr))
            {
                kutzc.sdspb(writer, ((topgr)(object)value));
    return ;
            }
            if (value.GetType() == typeof(baezk))
            {
                mmulb.mmluc(writer, ((baezk)(object)value));
    return ;
            }
            if (value.GetType() == typeof(ikymd))
            {
                lloud.endpj(writer, ((ikymd)(object)value));
    return ;
            }
            if (value.GetType() == typeof(qnqni))
            {
                vovjp.hzqtj(writer, ((qnqni)(object)value));
    return ;
            }
            // Any enum type not listed anywhere in this chain reaches the bottom after all 128
            // comparisons. This includes enums from other assemblies and the System.Enum base
            // values of framework types.
            if (value.GetType() == typeof(wscgg))
            {
                arocj.xazyq(writer, ((wscgg)(object)value));
    return ;
            }
            if (value.GetType() == typeof(fggif))
            {
                ctjmm.rgjme(writer, ((fggif)(object)value));
    return ;
            }
            if (value.GetType() == typeof(hcxbx))
            {
                veryj.jonxo(writer, ((hcxbx)(object)value));
    return ;
            }
            if (value.GetType() == typeof(pauou))
            {
                zrgjz.zolqe(writer, ((pauou)(object)value));
    return ;
            }
            if (value.GetType() == typeof(lercy))
            {
                jnfen.nivtd(writer, ((lercy)(object)value));
    return ;
            }
            if (value.GetType() == typeof(wnsnq))
            {
                hkaxp.cabvm(writer, ((wnsnq)(object)value));
    return ;
            }
            if (value.GetType() == typeof(aazjt))
            {
                pukki.rlyll(writer, ((aazjt)(object)value));
    return ;
            }
            if (value.GetType() == typeof(opylv))
            {
                ibibt.ncdxa(writer, ((opylv)(object)value));
    return ;
            }
            // This is the 128th and final check. A value of this type is compared against the 127
            // types above before it matches.
            if (value.GetType() == typeof(ttrzi))
            {
                ixthr.jngko(writer, ((ttrzi)(object)value));
    // If this final check fails too, control leaves the method without writing or throwing. An
    // unsupported enum type therefore produces an empty value in the output rather than an error
    // the caller could detect.
    return ;
            }
        }
    }
}
