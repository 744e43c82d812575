/*
 * Writes an enum value to an XmlWriter by finding the value's exact runtime enum type in a fixed
 * chain of type comparisons and handing the unboxed value, with the same writer, to the static
 * helper paired with that type. The caller supplies a writer already positioned where the value
 * belongs. This method adds nothing of its own to the output, so any element or attribute framing
 * is left to the caller or the helper. Checks run top to bottom, and the first match returns at
 * once, so at most one helper runs per call. A value whose type appears in no branch reaches the
 * end of the method, and nothing is written and no error is raised.
 */
using System;
using System.Xml;

namespace llsyw
{
    /// <summary>
    /// Helper class designed to integrate strongly typed enums into xml.
    /// </summary>
    internal class XmlFormat
    {
        #region Methods

        /// <summary>
        /// This is the dispatch entry point. value.GetType() is compared with == against each
        /// listed enum type, which is an exact identity match. That is enough because enum types
        /// are sealed, so no derived type exists that a match could miss. A null value throws
        /// NullReferenceException at the first GetType call, before the writer is touched. A null
        /// writer is not checked here and goes straight to whichever helper matches. There is no
        /// try/catch, so any exception from a helper or from the writer reaches the caller
        /// unchanged.
        /// </summary>
        public static void WriteEnum(XmlWriter writer, Enum value)
        {
            // Because the parameter is typed Enum, the boxed object is always some enum type,
            // never its underlying integer. A nullable enum that holds a value is boxed as the
            // plain enum, so it matches here like a non-nullable one. A nullable holding no value
            // arrives as null and fails at GetType.
            if (value.GetType() == typeof(lhumd))
            {
                // The cast through Object unboxes the value into the exact enum type the helper's
                // parameter expects. The type was just compared exactly, so this unboxing cannot
                // throw InvalidCastException.
                azzhb.qosfo(writer, (lhumd)(Object)value);
                // Returning right after the helper stops evaluation of the remaining comparisons.
                // No later branch could match the same type anyway, so the return only saves the
                // remaining checks.
                return;
            }

            // Each branch pairs one enum type with one helper. The helper receives the caller's
            // writer unchanged, so whatever the helper writes lands at the writer's current
            // position.
            if (value.GetType() == typeof(cynfx))
            {
                ttwwo.iphrj(writer, (cynfx)(Object)value);
                return;
            }

            // Only the type is tested, not the numeric value. An integer cast to this enum, such
            // as 999, still takes this branch, and how an undefined value is rendered is up to the
            // helper.
            if (value.GetType() == typeof(kghuy))
            {
                ydwdu.oqaas(writer, (kghuy)(Object)value);
                return;
            }

            // A combined value of a flags-style enum keeps its enum type. It therefore reaches the
            // one helper for that type as a single call, not one call per set bit.
            if (value.GetType() == typeof(draaw))
            {
                vgsoi.cuepf(writer, (draaw)(Object)value);
                return;
            }

            if (value.GetType() == typeof(qyxrd))
            {
                dzvrc.vlbik(writer, (qyxrd)(Object)value);
                return;
            }

            // Branch order decides how many comparisons run before a match. A value of a type near
            // the top is found after a few checks, while one near the bottom passes every earlier
            // comparison first, and each comparison calls GetType again.
            if (value.GetType() == typeof(rjpbo))
            {
                citjy.tuikc(writer, (rjpbo)(Object)value);
                return;
            }

            if (value.GetType() == typeof(youqe))
            {
                pfzal.xypnu(writer, (youqe)(Object)value);
                return;
            }

            if (value.GetType() == typeof(ivdtr))
            {
                ecwhj.osijy(writer, (ivdtr)(Object)value);
                return;
            }

            // If a type were ever listed twice, only the earlier branch would run and the later
            // one would be unreachable. Moving distinct types around changes only the number of
            // comparisons, never which helper is chosen.
            if (value.GetType() == typeof(yexkn))
            {
                svoqg.aqmqa(writer, (yexkn)(Object)value);
                return;
            }

            if (value.GetType() == typeof(qrxdq))
            {
                idzus.xldgd(writer, (qrxdq)(Object)value);
                return;
            }

            if (value.GetType() == typeof(kqbvr))
            {
                vcrjy.edsob(writer, (kqbvr)(Object)value);
                return;
            }

            if (value.GetType() == typeof(fikwe))
            {
                gewvc.oskay(writer, (fikwe)(Object)value);
                return;
            }

            // Supporting another enum means adding one more branch of this same shape: a type
            // comparison, the unboxing cast, the helper call, and a return. Leaving any of these
            // out breaks the pattern. Without the return, evaluation keeps walking the chain after
            // writing. A wrong cast target fails to compile or throws at runtime.
            if (value.GetType() == typeof(cazas))
            {
                gakns.cuhfk(writer, (cazas)(Object)value);
                return;
            }

            if (value.GetType() == typeof(ejjkq))
            {
                qlcsl.hjrke(writer, (ejjkq)(Object)value);
                return;
            }

            if (value.GetType() == typeof(optrh))
            {
                tvdby.ptxjf(writer, (optrh)(Object)value);
                return;
            }

            if (value.GetType() == typeof(nmyzf))
            {
                pemfo.idojx(writer, (nmyzf)(Object)value);
                return;
            }

            // The helper's parameter type must equal the type in the comparison. Otherwise the
            // cast would try to unbox into a different enum type and throw InvalidCastException,
            // even though the comparison succeeded.
            if (value.GetType() == typeof(lifdv))
            {
                seldt.bjihb(writer, (lifdv)(Object)value);
                return;
            }

            if (value.GetType() == typeof(rxzhn))
            {
                nnkyu.ikzon(writer, (rxzhn)(Object)value);
                return;
            }

            if (value.GetType() == typeof(gzdmv))
            {
                vxpqc.eviqd(writer, (gzdmv)(Object)value);
                return;
            }

            // This is the one comparison written with a namespace-qualified name. Because matching
            // is by Type identity, only the enum declared in Rebex.Exchange qualifies, and a
            // same-named enum in another namespace falls through.
            if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType))
            {
                // The value is passed to the helper as the Rebex.Exchange type, so the helper sees
                // the public enum's members directly, not an integer.
                pcauy.vnxpc(writer, (Rebex.Exchange.SensitivityChoicesType)(Object)value);
                return;
            }

