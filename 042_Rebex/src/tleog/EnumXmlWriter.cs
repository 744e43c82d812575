/*
 * Routes a boxed enum value to the routine paired with its exact enum type and passes the caller's
 * XmlWriter along unchanged. The single static method tests the value's runtime type against a
 * fixed chain of 128 enum types, one after another. On the first match it unboxes the value, hands
 * it with the writer to a static method on a paired class, and returns. No state is kept between
 * calls, and nothing here touches the writer itself, so whatever element the caller has opened
 * stays the context for the paired routine. A value whose type appears in no branch falls off the
 * end and causes no call at all.
 */
#pragma warning disable 1591

namespace tleog
{
    using System;
    using System.Xml;

    /// <summary>
    /// Holds no fields and no instance members and serves only as a home for the static dispatcher,
    /// so nothing needs to be constructed or initialized before calling it.
    /// </summary>
    internal class EnumXmlWriter
    {
        /// <summary>
        /// The result comes only from the side effects of whichever paired routine is called; the
        /// method returns nothing and reports nothing, even when no branch matches. A null value is
        /// not guarded: the first value.GetType() call dereferences it and throws
        /// NullReferenceException before any branch runs. The writer is not checked either and is
        /// forwarded as given. Because the parameter is System.Enum, every argument arrives boxed,
        /// and the boxed object keeps its concrete enum type, which is what each test below
        /// compares.
        /// </summary>
        public static void WriteEnum(System.Xml.XmlWriter writer, System.Enum value)
        {
            // Each test uses exact Type equality. It looks only at the type, never at the numeric
            // content, so combined flag bits or a number with no named member follow the same
            // branch as a defined member of that type. Example: a value of type hfvmj matches on
            // this first comparison, and the whole call costs one check.
            if (value.GetType() == typeof(hfvmj))
            {
                // The cast is an unboxing conversion whose target is the very type the line above
                // has just confirmed, so this branch only ever unboxes a matching hfvmj.
                juvcx.ddmew(writer, (hfvmj)value);
                // Each return stops the scan after the first match. The remaining tests would all
                // compare unequal anyway, because the listed types differ, so leaving out a return
                // would not cause a second call; it would only run the rest of the chain for
                // nothing.
                return;
            }
            if (value.GetType() == typeof(swixs))
            {
                tbqab.odlav(writer, (swixs)value);
                return;
            }
            if (value.GetType() == typeof(voasp))
            {
                fhbld.heker(writer, (voasp)value);
                return;
            }
            if (value.GetType() == typeof(jtyly))
            {
                nxqxj.gaeue(writer, (jtyly)value);
                return;
            }
            // Branches are tried strictly top to bottom, so the cost of a call grows with the
            // type's position. Trace for a value of type mhtan: the tests for hfvmj, swixs, voasp
            // and jtyly compare unequal, this fifth test matches, asfcj.wkgvu receives the writer
            // and the unboxed value, and the method returns after five comparisons.
            if (value.GetType() == typeof(mhtan))
            {
                asfcj.wkgvu(writer, (mhtan)value);
                return;
            }
            if (value.GetType() == typeof(xmmza))
            {
                ivfrc.idfup(writer, (xmmza)value);
                return;
            }
            if (value.GetType() == typeof(pxsya))
            {
                adpjo.jqdga(writer, (pxsya)value);
                return;
            }
            if (value.GetType() == typeof(vzbbv))
            {
                prwpe.kkmgq(writer, (vzbbv)value);
                return;
            }
            if (value.GetType() == typeof(erzuy))
            {
                rgzwc.qhctp(writer, (erzuy)value);
                return;
            }
            // Cost trace for occtm: it is the tenth type in the chain, so nine comparisons fail
            // before this one matches and vjsaj.yiidh is called. Moving a frequently passed type
            // toward the top would shorten its scan without changing which routine handles it.
            if (value.GetType() == typeof(occtm))
            {
                vjsaj.yiidh(writer, (occtm)value);
                return;
            }
            if (value.GetType() == typeof(kzuys))
            {
                krcmu.adnao(writer, (kzuys)value);
                return;
            }
            if (value.GetType() == typeof(txndi))
            {
                yszqg.kygar(writer, (txndi)value);
                return;
            }
            if (value.GetType() == typeof(gckpu))
            {
                ajbcu.jqfje(writer, (gckpu)value);
                return;
            }
            if (value.GetType() == typeof(zbnkj))
            {
                hsvmo.homny(writer, (zbnkj)value);
                return;
            }
            if (value.GetType() == typeof(aqdag))
            {
                kfyos.pyfom(writer, (aqdag)value);
                return;
            }
            if (value.GetType() == typeof(raumv))
            {
                dedph.lhgqy(writer, (raumv)value);
                return;
            }
            if (value.GetType() == typeof(xyfni))
            {
                sziwz.gkady(writer, (xyfni)value);
                return;
            }
            if (value.GetType() == typeof(eejhh))
            {
                itwyv.tbdhr(writer, (eejhh)value);
                return;
            }
            if (value.GetType() == typeof(clqdv))
            {
                anpgn.qudms(writer, (clqdv)value);
                return;
            }
            // This type is written with global:: so that name lookup starts at the root namespace;
            // otherwise a type or namespace called Rebex declared inside tleog could capture the
            // name and make this comparison refer to something else.
            if (value.GetType() == typeof(global::Rebex.Exchange.SensitivityChoicesType))
            {
                // The cast spells out the same fully qualified type as the test above, so the
                // unboxing target matches the type that was just checked.
                uvbvs.wiluw(writer, (global::Rebex.Exchange.SensitivityChoicesType)value);
                return;
            }
            if (value.GetType() == typeof(ynvqp))
            {
                ogegn.exkzb(writer, (ynvqp)value);
                return;
            }
            if (value.GetType() == typeof(fpxbq))
            {
                ecnlp.fwayb(writer, (fpxbq)value);
                return;
            }
            if (value.GetType() == typeof(ucxhy))
            {
                zdkzz.cqcbg(writer, (ucxhy)value);
                return;
            }
            if (value.GetType() == typeof(vxcyo))
            {
                nyanv.wxazi(writer, (vxcyo)value);
                return;
            }
            if (value.GetType() == typeof(fnfyb))
            {
                gufzy.fdiht(writer, (fnfyb)value);
                return;
            }
            if (value.GetType() == typeof(chbyg))
            {
                dbgop.xgyia(writer, (chbyg)value);
                return;
            }
            if (value.GetType() == typeof(mrztu))
            {
                krjra.habtl(writer, (mrztu)value);
                return;
            }
            if (value.GetType() == typeof(rzvzp))
            {
                ztaso.jkjwb(writer, (rzvzp)value);
                return;
            }
            if (value.GetType() == typeof(tkbii))
            {
                hlngs.qfuts(writer, (tkbii)value);
                return;
            }
            // The pairing of enum type to handling routine exists only in these branch bodies,
            // with no table or attribute behind it. Changing which routine handles oymdn means
            // editing this one call and nothing else in this file.
            if (value.GetType() == typeof(oymdn))
            {
                velvirex.emgje(writer, (oymdn)value);
                return;
            }
            if (value.GetType() == typeof(sfozf))
            {
                puguh.ukogb(writer, (sfozf)value);
                return;
            }
            if (value.GetType() == typeof(ankys))
            {
                uyvdy.aqgnz(writer, (ankys)value);
                return;
            }
            if (value.GetType() == typeof(ywaty))
            {
                teoxp.aowtc(writer, (ywaty)value);
                return;
            }
            if (value.GetType() == typeof(uhqgv))
            {
                lmrea.mvtau(writer, (uhqgv)value);
                return;
            }
            if (value.GetType() == typeof(jokst))
            {
                ytgly.pexgv(writer, (jokst)value);
                return;
            }
            if (value.GetType() == typeof(uiolm))
            {
                zzmmy.qzgib(writer, (uiolm)value);
                return;
            }
            if (value.GetType() == typeof(ctspk))
            {
                vomhs.chqbk(writer, (ctspk)value);
                return;
            }
            if (value.GetType() == typeof(rdpwa))
            {
                hladv.exfih(writer, (rdpwa)value);
                return;
            }
            if (value.GetType() == typeof(nfrvp))
            {
                doqdo.gtnsm(writer, (nfrvp)value);
                return;
            }
            if (value.GetType() == typeof(uotxd))
            {
                eofuq.ueanq(writer, (uotxd)value);
                return;
            }
            if (value.GetType() == typeof(hixad))
            {
                oeqfu.asyam(writer, (hixad)value);
                return;
            }
            if (value.GetType() == typeof(ktnwq))
            {
                izmbz.qflgw(writer, (ktnwq)value);
                return;
            }
            if (value.GetType() == typeof(uwwgz))
            {
                yebif.lqztq(writer, (uwwgz)value);
                return;
            }
            // Nothing is caught around any call. An exception thrown by a paired routine such as
            // hslbi.rclsg propagates straight to the caller of WriteEnum, and the writer is left
            // in whatever state that routine reached.
            if (value.GetType() == typeof(gcunb))
            {
                hslbi.rclsg(writer, (gcunb)value);
                return;
            }
            if (value.GetType() == typeof(lkaxp))
            {
                jjktb.znxgh(writer, (lkaxp)value);
                return;
            }
            if (value.GetType() == typeof(iahuz))
            {
                zxmjm.ljuuy(writer, (iahuz)value);
                return;
            }
            if (value.GetType() == typeof(jdylt))
            {
                rzrmq.bysyd(writer, (jdylt)value);
                return;
            }
            if (value.GetType() == typeof(ofjei))
            {
                qkaoy.guxhb(writer, (ofjei)value);
                return;
            }
            if (value.GetType() == typeof(envdn))
            {
                hvoeq.zivkk(writer, (envdn)value);
                return;
            }
            if (value.GetType() == typeof(iwfeq))
            {
                slmwc.zgowi(writer, (iwfeq)value);
                return;
            }
            if (value.GetType() == typeof(wtvvs))
            {
                smpvp.sydon(writer, (wtvvs)value);
                return;
            }
            if (value.GetType() == typeof(sygon))
            {
                tvzkk.pfunc(writer, (sygon)value);
                return;
            }
            if (value.GetType() == typeof(mfhsc))
            {
                zplly.sjfbz(writer, (mfhsc)value);
                return;
            }
            if (value.GetType() == typeof(ppgwt))
            {
                iqtth.tijpz(writer, (ppgwt)value);
                return;
            }
            if (value.GetType() == typeof(ekjam))
            {
                keqsm.cnioi(writer, (ekjam)value);
                return;
            }
            if (value.GetType() == typeof(tgyfx))
            {
                paiob.nubiw(writer, (tgyfx)value);
                return;
            }
            if (value.GetType() == typeof(kjrmm))
            {
                usujk.gjqrw(writer, (kjrmm)value);
                return;
            }
            if (value.GetType() == typeof(lxguf))
            {
                smzjw.lhyrb(writer, (lxguf)value);
                return;
            }
            if (value.GetType() == typeof(qbbcu))
            {
                biuri.sfvzn(writer, (qbbcu)value);
                return;
            }
            if (value.GetType() == typeof(mwmgw))
            {
                bujkh.pammb(writer, (mwmgw)value);
                return;
            }
            if (value.GetType() == typeof(lhlvc))
            {
                fhorj.kyudu(writer, (lhlvc)value);
                return;
            }
            if (value.GetType() == typeof(ipfsc))
            {
                imggu.dtodc(writer, (ipfsc)value);
                return;
            }
            if (value.GetType() == typeof(cqstb))
            {
                kcxvf.oiavm(writer, (cqstb)value);
                return;
            }
            // If one enum type were listed in two branches, only the earlier one could ever run.
            // The later body would be unreachable, because the earlier branch returns first.
            if (value.GetType() == typeof(rxaxb))
            {
                wonff.atgbm(writer, (rxaxb)value);
                return;
            }
            if (value.GetType() == typeof(zuzzz))
            {
                jiqkk.agghn(writer, (zuzzz)value);
                return;
            }
            if (value.GetType() == typeof(drpmd))
            {
                xaoun.xcvug(writer, (drpmd)value);
                return;
            }
            if (value.GetType() == typeof(xlrsq))
            {
                bovld.lcblp(writer, (xlrsq)value);
                return;
            }
            if (value.GetType() == typeof(xfwwu))
            {
                koxeo.osvnq(writer, (xfwwu)value);
                return;
            }
            if (value.GetType() == typeof(syibz))
            {
                gprjb.hqohg(writer, (syibz)value);
                return;
            }
            if (value.GetType() == typeof(datar))
            {
                qxhrj.gwyyd(writer, (datar)value);
                return;
            }
            if (value.GetType() == typeof(ovhcr))
            {
                wpaiu.umgun(writer, (ovhcr)value);
                return;
            }
            if (value.GetType() == typeof(zqmdv))
            {
                poxcw.kusze(writer, (zqmdv)value);
                return;
            }
            if (value.GetType() == typeof(mhzwr))
            {
                txsbg.kokpy(writer, (mhzwr)value);
                return;
            }
            if (value.GetType() == typeof(gkdso))
            {
                aidce.ahmho(writer, (gkdso)value);
                return;
            }
            if (value.GetType() == typeof(xrjfk))
            {
                qjpht.gyzad(writer, (xrjfk)value);
                return;
            }
            if (value.GetType() == typeof(rhrei))
            {
                optxa.cnbyq(writer, (rhrei)value);
                return;
            }
            if (value.GetType() == typeof(ixaui))
            {
                vjufx.vauts(writer, (ixaui)value);
                return;
            }
            if (value.GetType() == typeof(shnon))
            {
                qzwru.tdspr(writer, (shnon)value);
                return;
            }
            if (value.GetType() == typeof(tsauc))
            {
                loutd.xbest(writer, (tsauc)value);
                return;
            }
            if (value.GetType() == typeof(fwtyk))
            {
                blvmw.vlyiw(writer, (fwtyk)value);
                return;
            }
            if (value.GetType() == typeof(ynlcc))
            {
                tkhbd.mvylo(writer, (ynlcc)value);
                return;
            }
            // Supporting another enum type means adding one more test, cast, call and return block
            // like this one anywhere in the chain. Its position only affects how many comparisons
            // come before it, not which routine is chosen, because no two branches test the same
            // type.
            if (value.GetType() == typeof(xuyte))
            {
                tmygh.zhmww(writer, (xuyte)value);
                return;
            }
            if (value.GetType() == typeof(klskw))
            {
                jtjlq.sztqj(writer, (klskw)value);
                return;
            }
            if (value.GetType() == typeof(pvhyc))
            {
                nfiom.twxpl(writer, (pvhyc)value);
                return;
            }
            if (value.GetType() == typeof(fkjxn))
            {
                gfkxd.hjkxm(writer, (fkjxn)value);
                return;
            }
            if (value.GetType() == typeof(kimkl))
            {
                tyhav.opvbm(writer, (kimkl)value);
                return;
            }
            if (value.GetType() == typeof(wtlxp))
            {
                goeot.ssdze(writer, (wtlxp)value);
                return;
            }
            if (value.GetType() == typeof(xeuga))
            {
                sxkgw.bjxfq(writer, (xeuga)value);
                return;
            }
            if (value.GetType() == typeof(eflgp))
            {
                tinsp.tgrcj(writer, (eflgp)value);
                return;
            }
            if (value.GetType() == typeof(totjo))
            {
                rgnmd.qhzdt(writer, (totjo)value);
                return;
            }
            if (value.GetType() == typeof(lrmdp))
            {
                ifnxi.cjrud(writer, (lrmdp)value);
                return;
            }
            // The method reads and writes no shared state, so concurrent calls meet only through
            // the writer objects they are given. Calls that share one XmlWriter would interleave
            // whatever the paired routines do with it.
            if (value.GetType() == typeof(tisxg))
            {
                eogsj.tcatr(writer, (tisxg)value);
                return;
            }
            if (value.GetType() == typeof(preqt))
            {
                exmnt.kgdsv(writer, (preqt)value);
                return;
            }
            if (value.GetType() == typeof(fjrnq))
            {
                qjhxp.jfpir(writer, (fjrnq)value);
                return;
            }
            if (value.GetType() == typeof(mtlct))
            {
                muksn.pnvlt(writer, (mtlct)value);
                return;
            }
            if (value.GetType() == typeof(nvwcz))
            {
                kgzqj.mqost(writer, (nvwcz)value);
                return;
            }
            if (value.GetType() == typeof(kkfab))
            {
                dkmnz.blooi(writer, (kkfab)value);
                return;
            }
            if (value.GetType() == typeof(eehka))
            {
                ihewq.douwh(writer, (eehka)value);
                return;
            }
            if (value.GetType() == typeof(jybxr))
            {
                nfnbi.zfkum(writer, (jybxr)value);
                return;
            }
            if (value.GetType() == typeof(xleuj))
            {
                ahrel.loziv(writer, (xleuj)value);
                return;
            }
            if (value.GetType() == typeof(uikxq))
            {
                rvrfz.ztvcs(writer, (uikxq)value);
                return;
            }
            if (value.GetType() == typeof(hagzx))
            {
                ummcc.ubkye(writer, (hagzx)value);
                return;
            }
            // There is one Type object for a given runtime type, so each == here compares two Type
            // instances and never consults names or the underlying integral type. An enum that
            // shares its underlying type and numbers with hfvmj is still a different Type and does
            // not match that branch.
            if (value.GetType() == typeof(zrhyg))
            {
                ctaxl.bzelj(writer, (zrhyg)value);
                return;
            }
            if (value.GetType() == typeof(rrexg))
            {
                cjygz.ccpwd(writer, (rrexg)value);
                return;
            }
            if (value.GetType() == typeof(aqout))
            {
                lxmzn.zmdzh(writer, (aqout)value);
                return;
            }
            if (value.GetType() == typeof(zewnf))
            {
                osjad.fqotk(writer, (zewnf)value);
                return;
            }
            if (value.GetType() == typeof(jgsmc))
            {
                nhhxt.iabrh(writer, (jgsmc)value);
                return;
            }
            if (value.GetType() == typeof(oqymg))
            {
                uyzmy.rtqof(writer, (oqymg)value);
                return;
            }
            if (value.GetType() == typeof(dcjdg))
            {
                atrjm.whhux(writer, (dcjdg)value);
                return;
            }
            if (value.GetType() == typeof(ivixr))
            {
                tosxo.gzrnn(writer, (ivixr)value);
                return;
            }
            if (value.GetType() == typeof(byjxn))
            {
                yzwha.haool(writer, (byjxn)value);
                return;
            }
            if (value.GetType() == typeof(hpipr))
            {
                ztzqw.kbsrj(writer, (hpipr)value);
                return;
            }
            if (value.GetType() == typeof(hsqhi))
            {
                xearg.eqeuv(writer, (hsqhi)value);
                return;
            }
            if (value.GetType() == typeof(sqlhw))
            {
                pfyoz.heytg(writer, (sqlhw)value);
                return;
            }
            if (value.GetType() == typeof(czprq))
            {
                lhgpp.wcxso(writer, (czprq)value);
                return;
            }
            if (value.GetType() == typeof(ysbgh))
            {
                fpifp.wpiey(writer, (ysbgh)value);
                return;
            }
            if (value.GetType() == typeof(ckbqw))
            {
                zpxzw.cmqcq(writer, (ckbqw)value);
                return;
            }
            // A value of type unimv meets its match at the 118th test. As in every branch, the
            // test, cast, call and return sequence means exactly one paired routine runs per call,
            // or none when no test matches.
            if (value.GetType() == typeof(unimv))
            {
                pktmv.fhwrf(writer, (unimv)value);
                return;
            }
            if (value.GetType() == typeof(cgzct))
            {
                mcgvq.jlbto(writer, (cgzct)value);
                return;
            }
            if (value.GetType() == typeof(jpexp))
            {
                dlvdu.ajchw(writer, (jpexp)value);
                return;
            }
            if (value.GetType() == typeof(jdrmo))
            {
                rbgoz.rvgki(writer, (jdrmo)value);
                return;
            }
            if (value.GetType() == typeof(amglu))
            {
                rzkkg.nugvb(writer, (amglu)value);
                return;
            }
            if (value.GetType() == typeof(dhkey))
            {
                tmuka.crhkc(writer, (dhkey)value);
                return;
            }
            if (value.GetType() == typeof(onyql))
            {
                yigja.jwmoe(writer, (onyql)value);
                return;
            }
            if (value.GetType() == typeof(gncjq))
            {
                aldwt.zoxmf(writer, (gncjq)value);
                return;
            }
            if (value.GetType() == typeof(jfkjr))
            {
                wzova.laurb(writer, (jfkjr)value);
                return;
            }
            if (value.GetType() == typeof(cmigb))
            {
                ennuq.scwcv(writer, (cmigb)value);
                return;
            }
            // This is the last test in the chain. A rwpsz value reaches it only after 127 unequal
            // comparisons, the worst case for a listed type. A type missing from the chain also
            // makes all 128 comparisons and then leaves with no effect and no error.
            if (value.GetType() == typeof(rwpsz))
            {
                // This is the paired routine for the final type. After it returns, control would
                // reach the method's closing brace anyway, so the return below only keeps this
                // block the same shape as the others.
                mrimf.ycikr(writer, (rwpsz)value);
                return;
            }
        }
    }
}
