/*
 * Routes a boxed enum value to the static writer method dedicated to its exact enum type, so one
 * entry point can serialize any of the supported enums to an XmlWriter. WriteEnum compares the
 * value's runtime type against a fixed chain of enum types. On the first match it unboxes the
 * value to that type and passes the writer and the typed value to the matching method on a
 * separate static class. The formatting itself is done in those called methods, not here. No state
 * is kept between calls, and the writer is never flushed or closed here, so its state and lifetime
 * stay with the caller.
 */
namespace hizyc
{
    /// <summary>
    /// Has no fields and is used only through its static method, so it never needs an instance;
    /// being internal, only code in the same assembly can call it.
    /// </summary>
    internal class EnumXmlWriter
    {
        /// <summary>
        /// Takes the value as System.Enum so callers can pass any enum without knowing its type at
        /// compile time; the value arrives boxed, and the chain below recovers its concrete type.
        /// If the runtime type matches none of the branches, the method returns without writing
        /// anything and without raising an error, so an unsupported enum produces no XML output
        /// rather than a failure.
        /// </summary>
        public static void WriteEnum(System.Xml.XmlWriter writer, System.Enum value)
        {
            // GetType returns the exact runtime enum type, so each test compares Type objects for
            // identity. A null value throws NullReferenceException here, before any branch runs. A
            // boxed nullable enum that holds a value reports its underlying enum type, so it is
            // dispatched like a plain value. The test looks only at the type, never the numeric
            // value, so an undefined member such as (dygnk)99 still takes this branch and reaches
            // hrzcn.ortyp unchanged.
            if (value.GetType() == typeof(dygnk))
            {
                // The unboxing cast can only fail on a type mismatch, which the comparison just
                // above rules out.
                hrzcn.ortyp(writer, (dygnk)(object)value);
            }
            else if (value.GetType() == typeof(dshup))
            {
                // Every branch evaluates GetType anew, so a value whose type sits near the end of
                // the chain is first compared against every earlier type. The branches are
                // exclusive because a value has exactly one runtime type, so their order affects
                // only how many comparisons run, not which method is chosen.
                augzn.pmyca(writer, (dshup)(object)value);
            }
            else if (value.GetType() == typeof(fqjzi))
            {
                // If an enum in this chain is a flags type, a combined value still has that same
                // runtime type and reaches the same writer as a single member; any splitting into
                // separate names would have to happen in the called method.
                cokcv.fugnj(writer, (fqjzi)(object)value);
            }
            else if (value.GetType() == typeof(oqsxm))
            {
                // Supporting another enum means adding one more branch with its own type test,
                // unbox and writer call; without that branch the new type falls through the whole
                // chain and nothing is written for it.
                nwsjh.titqb(writer, (oqsxm)(object)value);
            }
            else if (value.GetType() == typeof(nzmsa))
            {
                sdtiq.hmhct(writer, (nzmsa)(object)value);
            }
            else if (value.GetType() == typeof(jffvj))
            {
                fhvyc.uulbh(writer, (jffvj)(object)value);
            }
            else if (value.GetType() == typeof(cnxwc))
            {
                yzmdc.hrjat(writer, (cnxwc)(object)value);
            }
            else if (value.GetType() == typeof(rxwgu))
            {
                ecbxc.iczni(writer, (rxwgu)(object)value);
            }
            else if (value.GetType() == typeof(vishn))
            {
                qjzhm.imueh(writer, (vishn)(object)value);
            }
            else if (value.GetType() == typeof(vmqjp))
            {
                dgnur.czscl(writer, (vmqjp)(object)value);
            }
            else if (value.GetType() == typeof(ipcva))
            {
                nmqgg.emkmb(writer, (ipcva)(object)value);
            }
            else if (value.GetType() == typeof(dudgz))
            {
                // The matching branch is chosen before any XML is produced, so each call invokes
                // at most one writer method, and invokes it once.
                gsyrq.bapyn(writer, (dudgz)(object)value);
            }
            else if (value.GetType() == typeof(dubjw))
            {
                ynidu.xevuf(writer, (dubjw)(object)value);
            }
            else if (value.GetType() == typeof(lwvpo))
            {
                dhpkt.ahomd(writer, (lwvpo)(object)value);
            }
            else if (value.GetType() == typeof(lgbbh))
            {
                gquey.srggg(writer, (lgbbh)(object)value);
            }
            else if (value.GetType() == typeof(ruajx))
            {
                whltw.cbflx(writer, (ruajx)(object)value);
            }
            else if (value.GetType() == typeof(bsozh))
            {
                sqmmq.cagkc(writer, (bsozh)(object)value);
            }
            else if (value.GetType() == typeof(ogjqm))
            {
                owjjj.bciup(writer, (ogjqm)(object)value);
            }
            else if (value.GetType() == typeof(zpfvk))
            {
                xwgra.lhoey(writer, (zpfvk)(object)value);
            }
            else if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType))
            {
                // This is the one branch whose enum type is written with a full Rebex.Exchange
                // namespace rather than as a bare name. It is matched and unboxed the same way as
                // the others, so that public enum and the unqualified ones share this single entry
                // point.
                kvqzp.zxtzk(writer, (Rebex.Exchange.SensitivityChoicesType)(object)value);
            }
            else if (value.GetType() == typeof(phzrx))
            {
                ytbac.fsdjc(writer, (phzrx)(object)value);
            }
            else if (value.GetType() == typeof(tndwu))
            {
                ytgit.ezxkl(writer, (tndwu)(object)value);
            }
            else if (value.GetType() == typeof(boiua))
            {
                owklq.pmwtl(writer, (boiua)(object)value);
            }
            else if (value.GetType() == typeof(tctns))
            {
                pbktq.djggf(writer, (tctns)(object)value);
            }
            else if (value.GetType() == typeof(ajhjo))
            {
                fyxux.yugko(writer, (ajhjo)(object)value);
            }
            else if (value.GetType() == typeof(ddfzp))
            {
                coxlp.fbmqm(writer, (ddfzp)(object)value);
            }
            else if (value.GetType() == typeof(wrdwy))
            {
                khcqt.moyfh(writer, (wrdwy)(object)value);
            }
            else if (value.GetType() == typeof(hunnx))
            {
                ogqzi.afhsr(writer, (hunnx)(object)value);
            }
            else if (value.GetType() == typeof(aaedt))
            {
                hsspq.xwasw(writer, (aaedt)(object)value);
            }
            else if (value.GetType() == typeof(yodon))
            {
                amftn.hpbat(writer, (yodon)(object)value);
            }
            else if (value.GetType() == typeof(fkqha))
            {
                // The writer handed on is the same instance the caller supplied, so whatever the
                // called method writes lands at the writer's current position; where the output
                // ends up depends on where the caller left the writer.
                pqlav.gzwuo(writer, (fkqha)(object)value);
            }
            else if (value.GetType() == typeof(muyzu))
            {
                jlsvz.zcwcn(writer, (muyzu)(object)value);
            }
            else if (value.GetType() == typeof(tvtbu))
            {
                szvan.vuiar(writer, (tvtbu)(object)value);
            }
            else if (value.GetType() == typeof(xbbmj))
            {
                pmsjz.loitw(writer, (xbbmj)(object)value);
            }
            else if (value.GetType() == typeof(pirpu))
            {
                crefm.xuyzr(writer, (pirpu)(object)value);
            }
            else if (value.GetType() == typeof(rzlqs))
            {
                // Each type has a single Type instance within the runtime, so the == comparison is
                // a reference check and needs no matching of type names as strings.
                mcear.aygxy(writer, (rzlqs)(object)value);
            }
            else if (value.GetType() == typeof(kypsi))
            {
                gmdfj.atjjf(writer, (kypsi)(object)value);
            }
            else if (value.GetType() == typeof(kprit))
            {
                gnlps.ubjau(writer, (kprit)(object)value);
            }
            else if (value.GetType() == typeof(latai))
            {
                gzuaw.iozco(writer, (latai)(object)value);
            }
            else if (value.GetType() == typeof(afmrx))
            {
                fkklz.fackj(writer, (afmrx)(object)value);
            }
            else if (value.GetType() == typeof(syywj))
            {
                gpkjc.plmej(writer, (syywj)(object)value);
            }
            else if (value.GetType() == typeof(ocmbo))
            {
                smvdj.senfp(writer, (ocmbo)(object)value);
            }
            else if (value.GetType() == typeof(smaqv))
            {
                owgvh.zkfuj(writer, (smaqv)(object)value);
            }
            else if (value.GetType() == typeof(faety))
            {
                ihioo.moroe(writer, (faety)(object)value);
            }
            else if (value.GetType() == typeof(rdzjw))
            {
                pjpas.lehhm(writer, (rdzjw)(object)value);
            }
            else if (value.GetType() == typeof(jqelg))
            {
                // Matching uses == on Type rather than an is test or IsAssignableFrom, so only the
                // exact enum type is accepted. Because an enum type cannot be derived from, an is
                // test would select the same branch.
                nwfvo.catjc(writer, (jqelg)(object)value);
            }
            else if (value.GetType() == typeof(zeoqa))
            {
                ewwnn.tozjk(writer, (zeoqa)(object)value);
            }
            else if (value.GetType() == typeof(gpvcl))
            {
                gytke.fuljr(writer, (gpvcl)(object)value);
            }
            else if (value.GetType() == typeof(ybtnb))
            {
                lgisx.oxxfa(writer, (ybtnb)(object)value);
            }
            else if (value.GetType() == typeof(ywzsx))
            {
                zfiue.spyuh(writer, (ywzsx)(object)value);
            }
            else if (value.GetType() == typeof(kvmrz))
            {
                oekci.eohoj(writer, (kvmrz)(object)value);
            }
            else if (value.GetType() == typeof(lcglg))
            {
                gxxpd.sjdyp(writer, (lcglg)(object)value);
            }
            else if (value.GetType() == typeof(wxzaf))
            {
                xgdvs.ssgeb(writer, (wxzaf)(object)value);
            }
            else if (value.GetType() == typeof(dfskb))
            {
                hhtgg.yhdpt(writer, (dfskb)(object)value);
            }
            else if (value.GetType() == typeof(auvrz))
            {
                irbkh.pidte(writer, (auvrz)(object)value);
            }
            else if (value.GetType() == typeof(fetta))
            {
                dsfqm.ecivr(writer, (fetta)(object)value);
            }
            else if (value.GetType() == typeof(scwkp))
            {
                edbok.qfqox(writer, (scwkp)(object)value);
            }
            else if (value.GetType() == typeof(gnofc))
            {
                iynbi.lynvn(writer, (gnofc)(object)value);
            }
            else if (value.GetType() == typeof(rfrhj))
            {
                sxpmn.ulhzj(writer, (rfrhj)(object)value);
            }
            else if (value.GetType() == typeof(hflnz))
            {
                bysdg.vbbgj(writer, (hflnz)(object)value);
            }
            else if (value.GetType() == typeof(mqsdx))
            {
                // Exceptions thrown by the called writer are not caught here and go straight to
                // the caller of WriteEnum. An XmlWriter that is closed, or in a state where the
                // write is not allowed, is one source of such exceptions.
                dcgwo.tpfrt(writer, (mqsdx)(object)value);
            }
            else if (value.GetType() == typeof(zyfql))
            {
                micrt.xexnx(writer, (zyfql)(object)value);
            }
            else if (value.GetType() == typeof(ecqsx))
            {
                ihhzq.aprih(writer, (ecqsx)(object)value);
            }
            else if (value.GetType() == typeof(iplpp))
            {
                fymld.xuffs(writer, (iplpp)(object)value);
            }
            else if (value.GetType() == typeof(junpg))
            {
                waznx.oumpf(writer, (junpg)(object)value);
            }
            else if (value.GetType() == typeof(edutg))
            {
                cszol.xmoow(writer, (edutg)(object)value);
            }
            else if (value.GetType() == typeof(etoly))
            {
                zobgj.amcmp(writer, (etoly)(object)value);
            }
            else if (value.GetType() == typeof(jbdjj))
            {
                flsbb.iffdd(writer, (jbdjj)(object)value);
            }
            else if (value.GetType() == typeof(xokrv))
            {
                zagfk.cuhav(writer, (xokrv)(object)value);
            }
            else if (value.GetType() == typeof(pmfml))
            {
                wflvd.bsasu(writer, (pmfml)(object)value);
            }
            else if (value.GetType() == typeof(xhpmp))
            {
                ukzew.buryj(writer, (xhpmp)(object)value);
            }
            else if (value.GetType() == typeof(yuoig))
            {
                favre.ymoll(writer, (yuoig)(object)value);
            }
            else if (value.GetType() == typeof(eybon))
            {
                hxkpj.xzizk(writer, (eybon)(object)value);
            }
            else if (value.GetType() == typeof(qvypv))
            {
                vkukc.zwepd(writer, (qvypv)(object)value);
            }
            else if (value.GetType() == typeof(xfmoj))
            {
                cravd.rucbc(writer, (xfmoj)(object)value);
            }
            else if (value.GetType() == typeof(fifym))
            {
                // Each called method takes the strongly typed value, so inside it the compiler
                // checks uses of that enum's members. Here the loose System.Enum parameter is
                // turned into that type.
                wjirz.ysrwz(writer, (fifym)(object)value);
            }
            else if (value.GetType() == typeof(rrqlu))
            {
                wprgu.dqrsp(writer, (rrqlu)(object)value);
            }
            else if (value.GetType() == typeof(qymjx))
            {
                vwxfz.bbynv(writer, (qymjx)(object)value);
            }
            else if (value.GetType() == typeof(nvvas))
            {
                xlnkv.awfqj(writer, (nvvas)(object)value);
            }
            else if (value.GetType() == typeof(juyad))
            {
                ozncp.zujxy(writer, (juyad)(object)value);
            }
            else if (value.GetType() == typeof(afknd))
            {
                izlja.whfuu(writer, (afknd)(object)value);
            }
            else if (value.GetType() == typeof(ynhep))
            {
                ocwtj.ohmwf(writer, (ynhep)(object)value);
            }
            else if (value.GetType() == typeof(kuiaz))
            {
                fsvfo.cgtup(writer, (kuiaz)(object)value);
            }
            else if (value.GetType() == typeof(jqrxu))
            {
                liytn.ttxli(writer, (jqrxu)(object)value);
            }
            else if (value.GetType() == typeof(yuodc))
            {
                ubbht.egqoj(writer, (yuodc)(object)value);
            }
            else if (value.GetType() == typeof(ervte))
            {
                npqjz.sdkly(writer, (ervte)(object)value);
            }
            else if (value.GetType() == typeof(lfzjc))
            {
                wforf.mtlvy(writer, (lfzjc)(object)value);
            }
            else if (value.GetType() == typeof(psmtc))
            {
                kcfkj.tqfbm(writer, (psmtc)(object)value);
            }
            else if (value.GetType() == typeof(jaxtt))
            {
                zhdbt.lskpx(writer, (jaxtt)(object)value);
            }
            else if (value.GetType() == typeof(mxgff))
            {
                kjidq.nybtz(writer, (mxgff)(object)value);
            }
            else if (value.GetType() == typeof(tbrud))
            {
                // WriteEnum returns nothing to say whether a branch matched, so a caller that
                // needs to detect an unsupported type must check the type itself before calling.
                wfcmg.ayduu(writer, (tbrud)(object)value);
            }
            else if (value.GetType() == typeof(pyvtc))
            {
                cdqur.ekore(writer, (pyvtc)(object)value);
            }
            else if (value.GetType() == typeof(jxejd))
            {
                dhddt.lsqef(writer, (jxejd)(object)value);
            }
            else if (value.GetType() == typeof(pdkms))
            {
                nhlfy.vymqe(writer, (pdkms)(object)value);
            }
            else if (value.GetType() == typeof(oexwx))
            {
                vlqgq.mievb(writer, (oexwx)(object)value);
            }
            else if (value.GetType() == typeof(xkpgi))
            {
                grwrs.raqqg(writer, (xkpgi)(object)value);
            }
            else if (value.GetType() == typeof(ihjyu))
            {
                qpzvt.fwmgo(writer, (ihjyu)(object)value);
            }
            else if (value.GetType() == typeof(hiyap))
            {
                loytp.wpnhc(writer, (hiyap)(object)value);
            }
            else if (value.GetType() == typeof(dudqh))
            {
                lzatu.esyri(writer, (dudqh)(object)value);
            }
            else if (value.GetType() == typeof(origv))
            {
                dfvlb.jwafv(writer, (origv)(object)value);
            }
            else if (value.GetType() == typeof(cxvpq))
            {
                // The called methods are static and get everything they need as arguments, so
                // calls from different threads share no state in this class; the only thing two
                // calls can share is a writer their callers pass in.
                evcyg.cbvqg(writer, (cxvpq)(object)value);
            }
            else if (value.GetType() == typeof(syhpm))
            {
                qoeyd.jbjoh(writer, (syhpm)(object)value);
            }
            else if (value.GetType() == typeof(zxbrk))
            {
                xkrft.kitap(writer, (zxbrk)(object)value);
            }
            else if (value.GetType() == typeof(juwal))
            {
                ajmpg.laely(writer, (juwal)(object)value);
            }
            else if (value.GetType() == typeof(rcrpu))
            {
                mcuod.tuupg(writer, (rcrpu)(object)value);
            }
            else if (value.GetType() == typeof(lczkh))
            {
                // Two enums with identical member names and values are still distinct types here
                // and reach different writer methods; this dispatch gives them no shared output.
                jctfu.lfksd(writer, (lczkh)(object)value);
            }
            else if (value.GetType() == typeof(zwdwc))
            {
                ymdhd.amjfd(writer, (zwdwc)(object)value);
            }
            else if (value.GetType() == typeof(nvprj))
            {
                bhthr.vpdwo(writer, (nvprj)(object)value);
            }
            else if (value.GetType() == typeof(uwpbx))
            {
                pivst.nsgwp(writer, (uwpbx)(object)value);
            }
            else if (value.GetType() == typeof(krmln))
            {
                rmtuj.vfgen(writer, (krmln)(object)value);
            }
            else if (value.GetType() == typeof(ssthy))
            {
                rtriz.qubza(writer, (ssthy)(object)value);
            }
            else if (value.GetType() == typeof(qugqn))
            {
                pwagl.fancf(writer, (qugqn)(object)value);
            }
            else if (value.GetType() == typeof(zvmre))
            {
                ixduk.yjxff(writer, (zvmre)(object)value);
            }
            else if (value.GetType() == typeof(jsqdz))
            {
                glcho.kmfyh(writer, (jsqdz)(object)value);
            }
            else if (value.GetType() == typeof(reavy))
            {
                xblet.bvzxh(writer, (reavy)(object)value);
            }
            else if (value.GetType() == typeof(zvwzt))
            {
                jwovj.uomzk(writer, (zvwzt)(object)value);
            }
            else if (value.GetType() == typeof(wywiq))
            {
                aelcj.ipoad(writer, (wywiq)(object)value);
            }
            else if (value.GetType() == typeof(wmtqf))
            {
                fmeps.wpkvy(writer, (wmtqf)(object)value);
            }
            else if (value.GetType() == typeof(bmedk))
            {
                oeakn.dyriv(writer, (bmedk)(object)value);
            }
            else if (value.GetType() == typeof(ejagv))
            {
                thwxn.unxjp(writer, (ejagv)(object)value);
            }
            else if (value.GetType() == typeof(qyhse))
            {
                // A default value of zero is dispatched by type like any other. Whether zero names
                // a member or produces special output is decided in the called method.
                gfedi.nyjqz(writer, (qyhse)(object)value);
            }
            else if (value.GetType() == typeof(sojkh))
            {
                skxqb.pwxlf(writer, (sojkh)(object)value);
            }
            else if (value.GetType() == typeof(qetsh))
            {
                gyiab.cmgyn(writer, (qetsh)(object)value);
            }
            else if (value.GetType() == typeof(pvmfc))
            {
                nushg.hgdai(writer, (pvmfc)(object)value);
            }
            else if (value.GetType() == typeof(qyoju))
            {
                aqdjr.tpqvg(writer, (qyoju)(object)value);
            }
            else if (value.GetType() == typeof(vaufo))
            {
                ncfow.kpygg(writer, (vaufo)(object)value);
            }
            else if (value.GetType() == typeof(iuypp))
            {
                wkuer.aoywv(writer, (iuypp)(object)value);
            }
            else if (value.GetType() == typeof(fcgzj))
            {
                // This is the last test in the chain. A value that fails it leaves the method with
                // the writer untouched, since no final else reports or records the unmatched type.
                nhlev.lndlj(writer, (fcgzj)(object)value);
            }
        }
    }
}