            if (value.GetType() == typeof(fbliz))
            {
                dqcuq.rinar(writer, (fbliz)(Object)value);
                return;
            }

            if (value.GetType() == typeof(mfefq))
            {
                bmrhs.hwkcc(writer, (mfefq)(Object)value);
                return;
            }

            if (value.GetType() == typeof(ekjvh))
            {
                khoaz.qqfld(writer, (ekjvh)(Object)value);
                return;
            }

            if (value.GetType() == typeof(hzpgm))
            {
                jyjaq.riiqi(writer, (hzpgm)(Object)value);
                return;
            }

            if (value.GetType() == typeof(ennty))
            {
                bhwya.jsijk(writer, (ennty)(Object)value);
                return;
            }

            // As in every branch, the writer's state is not checked here. If the writer cannot
            // accept content at its current position, the exception raised inside the helper
            // surfaces to the caller of this method.
            if (value.GetType() == typeof(wqbpp))
            {
                myvrc.peojt(writer, (wqbpp)(Object)value);
                return;
            }

            if (value.GetType() == typeof(okwav))
            {
                rdjit.xqfzs(writer, (okwav)(Object)value);
                return;
            }

            if (value.GetType() == typeof(uzovj))
            {
                nexck.hcjas(writer, (uzovj)(Object)value);
                return;
            }

            if (value.GetType() == typeof(iudcz))
            {
                kqcbc.epiqm(writer, (iudcz)(Object)value);
                return;
            }

            if (value.GetType() == typeof(jctdr))
            {
                pdcdc.clxza(writer, (jctdr)(Object)value);
                return;
            }

