/*
 * Writes an enum value to an XmlWriter by finding which of many known enum types the boxed value
 * has. It then hands the writer and the typed value to the one static helper paired with that
 * type. Serialize is the only entry point and keeps no state, so calls need no set-up order. The
 * writer must already be positioned where the enum's output belongs, because nothing here opens or
 * closes elements. Control runs down a chain of exact type tests; the first match calls its helper
 * and the method returns, and a value that matches no test leaves the writer untouched.
 */
namespace ngdbf
{
    using System;
    using System.Xml;

    /// <summary>
    /// Has no fields and only a static method, so no instance is ever needed. It is internal, so it
    /// is reachable only from inside its own assembly.
    /// </summary>
    internal class EnumSerializer
    {
        /// <summary>
        /// Takes the value as System.Enum, so it arrives boxed, and callers holding a concrete enum
        /// variable pass it through an implicit boxing conversion. The value must not be null,
        /// because the first GetType call would throw NullReferenceException before any output. The
        /// writer is passed unchanged to whichever helper runs, and this method writes nothing of
        /// its own.
        /// </summary>
        public static void Serialize(XmlWriter writer, Enum value)
        {
            // Each test compares the exact runtime Type with ==, not by assignability. Enums
            // cannot be subclassed, so for them this gives the same answer as an is test. The Type
            // is fetched again for every test that is reached, so a value whose type sits near the
            // bottom of the chain pays for every test above it, while one near the top returns
            // after a single test.
            if (value.GetType() == typeof(pdwkv))
            {
                // The cast goes through object so that it is a plain unboxing to the concrete
                // enum. It cannot fail here because the test above proved the runtime type equals
                // the target. For a pdwkv value, only this first test runs, nxslo.etpwc is called,
                // and the else-if chain skips every later test, so the method returns.
                nxslo.etpwc(writer, (pdwkv)(object)value);
            }
            else if (value.GetType() == typeof(ulrsj))
            {
                // Every branch has the same shape: one exact type test, one cast to that same
                // type, and one call to a static helper that takes the writer and the typed value.
                // Because the branches are chained with else-if, at most one helper runs per call.
                lfrvl.napzu(writer, (ulrsj)(object)value);
            }
            else if (value.GetType() == typeof(mkocy))
            {
                bxjci.wdbuf(writer, (mkocy)(object)value);
            }
            else if (value.GetType() == typeof(qfarx))
            {
                grtof.ymjnf(writer, (qfarx)(object)value);
            }
            else if (value.GetType() == typeof(ivekn))
            {
                uumzh.fnaex(writer, (ivekn)(object)value);
            }
            else if (value.GetType() == typeof(unokm))
            {
                oicqj.uowiv(writer, (unokm)(object)value);
            }
            else if (value.GetType() == typeof(tamoy))
            {
                ujqng.qzkus(writer, (tamoy)(object)value);
            }
            else if (value.GetType() == typeof(zqjvj))
            {
                uvyoj.jyayn(writer, (zqjvj)(object)value);
            }
            else if (value.GetType() == typeof(djplq))
            {
                // The member the value holds is not inspected here. The whole value reaches the
                // helper unchanged, including numbers that match no declared member and combined
                // flag bits, and how such values appear in the XML is settled there.
                wbpkn.subog(writer, (djplq)(object)value);
            }
            else if (value.GetType() == typeof(hbpyh))
            {
                dsymk.makdz(writer, (hbpyh)(object)value);
            }
            else if (value.GetType() == typeof(gpeoc))
            {
                alhch.cunmw(writer, (gpeoc)(object)value);
            }
            else if (value.GetType() == typeof(ecmxe))
            {
                gcmtu.trwdh(writer, (ecmxe)(object)value);
            }
            else if (value.GetType() == typeof(xpfrh))
            {
                aarec.uvkfa(writer, (xpfrh)(object)value);
            }
            else if (value.GetType() == typeof(gqwqk))
            {
                ejmld.cacgr(writer, (gqwqk)(object)value);
            }
            else if (value.GetType() == typeof(tmhni))
            {
                zmppv.mpdbn(writer, (tmhni)(object)value);
            }
            else if (value.GetType() == typeof(mrhpv))
            {
                aprku.rsfid(writer, (mrhpv)(object)value);
            }
            else if (value.GetType() == typeof(rpqbi))
            {
                txoey.khvdu(writer, (rpqbi)(object)value);
            }
            else if (value.GetType() == typeof(qoupg))
            {
                abjii.erndv(writer, (qoupg)(object)value);
            }
            else if (value.GetType() == typeof(kokrb))
            {
                tuztn.lbzdj(writer, (kokrb)(object)value);
            }
            else if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType))
            {
                // This is the only type in the chain written with a namespace-qualified name;
                // every other type is written by its simple name. Dispatch for it works exactly as
                // for the rest.
                otyex.hkcym(writer, (Rebex.Exchange.SensitivityChoicesType)(object)value);
            }
            else if (value.GetType() == typeof(rkntm))
            {
                bytnt.zemts(writer, (rkntm)(object)value);
            }
            else if (value.GetType() == typeof(qndef))
            {
                ovdbq.auypi(writer, (qndef)(object)value);
            }
            else if (value.GetType() == typeof(ucafp))
            {
                atppc.elekn(writer, (ucafp)(object)value);
            }
            else if (value.GetType() == typeof(wvmww))
            {
                ddazm.uzqlv(writer, (wvmww)(object)value);
            }
            else if (value.GetType() == typeof(kmybd))
            {
                iyart.ccljw(writer, (kmybd)(object)value);
            }
            else if (value.GetType() == typeof(farwf))
            {
                emgun.cdlte(writer, (farwf)(object)value);
            }
            else if (value.GetType() == typeof(xanjn))
            {
                apopt.oqbio(writer, (xanjn)(object)value);
            }
            else if (value.GetType() == typeof(kqedc))
            {
                qhkfx.brwnu(writer, (kqedc)(object)value);
            }
            else if (value.GetType() == typeof(uapxh))
            {
                gixzy.jwyey(writer, (uapxh)(object)value);
            }
            else if (value.GetType() == typeof(iqvbg))
            {
                zrozh.ivskt(writer, (iqvbg)(object)value);
            }
            else if (value.GetType() == typeof(uucru))
            {
                zfbll.qdwyi(writer, (uucru)(object)value);
            }
            else if (value.GetType() == typeof(vbexv))
            {
                rrnto.uuwgb(writer, (vbexv)(object)value);
            }
            else if (value.GetType() == typeof(pjpgi))
            {
                tlgpe.uxsiv(writer, (pjpgi)(object)value);
            }
            else if (value.GetType() == typeof(xezaw))
            {
                wccjf.cxaji(writer, (xezaw)(object)value);
            }
            else if (value.GetType() == typeof(dtauh))
            {
                kxbrd.wjjjn(writer, (dtauh)(object)value);
            }
            else if (value.GetType() == typeof(hsxfi))
            {
                eflsw.yoytb(writer, (hsxfi)(object)value);
            }
            else if (value.GetType() == typeof(ngrjq))
            {
                // No branch catches exceptions. If a helper or the writer throws partway through,
                // the exception leaves Serialize directly and whatever the helper had already
                // written stays in the writer. A caller that recovers must therefore treat the
                // output so far as incomplete.
                mgsft.kdnfn(writer, (ngrjq)(object)value);
            }
            else if (value.GetType() == typeof(rzflp))
            {
                ibbtd.plvgz(writer, (rzflp)(object)value);
            }
            else if (value.GetType() == typeof(fewwo))
            {
                dslnh.hhkwg(writer, (fewwo)(object)value);
            }
            else if (value.GetType() == typeof(qomhu))
            {
                wwzlv.mduns(writer, (qomhu)(object)value);
            }
            else if (value.GetType() == typeof(oklap))
            {
                seunf.gtpoz(writer, (oklap)(object)value);
            }
            else if (value.GetType() == typeof(cemtj))
            {
                tykeu.fezwt(writer, (cemtj)(object)value);
            }
            else if (value.GetType() == typeof(cbvld))
            {
                nluan.lyjfy(writer, (cbvld)(object)value);
            }
            else if (value.GetType() == typeof(jyjfp))
            {
                bnfpu.bnnom(writer, (jyjfp)(object)value);
            }
            else if (value.GetType() == typeof(jxrok))
            {
                civeg.rullt(writer, (jxrok)(object)value);
            }
            else if (value.GetType() == typeof(tkvkm))
            {
                glnuq.cpmku(writer, (tkvkm)(object)value);
            }
            else if (value.GetType() == typeof(myiuc))
            {
                xykka.hfpwr(writer, (myiuc)(object)value);
            }
            else if (value.GetType() == typeof(ruflz))
            {
                igsav.uzaca(writer, (ruflz)(object)value);
            }
            else if (value.GetType() == typeof(wlayj))
            {
                gtkex.rryuw(writer, (wlayj)(object)value);
            }
            else if (value.GetType() == typeof(gkvhi))
            {
                zdbqt.odpox(writer, (gkvhi)(object)value);
            }
            else if (value.GetType() == typeof(mmqvd))
            {
                erfza.xpdbg(writer, (mmqvd)(object)value);
            }
            else if (value.GetType() == typeof(bvodj))
            {
                luxky.uatav(writer, (bvodj)(object)value);
            }
            else if (value.GetType() == typeof(elqpe))
            {
                akwlt.zcpln(writer, (elqpe)(object)value);
            }
            else if (value.GetType() == typeof(jykfd))
            {
                xovek.dyobe(writer, (jykfd)(object)value);
            }
            else if (value.GetType() == typeof(qlaxf))
            {
                krjoc.yqgyn(writer, (qlaxf)(object)value);
            }
            else if (value.GetType() == typeof(wcufp))
            {
                vvmrd.xusql(writer, (wcufp)(object)value);
            }
            else if (value.GetType() == typeof(spkvu))
            {
                xbbzy.zknwc(writer, (spkvu)(object)value);
            }
            else if (value.GetType() == typeof(ebcnx))
            {
                yhrqo.llgdi(writer, (ebcnx)(object)value);
            }
            else if (value.GetType() == typeof(jmqid))
            {
                fzjie.akxsp(writer, (jmqid)(object)value);
            }
            else if (value.GetType() == typeof(llkuu))
            {
                umboo.iplwp(writer, (llkuu)(object)value);
            }
            else if (value.GetType() == typeof(qvxip))
            {
                // To support another enum type, a new test-cast-call triple has to be added to
                // this chain, because this method has no other way of registering types. Leaving a
                // type out does not fail at compile time; its values simply fall through to the
                // end.
                pdfkd.iwdzw(writer, (qvxip)(object)value);
            }
            else if (value.GetType() == typeof(qgkut))
            {
                nxcdo.lamqp(writer, (qgkut)(object)value);
            }
            else if (value.GetType() == typeof(rtijt))
            {
                pwasa.elvft(writer, (rtijt)(object)value);
            }
            else if (value.GetType() == typeof(hheru))
            {
                mhtmn.ynoeq(writer, (hheru)(object)value);
            }
            else if (value.GetType() == typeof(jrljz))
            {
                uwcwu.fgfcf(writer, (jrljz)(object)value);
            }
            else if (value.GetType() == typeof(hevrg))
            {
                pfyzt.ybjgn(writer, (hevrg)(object)value);
            }
            else if (value.GetType() == typeof(rvmdh))
            {
                joiqd.psmsn(writer, (rvmdh)(object)value);
            }
            else if (value.GetType() == typeof(wxzjr))
            {
                xtvgk.ljbar(writer, (wxzjr)(object)value);
            }
            else if (value.GetType() == typeof(exatm))
            {
                ncwqv.kitbb(writer, (exatm)(object)value);
            }
            else if (value.GetType() == typeof(cihvf))
            {
                xctcv.mjefp(writer, (cihvf)(object)value);
            }
            else if (value.GetType() == typeof(zixbj))
            {
                cpqnv.yahjn(writer, (zixbj)(object)value);
            }
            else if (value.GetType() == typeof(ypxej))
            {
                ilksz.smodf(writer, (ypxej)(object)value);
            }
            else if (value.GetType() == typeof(ilwov))
            {
                iiilv.uimpl(writer, (ilwov)(object)value);
            }
            else if (value.GetType() == typeof(ygnww))
            {
                xzzcc.jkmzo(writer, (ygnww)(object)value);
            }
            else if (value.GetType() == typeof(mtebv))
            {
                joiuu.oxzdu(writer, (mtebv)(object)value);
            }
            else if (value.GetType() == typeof(lgpfs))
            {
                xbdxz.pilsh(writer, (lgpfs)(object)value);
            }
            else if (value.GetType() == typeof(sgmdz))
            {
                cjvna.zjylm(writer, (sgmdz)(object)value);
            }
            else if (value.GetType() == typeof(jjhdj))
            {
                txcvm.fjpph(writer, (jjhdj)(object)value);
            }
            else if (value.GetType() == typeof(hngqt))
            {
                mlukz.hkxeb(writer, (hngqt)(object)value);
            }
            else if (value.GetType() == typeof(alnmb))
            {
                mchub.ngpfy(writer, (alnmb)(object)value);
            }
            else if (value.GetType() == typeof(qcecy))
            {
                // Position in the chain affects only how many tests run before a match, not which
                // helper is chosen, as long as each type is tested once. If the same type were
                // tested twice, the first occurrence would always win and the later one could
                // never be reached.
                couzf.okemi(writer, (qcecy)(object)value);
            }
            else if (value.GetType() == typeof(clled))
            {
                uzeyq.lyksp(writer, (clled)(object)value);
            }
            else if (value.GetType() == typeof(ubzyq))
            {
                jjrvb.kjmiv(writer, (ubzyq)(object)value);
            }
            else if (value.GetType() == typeof(cowmz))
            {
                nqzgt.eaqlu(writer, (cowmz)(object)value);
            }
            else if (value.GetType() == typeof(xhftt))
            {
                pdhnb.pcgwb(writer, (xhftt)(object)value);
            }
            else if (value.GetType() == typeof(nczsy))
            {
                ywuqc.pvcwm(writer, (nczsy)(object)value);
            }
            else if (value.GetType() == typeof(oxcbu))
            {
                wlvgj.mwyrl(writer, (oxcbu)(object)value);
            }
            else if (value.GetType() == typeof(azfai))
            {
                vozri.tgeyh(writer, (azfai)(object)value);
            }
            else if (value.GetType() == typeof(fudzv))
            {
                zkhpb.reolt(writer, (fudzv)(object)value);
            }
            else if (value.GetType() == typeof(ybkvy))
            {
                ngvbo.nitua(writer, (ybkvy)(object)value);
            }
            else if (value.GetType() == typeof(swlrb))
            {
                qqcwj.tvfsq(writer, (swlrb)(object)value);
            }
            else if (value.GetType() == typeof(fmldi))
            {
                soyxi.dzxbv(writer, (fmldi)(object)value);
            }
            else if (value.GetType() == typeof(bunni))
            {
                qkaie.txpwl(writer, (bunni)(object)value);
            }
            else if (value.GetType() == typeof(hahlt))
            {
                // Nothing is carried between tests: no local holds the Type or the cast result.
                // Each branch is therefore independent and can be moved or removed without
                // affecting the others.
                tfkmy.njxyd(writer, (hahlt)(object)value);
            }
            else if (value.GetType() == typeof(mdtuz))
            {
                bzqqf.hdbfg(writer, (mdtuz)(object)value);
            }
            else if (value.GetType() == typeof(akbsz))
            {
                uvzfq.fdeib(writer, (akbsz)(object)value);
            }
            else if (value.GetType() == typeof(karrp))
            {
                ktzdc.scfki(writer, (karrp)(object)value);
            }
            else if (value.GetType() == typeof(fusrc))
            {
                qowzz.mvwln(writer, (fusrc)(object)value);
            }
            else if (value.GetType() == typeof(oszfc))
            {
                styql.ataxd(writer, (oszfc)(object)value);
            }
            else if (value.GetType() == typeof(frjcz))
            {
                foawj.zzqmm(writer, (frjcz)(object)value);
            }
            else if (value.GetType() == typeof(rjhyf))
            {
                qkcfk.cfrql(writer, (rjhyf)(object)value);
            }
            else if (value.GetType() == typeof(wwuiy))
            {
                lnmfb.usfkn(writer, (wwuiy)(object)value);
            }
            else if (value.GetType() == typeof(qudrw))
            {
                // Each helper receives the value already cast to its own enum type, so it need not
                // re-check or unbox. The names in a branch must agree. A test that disagrees with
                // its cast makes the unboxing throw InvalidCastException at run time, while a cast
                // that disagrees with the helper's parameter type stops the code from compiling.
                keklk.ukzzr(writer, (qudrw)(object)value);
            }
            else if (value.GetType() == typeof(lviih))
            {
                edlrv.rzonu(writer, (lviih)(object)value);
            }
            else if (value.GetType() == typeof(ubbrv))
            {
                sbivq.wcpnc(writer, (ubbrv)(object)value);
            }
            else if (value.GetType() == typeof(evyog))
            {
                rmmcd.adpxj(writer, (evyog)(object)value);
            }
            else if (value.GetType() == typeof(pdrjs))
            {
                aseli.ypzxv(writer, (pdrjs)(object)value);
            }
            else if (value.GetType() == typeof(faepu))
            {
                bykec.uvekr(writer, (faepu)(object)value);
            }
            else if (value.GetType() == typeof(aanft))
            {
                nokvb.prltl(writer, (aanft)(object)value);
            }
            else if (value.GetType() == typeof(tdsxe))
            {
                kakig.eknal(writer, (tdsxe)(object)value);
            }
            else if (value.GetType() == typeof(hgpso))
            {
                biysu.pjylz(writer, (hgpso)(object)value);
            }
            else if (value.GetType() == typeof(pphww))
            {
                mnkjc.ywnnw(writer, (pphww)(object)value);
            }
            else if (value.GetType() == typeof(urprx))
            {
                dvyyz.umgjj(writer, (urprx)(object)value);
            }
            else if (value.GetType() == typeof(sjrrh))
            {
                enrek.fzset(writer, (sjrrh)(object)value);
            }
            else if (value.GetType() == typeof(viiqh))
            {
                lydgd.yldrj(writer, (viiqh)(object)value);
            }
            else if (value.GetType() == typeof(yhmps))
            {
                jetxn.gwxsq(writer, (yhmps)(object)value);
            }
            else if (value.GetType() == typeof(ydcqz))
            {
                yzecl.kwumz(writer, (ydcqz)(object)value);
            }
            else if (value.GetType() == typeof(pzrep))
            {
                gfyaq.lnclw(writer, (pzrep)(object)value);
            }
            else if (value.GetType() == typeof(upwwn))
            {
                kqwxx.ehwuj(writer, (upwwn)(object)value);
            }
            else if (value.GetType() == typeof(tjjxb))
            {
                kzlub.lmdjj(writer, (tjjxb)(object)value);
            }
            else if (value.GetType() == typeof(owkwg))
            {
                xkrit.fxxao(writer, (owkwg)(object)value);
            }
            else if (value.GetType() == typeof(hqwiy))
            {
                uoncr.jicul(writer, (hqwiy)(object)value);
            }
            else if (value.GetType() == typeof(teogm))
            {
                temlw.komhl(writer, (teogm)(object)value);
            }
            else if (value.GetType() == typeof(jfggj))
            {
                ochho.owgfz(writer, (jfggj)(object)value);
            }
            else if (value.GetType() == typeof(xhdyl))
            {
                simai.qjove(writer, (xhdyl)(object)value);
            }
            else if (value.GetType() == typeof(iwste))
            {
                inafi.ufrsc(writer, (iwste)(object)value);
            }
            else if (value.GetType() == typeof(ubihu))
            {
                sfuxl.djyts(writer, (ubihu)(object)value);
            }
            else if (value.GetType() == typeof(hkgwe))
            {
                // This is the last test, and no final else follows it. A value of any enum type
                // not listed, such as System.DayOfWeek, fails every test, so no helper runs and
                // nothing is written. The method then returns normally without an exception, so
                // the missing output is the only sign that the type was not handled.
                furah.qnvhg(writer, (hkgwe)(object)value);
            }
        }
    }
}
