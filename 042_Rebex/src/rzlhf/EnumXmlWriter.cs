/*
 * Writes a boxed enum value to an XmlWriter by finding its exact runtime enum type and passing the
 * writer and the unboxed value to the one static method paired with that type. Control runs down a
 * chain of type checks in source order. The first check that matches makes a single call and
 * returns, so each call reaches at most one type-specific method. The class holds no state, and
 * all output goes through the writer the caller supplies. An enum whose type has no branch leaves
 * the writer untouched.
 */
namespace rzlhf
{
    using System;
    using System.Xml;

    /// <summary>
    /// Has no fields, so WriteEnum keeps nothing between calls and each call depends only on its
    /// two arguments.
    /// </summary>
    internal class EnumXmlWriter
    {
        /// <summary>
        /// Because e is typed as Enum, every value arrives boxed. The parameter must not be null:
        /// e.GetType() in the first check would throw NullReferenceException before any branch
        /// runs. The writer is passed on unchecked to whichever method matches. The method returns
        /// nothing, so a caller cannot learn whether a branch matched or whether anything was
        /// written.
        /// </summary>
        public static void WriteEnum(XmlWriter writer, Enum e)
        {
            // The comparison is exact type equality, not "is" or IsAssignableFrom. Enums cannot be
            // derived from, so each boxed value matches exactly one typeof in the chain. The
            // numeric value plays no part: a flags combination, or an undefined number cast to the
            // enum, still takes its type's branch and is handed on unchanged.
            if (e.GetType() == typeof(xlyfs))
            {
                // The cast unboxes e back to its enum type. The type check just above has already
                // proved the runtime type, so this cast cannot throw InvalidCastException.
                nmjpp.ntukt(writer, (xlyfs) e);
                // Returning here skips the remaining comparisons. Without it, control would run
                // through every later check, and each would fail because the types are exact and
                // distinct, so the return saves work without changing which method runs.
                return;
            }
            // Each branch calls e.GetType() again. For a given type it yields the same Type object
            // every time, so repeating the call changes no outcome, only the work done per check.
            if (e.GetType() == typeof(rskah))
            {
                gongb.efugz(writer, (rskah) e);
                return;
            }
            if (e.GetType() == typeof(xyzll))
            {
                zlmye.emcko(writer, (xyzll) e);
                return;
            }
            if (e.GetType() == typeof(ncmre))
            {
                // Worked example: a value of type ncmre fails the checks for xlyfs, rskah and
                // xyzll, matches on the fourth comparison, reaches phpxv.uadjt here and returns,
                // so the remaining checks never run.
                phpxv.uadjt(writer, (ncmre) e);
                return;
            }
            if (e.GetType() == typeof(vrlwq))
            {
                zlabf.mnypy(writer, (vrlwq) e);
                return;
            }
            if (e.GetType() == typeof(trdln))
            {
                laips.zgxtk(writer, (trdln) e);
                return;
            }
            if (e.GetType() == typeof(modik))
            {
                zhuns.gjoad(writer, (modik) e);
                return;
            }
            if (e.GetType() == typeof(ipyan))
            {
                sevtq.ypssa(writer, (ipyan) e);
                return;
            }
            if (e.GetType() == typeof(pbuxe))
            {
                gdozn.jibmd(writer, (pbuxe) e);
                return;
            }
            // A Nullable of an enum that holds a value boxes as the plain enum, so it reaches the
            // same branch as the non-nullable value. A Nullable with no value boxes to null and
            // fails at the first GetType call.
            if (e.GetType() == typeof(umlek))
            {
                nfadr.lvrzx(writer, (umlek) e);
                return;
            }
            if (e.GetType() == typeof(baooc))
            {
                opcpq.mblko(writer, (baooc) e);
                return;
            }
            if (e.GetType() == typeof(tafqa))
            {
                zzoep.vvdze(writer, (tafqa) e);
                return;
            }
            if (e.GetType() == typeof(vbzrs))
            {
                qwnxy.lwziv(writer, (vbzrs) e);
                return;
            }
            if (e.GetType() == typeof(zahdm))
            {
                jxxis.ytrlw(writer, (zahdm) e);
                return;
            }
            if (e.GetType() == typeof(nawio))
            {
                fofer.imdgi(writer, (nawio) e);
                return;
            }
            if (e.GetType() == typeof(sspod))
            {
                gqppp.tmgbj(writer, (sspod) e);
                return;
            }
            if (e.GetType() == typeof(ogsuy))
            {
                wzbmr.kityb(writer, (ogsuy) e);
                return;
            }
            if (e.GetType() == typeof(lleef))
            {
                zkmkw.fzntb(writer, (lleef) e);
                return;
            }
            if (e.GetType() == typeof(uqdoh))
            {
                yujut.ilyko(writer, (uqdoh) e);
                return;
            }
            if (e.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType))
            {
                // This enum is named with its full namespace, Rebex.Exchange, because it is
                // declared outside rzlhf. Otherwise it is compared and dispatched exactly like the
                // other types.
                jkwbx.gwwja(writer, (Rebex.Exchange.SensitivityChoicesType) e);
                return;
            }
            if (e.GetType() == typeof(znjsx))
            {
                uccnr.qrsku(writer, (znjsx) e);
                return;
            }
            if (e.GetType() == typeof(rihzb))
            {
                lqvbb.saipa(writer, (rihzb) e);
                return;
            }
            if (e.GetType() == typeof(toahk))
            {
                jejit.pxyjp(writer, (toahk) e);
                return;
            }
            if (e.GetType() == typeof(idfsd))
            {
                zqgaf.pwqwz(writer, (idfsd) e);
                return;
            }
            if (e.GetType() == typeof(lurxz))
            {
                atqfl.tjdsr(writer, (lurxz) e);
                return;
            }
            if (e.GetType() == typeof(xgalu))
            {
                nares.fwgbx(writer, (xgalu) e);
                return;
            }
            if (e.GetType() == typeof(duhvm))
            {
                ojtvn.qqnbr(writer, (duhvm) e);
                return;
            }
            if (e.GetType() == typeof(loaoi))
            {
                ndsmq.xnmmp(writer, (loaoi) e);
                return;
            }
            // A new enum type can take a branch anywhere in the chain, since exact type checks
            // never overlap. If the same typeof appears twice, the later branch becomes
            // unreachable, because the first match returns.
            if (e.GetType() == typeof(xcrdx))
            {
                ipfay.ajyzp(writer, (xcrdx) e);
                return;
            }
            if (e.GetType() == typeof(mfdqh))
            {
                jimaj.tngjw(writer, (mfdqh) e);
                return;
            }
            if (e.GetType() == typeof(kwoxd))
            {
                phytr.grdve(writer, (kwoxd) e);
                return;
            }
            if (e.GetType() == typeof(hyace))
            {
                vghgc.nxgkl(writer, (hyace) e);
                return;
            }
            if (e.GetType() == typeof(onpqv))
            {
                zjyso.rumyb(writer, (onpqv) e);
                return;
            }
            if (e.GetType() == typeof(cwplr))
            {
                ygnye.buuws(writer, (cwplr) e);
                return;
            }
            if (e.GetType() == typeof(iwbfd))
            {
                cdseb.jfqqx(writer, (iwbfd) e);
                return;
            }
            if (e.GetType() == typeof(gvssn))
            {
                obnjc.pjvrj(writer, (gvssn) e);
                return;
            }
            if (e.GetType() == typeof(bzqys))
            {
                kqxeu.imhfa(writer, (bzqys) e);
                return;
            }
            if (e.GetType() == typeof(njckn))
            {
                jalviza.sfgua(writer, (njckn) e);
                return;
            }
            // Each typed method receives the same writer instance the caller passed. Whatever it
            // writes therefore lands at the writer's current position, after anything the caller
            // wrote before calling WriteEnum.
            if (e.GetType() == typeof(jinkf))
            {
                pncbq.joqma(writer, (jinkf) e);
                return;
            }
            if (e.GetType() == typeof(ckoqh))
            {
                mdwga.lceih(writer, (ckoqh) e);
                return;
            }
            if (e.GetType() == typeof(ogjoa))
            {
                ogzoh.oqdfb(writer, (ogjoa) e);
                return;
            }
            if (e.GetType() == typeof(shohb))
            {
                qbkcv.fpmro(writer, (shohb) e);
                return;
            }
            if (e.GetType() == typeof(ddsdg))
            {
                yrkwi.lkvni(writer, (ddsdg) e);
                return;
            }
            if (e.GetType() == typeof(imono))
            {
                tlfqp.rlrss(writer, (imono) e);
                return;
            }
            if (e.GetType() == typeof(nuozk))
            {
                ozmup.ulqfr(writer, (nuozk) e);
                return;
            }
            if (e.GetType() == typeof(gjorq))
            {
                orkni.mvsxf(writer, (gjorq) e);
                return;
            }
            if (e.GetType() == typeof(vyvpz))
            {
                pduux.aqmwh(writer, (vyvpz) e);
                return;
            }
            if (e.GetType() == typeof(oryyo))
            {
                ngtpj.hcghj(writer, (oryyo) e);
                return;
            }
            if (e.GetType() == typeof(mwanh))
            {
                niuae.ebykd(writer, (mwanh) e);
                return;
            }
            if (e.GetType() == typeof(rxbje))
            {
                uciin.bylso(writer, (rxbje) e);
                return;
            }
            if (e.GetType() == typeof(dsweu))
            {
                rdwky.ywqss(writer, (dsweu) e);
                return;
            }
            if (e.GetType() == typeof(ifxkt))
            {
                qhhed.jllwp(writer, (ifxkt) e);
                return;
            }
            if (e.GetType() == typeof(jpaix))
            {
                zxfia.ssfks(writer, (jpaix) e);
                return;
            }
            if (e.GetType() == typeof(qgwlj))
            {
                axmqu.thvve(writer, (qgwlj) e);
                return;
            }
            if (e.GetType() == typeof(olxhu))
            {
                cumrs.vuyke(writer, (olxhu) e);
                return;
            }
            if (e.GetType() == typeof(yndoc))
            {
                pzqmm.ioqwo(writer, (yndoc) e);
                return;
            }
            if (e.GetType() == typeof(yvoys))
            {
                atroy.bihyr(writer, (yvoys) e);
                return;
            }
            if (e.GetType() == typeof(isdvq))
            {
                ruqjc.zyzal(writer, (isdvq) e);
                return;
            }
            // WriteEnum itself makes no calls on the writer and opens or closes no elements. Any
            // element or attribute structure around the value comes from the caller or from the
            // typed method.
            if (e.GetType() == typeof(btthh))
            {
                gtrky.cmmdf(writer, (btthh) e);
                return;
            }
            if (e.GetType() == typeof(goeko))
            {
                varrf.mplmb(writer, (goeko) e);
                return;
            }
            if (e.GetType() == typeof(zghfd))
            {
                ougvp.qpfmu(writer, (zghfd) e);
                return;
            }
            if (e.GetType() == typeof(mdurh))
            {
                voixw.oladb(writer, (mdurh) e);
                return;
            }
            if (e.GetType() == typeof(bslxk))
            {
                chzni.zofvt(writer, (bslxk) e);
                return;
            }
            if (e.GetType() == typeof(dewur))
            {
                uhpph.ryzot(writer, (dewur) e);
                return;
            }
            if (e.GetType() == typeof(ijfak))
            {
                ohmdz.jtpgt(writer, (ijfak) e);
                return;
            }
            if (e.GetType() == typeof(dyrnm))
            {
                cyntj.sqsmw(writer, (dyrnm) e);
                return;
            }
            if (e.GetType() == typeof(ksdyd))
            {
                dehtw.pxcsy(writer, (ksdyd) e);
                return;
            }
            if (e.GetType() == typeof(rcxfa))
            {
                dfyhu.hsjxr(writer, (rcxfa) e);
                return;
            }
            if (e.GetType() == typeof(ccxjd))
            {
                oadgr.zksoy(writer, (ccxjd) e);
                return;
            }
            if (e.GetType() == typeof(psnho))
            {
                mnmhv.iwclp(writer, (psnho) e);
                return;
            }
            if (e.GetType() == typeof(npbtn))
            {
                cqzzj.metof(writer, (npbtn) e);
                return;
            }
            if (e.GetType() == typeof(dsvdx))
            {
                rhsxv.ttayu(writer, (dsvdx) e);
                return;
            }
            if (e.GetType() == typeof(rwqkz))
            {
                wdhev.xrlnc(writer, (rwqkz) e);
                return;
            }
            if (e.GetType() == typeof(fwvex))
            {
                jjzli.nxskd(writer, (fwvex) e);
                return;
            }
            if (e.GetType() == typeof(dpyrz))
            {
                ttlug.bvzhe(writer, (dpyrz) e);
                return;
            }
            if (e.GetType() == typeof(nwqzl))
            {
                npqmy.ezdtc(writer, (nwqzl) e);
                return;
            }
            if (e.GetType() == typeof(gyjay))
            {
                imlac.xkihe(writer, (gyjay) e);
                return;
            }
            if (e.GetType() == typeof(mrlkv))
            {
                cnexf.jkuhd(writer, (mrlkv) e);
                return;
            }
            // An exception thrown by a typed method is not caught here. It propagates to the
            // caller, and the return after the call is skipped.
            if (e.GetType() == typeof(lcbot))
            {
                jpfpz.cnyzq(writer, (lcbot) e);
                return;
            }
            if (e.GetType() == typeof(vqlrg))
            {
                iuxbe.ydbah(writer, (vqlrg) e);
                return;
            }
            if (e.GetType() == typeof(ubtns))
            {
                ezavb.exhba(writer, (ubtns) e);
                return;
            }
            if (e.GetType() == typeof(jsgsx))
            {
                izqzg.nrqeh(writer, (jsgsx) e);
                return;
            }
            if (e.GetType() == typeof(fyqqe))
            {
                jzqkz.kyzao(writer, (fyqqe) e);
                return;
            }
            if (e.GetType() == typeof(bxjoc))
            {
                srdkp.ihfyl(writer, (bxjoc) e);
                return;
            }
            if (e.GetType() == typeof(eiokg))
            {
                mrdmz.urjgu(writer, (eiokg) e);
                return;
            }
            if (e.GetType() == typeof(idlpt))
            {
                udrxe.geums(writer, (idlpt) e);
                return;
            }
            if (e.GetType() == typeof(lpoza))
            {
                swnhh.aznlk(writer, (lpoza) e);
                return;
            }
            if (e.GetType() == typeof(wwkrl))
            {
                wplyn.gzogc(writer, (wwkrl) e);
                return;
            }
            if (e.GetType() == typeof(nipwc))
            {
                enkto.kmecu(writer, (nipwc) e);
                return;
            }
            if (e.GetType() == typeof(nsmaw))
            {
                wjxob.yqcyw(writer, (nsmaw) e);
                return;
            }
            if (e.GetType() == typeof(rhoqp))
            {
                lpeey.fouai(writer, (rhoqp) e);
                return;
            }
            if (e.GetType() == typeof(jiyap))
            {
                bdcxf.vogvg(writer, (jiyap) e);
                return;
            }
            if (e.GetType() == typeof(uqufb))
            {
                yxatg.izipa(writer, (uqufb) e);
                return;
            }
            if (e.GetType() == typeof(bkffe))
            {
                mygye.jgbbl(writer, (bkffe) e);
                return;
            }
            if (e.GetType() == typeof(kevbv))
            {
                vsicl.dblhi(writer, (kevbv) e);
                return;
            }
            if (e.GetType() == typeof(zksvr))
            {
                ffbwp.biaqh(writer, (zksvr) e);
                return;
            }
            if (e.GetType() == typeof(wrqrh))
            {
                hrqel.pkgya(writer, (wrqrh) e);
                return;
            }
            if (e.GetType() == typeof(ppcjp))
            {
                sxywv.hnajb(writer, (ppcjp) e);
                return;
            }
            // Cost grows with position in the chain: a type matched here has already paid for
            // every earlier comparison. Moving a frequently written type toward the top lowers its
            // cost without changing which method runs for it.
            if (e.GetType() == typeof(smhsx))
            {
                kbuqf.okbvb(writer, (smhsx) e);
                return;
            }
            if (e.GetType() == typeof(koydz))
            {
                btbdw.onpwd(writer, (koydz) e);
                return;
            }
            if (e.GetType() == typeof(dtjob))
            {
                bzjyh.hokzq(writer, (dtjob) e);
                return;
            }
            if (e.GetType() == typeof(emyny))
            {
                hdzva.ztpey(writer, (emyny) e);
                return;
            }
            if (e.GetType() == typeof(xbgpl))
            {
                plein.otblk(writer, (xbgpl) e);
                return;
            }
            if (e.GetType() == typeof(jjiom))
            {
                xmruv.xbjbn(writer, (jjiom) e);
                return;
            }
            if (e.GetType() == typeof(tuvla))
            {
                wrssh.tnumk(writer, (tuvla) e);
                return;
            }
            if (e.GetType() == typeof(uvvwq))
            {
                cgmsj.kxwai(writer, (uvvwq) e);
                return;
            }
            if (e.GetType() == typeof(ripci))
            {
                uhsbf.kxmvt(writer, (ripci) e);
                return;
            }
            if (e.GetType() == typeof(ryktg))
            {
                hnhry.yrvwz(writer, (ryktg) e);
                return;
            }
            if (e.GetType() == typeof(vnkub))
            {
                wiuag.thnum(writer, (vnkub) e);
                return;
            }
            if (e.GetType() == typeof(ylwxz))
            {
                mzpkd.msuht(writer, (ylwxz) e);
                return;
            }
            if (e.GetType() == typeof(lrocu))
            {
                uszuu.slshm(writer, (lrocu) e);
                return;
            }
            if (e.GetType() == typeof(khxwg))
            {
                rhiey.xahaa(writer, (khxwg) e);
                return;
            }
            if (e.GetType() == typeof(gurkk))
            {
                nqfgh.qzndp(writer, (gurkk) e);
                return;
            }
            if (e.GetType() == typeof(pwtzk))
            {
                hzyem.cpuiy(writer, (pwtzk) e);
                return;
            }
            if (e.GetType() == typeof(rpwja))
            {
                xjcui.pjdmz(writer, (rpwja) e);
                return;
            }
            if (e.GetType() == typeof(brcjf))
            {
                poyic.afaky(writer, (brcjf) e);
                return;
            }
            if (e.GetType() == typeof(fpngo))
            {
                ilwef.eyvta(writer, (fpngo) e);
                return;
            }
            if (e.GetType() == typeof(nwyjh))
            {
                gxgev.qgica(writer, (nwyjh) e);
                return;
            }
            // Enum types missing from the chain get no fallback conversion or formatting, for
            // example through ToString. They pass through every check unmatched.
            if (e.GetType() == typeof(vxrnp))
            {
                oidic.oswfk(writer, (vxrnp) e);
                return;
            }
            if (e.GetType() == typeof(talfx))
            {
                nzziz.tqpqs(writer, (talfx) e);
                return;
            }
            if (e.GetType() == typeof(edbpa))
            {
                tqeev.izpyb(writer, (edbpa) e);
                return;
            }
            if (e.GetType() == typeof(eswqs))
            {
                gqjgk.jocgi(writer, (eswqs) e);
                return;
            }
            if (e.GetType() == typeof(jkkmg))
            {
                ckmbg.exexr(writer, (jkkmg) e);
                return;
            }
            if (e.GetType() == typeof(trpct))
            {
                rgcsx.sebwd(writer, (trpct) e);
                return;
            }
            if (e.GetType() == typeof(fwjoc))
            {
                izkti.okodh(writer, (fwjoc) e);
                return;
            }
            if (e.GetType() == typeof(etatb))
            {
                kppzr.rzrxf(writer, (etatb) e);
                return;
            }
            if (e.GetType() == typeof(lzxlt))
            {
                mpejz.abeuy(writer, (lzxlt) e);
                return;
            }
            // This is the last branch. If it also fails, the method reaches its closing brace with
            // nothing written and no exception, and the caller gets no sign that the type was
            // unhandled.
            if (e.GetType() == typeof(oalae))
            {
                izvzt.eezot(writer, (oalae) e);
                return;
            }
        }
    }
}