            if (value.GetType() == typeof(mzsco))
            {
                aghcg.qxyok(writer, (mzsco)(Object)value);
                return;
            }

            // Nothing is cached between calls. Each call re-evaluates the chain from the top, so
            // the method keeps no shared state and multiple calls on different writers do not
            // interfere through this class.
            if (value.GetType() == typeof(ivqnl))
            {
                rjgge.lpmor(writer, (ivqnl)(Object)value);
                return;
            }

            if (value.GetType() == typeof(ehtuh))
            {
                csafx.lzzxl(writer, (ehtuh)(Object)value);
                return;
            }

            if (value.GetType() == typeof(mohwp))
            {
                etlio.dfcbr(writer, (mohwp)(Object)value);
                return;
            }

            if (value.GetType() == typeof(aiodm))
            {
                syuzt.aieva(writer, (aiodm)(Object)value);
                return;
            }

            if (value.GetType() == typeof(qqrnv))
            {
                owjds.kljkn(writer, (qqrnv)(Object)value);
                return;
            }

            if (value.GetType() == typeof(cdrxa))
            {
                imbyo.wkavz(writer, (cdrxa)(Object)value);
                return;
            }

            if (value.GetType() == typeof(omntb))
            {
                qshto.zmkqs(writer, (omntb)(Object)value);
                return;
            }

            if (value.GetType() == typeof(pzohj))
            {
                berbd.gnlna(writer, (pzohj)(Object)value);
                return;
            }

            // Values reach the helpers one at a time. A sequence of enums is written by calling
            // this method once per value, and their order in the output follows the order of
            // calls.
            if (value.GetType() == typeof(vmpjg))
            {
                rblqb.cgewy(writer, (vmpjg)(Object)value);
                return;
            }

            if (value.GetType() == typeof(knzvu))
            {
                nwhtk.pqjan(writer, (knzvu)(Object)value);
                return;
            }

            if (value.GetType() == typeof(jpieg))
            {
                joiii.hnzxc(writer, (jpieg)(Object)value);
                return;
            }

            if (value.GetType() == typeof(ezfmw))
            {
                lrdri.plqis(writer, (ezfmw)(Object)value);
                return;
            }

            if (value.GetType() == typeof(yuwam))
            {
                iukdk.ipyuu(writer, (yuwam)(Object)value);
                return;
            }

            if (value.GetType() == typeof(yncvh))
            {
                uanxs.dibbp(writer, (yncvh)(Object)value);
                return;
            }

            if (value.GetType() == typeof(bxcyl))
            {
                wvkft.qdmzw(writer, (bxcyl)(Object)value);
                return;
            }

            if (value.GetType() == typeof(tlxoi))
            {
                exhqi.abqkn(writer, (tlxoi)(Object)value);
                return;
            }

            // The type test runs before anything is written. A value that matches no branch
            // therefore leaves the writer exactly as it was, with no partial output.
            if (value.GetType() == typeof(ivbth))
            {
                mhewr.lloiz(writer, (ivbth)(Object)value);
                return;
            }

            if (value.GetType() == typeof(mdjcw))
            {
                csmce.ewowq(writer, (mdjcw)(Object)value);
                return;
            }

            if (value.GetType() == typeof(skspt))
            {
                zjrhy.aqmuq(writer, (skspt)(Object)value);
                return;
            }

            if (value.GetType() == typeof(apygh))
            {
                hmdrd.kkgsq(writer, (apygh)(Object)value);
                return;
            }

            if (value.GetType() == typeof(lamce))
            {
                agiaw.lfckn(writer, (lamce)(Object)value);
                return;
            }

            if (value.GetType() == typeof(cpgxz))
            {
                nagbu.rrllr(writer, (cpgxz)(Object)value);
                return;
            }

            if (value.GetType() == typeof(xhtcs))
            {
                arapm.bujui(writer, (xhtcs)(Object)value);
                return;
            }

            if (value.GetType() == typeof(oyeoj))
            {
                xjymm.ednnm(writer, (oyeoj)(Object)value);
                return;
            }

            if (value.GetType() == typeof(vhqap))
            {
                zvand.kajaa(writer, (vhqap)(Object)value);
                return;
            }

            if (value.GetType() == typeof(mbspf))
            {
                wmmuk.bfoiq(writer, (mbspf)(Object)value);
                return;
            }

            // The helpers are called as static methods on separate classes. This method holds no
            // instance of them and needs no setup before the first call.
            if (value.GetType() == typeof(crxmc))
            {
                rsrmz.dztjd(writer, (crxmc)(Object)value);
                return;
            }

            if (value.GetType() == typeof(mobzx))
            {
                ltefl.igccv(writer, (mobzx)(Object)value);
                return;
            }

            if (value.GetType() == typeof(uqvlr))
            {
                mpeeh.xihkj(writer, (uqvlr)(Object)value);
                return;
            }

            if (value.GetType() == typeof(gnfyd))
            {
                ykwdl.wvtri(writer, (gnfyd)(Object)value);
                return;
            }

            if (value.GetType() == typeof(vhhsi))
            {
                uivjt.nggou(writer, (vhhsi)(Object)value);
                return;
            }

            if (value.GetType() == typeof(zbcwv))
            {
                wteei.sdkyt(writer, (zbcwv)(Object)value);
                return;
            }

            if (value.GetType() == typeof(jpiyt))
            {
                jdsgv.qyaxm(writer, (jpiyt)(Object)value);
                return;
            }

            if (value.GetType() == typeof(msiwx))
            {
                sfrzc.lfnhv(writer, (msiwx)(Object)value);
                return;
            }

            if (value.GetType() == typeof(advur))
            {
                rgzja.vchbo(writer, (advur)(Object)value);
                return;
            }

            if (value.GetType() == typeof(dhgup))
            {
                jsrnu.jbgqn(writer, (dhgup)(Object)value);
                return;
            }

            // The casts allocate nothing new, since the unboxing reads the enum from the existing
            // boxed object. The only cost per branch checked is a GetType call and a type
            // comparison.
            if (value.GetType() == typeof(pyxhr))
            {
                gkqcx.qmurh(writer, (pyxhr)(Object)value);
                return;
            }

            if (value.GetType() == typeof(iqbxd))
            {
                ulxyn.bxsfh(writer, (iqbxd)(Object)value);
                return;
            }

            if (value.GetType() == typeof(uzsok))
            {
                hcxzn.rakup(writer, (uzsok)(Object)value);
                return;
            }

            if (value.GetType() == typeof(ykhbh))
            {
                cpura.lyplt(writer, (ykhbh)(Object)value);
                return;
            }

            if (value.GetType() == typeof(tceqp))
            {
                elgjh.zjfmc(writer, (tceqp)(Object)value);
                return;
            }

            if (value.GetType() == typeof(wojcx))
            {
                zqyjz.kzplf(writer, (wojcx)(Object)value);
                return;
            }

            if (value.GetType() == typeof(wfsod))
            {
                ruvlp.fveyp(writer, (wfsod)(Object)value);
                return;
            }

            if (value.GetType() == typeof(tezoc))
            {
                kvioy.ddlqa(writer, (tezoc)(Object)value);
                return;
            }

            if (value.GetType() == typeof(zheve))
            {
                jcafm.arijw(writer, (zheve)(Object)value);
                return;
            }

            if (value.GetType() == typeof(kowys))
            {
                pjryj.fhmzu(writer, (kowys)(Object)value);
                return;
            }

            // Reaching this branch means every earlier comparison failed. For a value of this
            // type, the method has already called GetType once per preceding branch.
            if (value.GetType() == typeof(abblh))
            {
                lvzru.ekoiu(writer, (abblh)(Object)value);
                return;
            }

            if (value.GetType() == typeof(rmxzx))
            {
                wbstk.mqszn(writer, (rmxzx)(Object)value);
                return;
            }

            if (value.GetType() == typeof(ipjjx))
            {
                gwnjz.yiocq(writer, (ipjjx)(Object)value);
                return;
            }

            if (value.GetType() == typeof(kyqrj))
            {
                ceczc.rsxne(writer, (kyqrj)(Object)value);
                return;
            }

            if (value.GetType() == typeof(wbqmj))
            {
                hpdsv.irdsr(writer, (wbqmj)(Object)value);
                return;
            }

            if (value.GetType() == typeof(gqsif))
            {
                fejcp.xlipj(writer, (gqsif)(Object)value);
                return;
            }

            if (value.GetType() == typeof(rpkso))
            {
                cxxcr.vqhxg(writer, (rpkso)(Object)value);
                return;
            }

            if (value.GetType() == typeof(vhery))
            {
                lkzfh.euzbw(writer, (vhery)(Object)value);
                return;
            }

            if (value.GetType() == typeof(uqigf))
            {
                uykcf.ngjtu(writer, (uqigf)(Object)value);
                return;
            }

            if (value.GetType() == typeof(yyrqm))
            {
                kkbtl.jopnx(writer, (yyrqm)(Object)value);
                return;
            }

            // The same value never reaches two helpers. The first successful comparison returns,
            // so output for one value always comes from exactly one helper or from none.
            if (value.GetType() == typeof(fjvsr))
            {
                lrmbr.aihsu(writer, (fjvsr)(Object)value);
                return;
            }

            if (value.GetType() == typeof(hqdmh))
            {
                evdbh.vpqvz(writer, (hqdmh)(Object)value);
                return;
            }

            if (value.GetType() == typeof(irodl))
            {
                rayog.ikjkk(writer, (irodl)(Object)value);
                return;
            }

            if (value.GetType() == typeof(bjhlp))
            {
                qrvar.kqhpo(writer, (bjhlp)(Object)value);
                return;
            }

            if (value.GetType() == typeof(utqti))
            {
                mtquq.vafeg(writer, (utqti)(Object)value);
                return;
            }

            if (value.GetType() == typeof(etpsa))
            {
                jkizw.aufgz(writer, (etpsa)(Object)value);
                return;
            }

            if (value.GetType() == typeof(xiwfy))
            {
                fczlu.cpmiy(writer, (xiwfy)(Object)value);
                return;
            }

            if (value.GetType() == typeof(epmzu))
            {
                gtakq.dwvvn(writer, (epmzu)(Object)value);
                return;
            }

            if (value.GetType() == typeof(zkeqs))
            {
                iwobd.vtssc(writer, (zkeqs)(Object)value);
                return;
            }

            if (value.GetType() == typeof(fxmmq))
            {
                iztqz.ymcmf(writer, (fxmmq)(Object)value);
                return;
            }

            // The method returns void. A caller cannot tell from the result whether a helper ran
            // or the value's type was unlisted. Only the writer's output differs.
            if (value.GetType() == typeof(myrvg))
            {
                evzsx.jdbos(writer, (myrvg)(Object)value);
                return;
            }

            if (value.GetType() == typeof(hfqpj))
            {
                kggyj.scnuw(writer, (hfqpj)(Object)value);
                return;
            }

            if (value.GetType() == typeof(runmv))
            {
                xdinu.craxx(writer, (runmv)(Object)value);
                return;
            }

            if (value.GetType() == typeof(nntip))
            {
                drlvn.ybxuf(writer, (nntip)(Object)value);
                return;
            }

            if (value.GetType() == typeof(gmikg))
            {
                dfqum.xdaaj(writer, (gmikg)(Object)value);
                return;
            }

            if (value.GetType() == typeof(mrxlf))
            {
                bokct.vjkoa(writer, (mrxlf)(Object)value);
                return;
            }

            if (value.GetType() == typeof(srpmi))
            {
                bshlo.cqvby(writer, (srpmi)(Object)value);
                return;
            }

            if (value.GetType() == typeof(aiycn))
            {
                mvkte.kbgls(writer, (aiycn)(Object)value);
                return;
            }

            if (value.GetType() == typeof(qgvje))
            {
                mhrit.zpchc(writer, (qgvje)(Object)value);
                return;
            }

            if (value.GetType() == typeof(jnyzf))
            {
                yphwn.mwjdy(writer, (jnyzf)(Object)value);
                return;
            }

            // Enum values of the same type but different members all go to this same helper.
            // Choosing the text for a particular member happens inside the helper, not in this
            // dispatch.
            if (value.GetType() == typeof(szful))
            {
                sqqht.xlaow(writer, (szful)(Object)value);
                return;
            }

            if (value.GetType() == typeof(huwub))
            {
                qbgvd.hhqcn(writer, (huwub)(Object)value);
                return;
            }

            if (value.GetType() == typeof(gthvg))
            {
                kfcll.uvorw(writer, (gthvg)(Object)value);
                return;
            }

            if (value.GetType() == typeof(gngsf))
            {
                jlrdv.liwvt(writer, (gngsf)(Object)value);
                return;
            }

            if (value.GetType() == typeof(plpoc))
            {
                zhaoi.pycem(writer, (plpoc)(Object)value);
                return;
            }

            if (value.GetType() == typeof(fosfw))
            {
                epptj.vvobl(writer, (fosfw)(Object)value);
                return;
            }

            if (value.GetType() == typeof(nzeje))
            {
                passm.potrl(writer, (nzeje)(Object)value);
                return;
            }

            if (value.GetType() == typeof(vibse))
            {
                eegtb.xqiue(writer, (vibse)(Object)value);
                return;
            }

            if (value.GetType() == typeof(zsdni))
            {
                oidvs.nqmrx(writer, (zsdni)(Object)value);
                return;
            }

            if (value.GetType() == typeof(xehjm))
            {
                hlcrq.mwgck(writer, (xehjm)(Object)value);
                return;
            }

            // The comparison is between Type objects obtained at runtime. A value declared through
            // a variable of type Enum or Object still matches, because the boxed object's actual
            // type is what is tested.
            if (value.GetType() == typeof(xxrwg))
            {
                ckugi.hurpg(writer, (xxrwg)(Object)value);
                return;
            }

            if (value.GetType() == typeof(rhgzf))
            {
                ijjxw.ufply(writer, (rhgzf)(Object)value);
                return;
            }

            if (value.GetType() == typeof(atfob))
            {
                catvk.quefj(writer, (atfob)(Object)value);
                return;
            }

            if (value.GetType() == typeof(lgcwf))
            {
                aodrh.yfinn(writer, (lgcwf)(Object)value);
                return;
            }

            if (value.GetType() == typeof(hmrmb))
            {
                gkihj.iogwn(writer, (hmrmb)(Object)value);
                return;
            }

            if (value.GetType() == typeof(gacul))
            {
                bofsc.nwtbh(writer, (gacul)(Object)value);
                return;
            }

            if (value.GetType() == typeof(hrkzo))
            {
                ksebv.wtvoa(writer, (hrkzo)(Object)value);
                return;
            }

            // Near the end of the chain each lookup is longest. A value of this type is compared
            // against almost every listed type before its helper runs.
            if (value.GetType() == typeof(qykvj))
            {
                mdjdr.hvcjj(writer, (qykvj)(Object)value);
                return;
            }

            if (value.GetType() == typeof(kjcqh))
            {
                jbffm.tyyfc(writer, (kjcqh)(Object)value);
                return;
            }

            if (value.GetType() == typeof(fjtda))
            {
                hhtvb.eobvr(writer, (fjtda)(Object)value);
                return;
            }

            // This is the final branch. If the comparison fails, control leaves the method through
            // the closing brace, with nothing written and no exception.
            if (value.GetType() == typeof(pxhkl))
            {
                fajfz.ojlkv(writer, (pxhkl)(Object)value);
                // After this return, no code runs for a matched value. An unmatched value skips it
                // and also reaches the end of the method, so both paths exit without further work.
                return;
            }
        }
        #endregion

    } // Class XmlFormat
}
