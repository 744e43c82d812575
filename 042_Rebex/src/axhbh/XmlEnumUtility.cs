/*
 * Writes an enumeration value to an XmlWriter by handing it to a routine chosen for its exact
 * runtime enum type. WriteEnum compares the value's type against a fixed chain of enum types and,
 * at the first match, unboxes the value to that type. It then passes the value, with the same
 * writer, to a static method of another class. Those methods do all the writing, so this class
 * keeps no state of its own.
 */
using System;
using System.Xml;
using ppwmi;
using zsrzg;
using qskkr = System.Xml.XmlWriter;
#pragma warning disable CS8073, CS0618, CS0612, CS0693, CS8981

namespace axhbh
{
    /// <summary>
    /// Contains various utility methods for manipulating XML. 
    /// </summary>	
    internal class XmlEnumUtility
    {
        /// <summary>
        /// write the enum value 
        ///
        /// write enum value based on enum type and object value
        /// </summary>
        /// <param name="writer">XmlWriter to write XML</param>
        /// <param name="value">object to write</param>
        public static void WriteEnum(qskkr writer, Enum value)
        {
            // Each test compares value.GetType() with typeof(...) for an exact match, and the
            // first matching branch runs; because enum types cannot be derived from, this behaves
            // like an `is` check. A match casts the boxed value back to its enum type and calls
            // the paired static method with the writer. If no branch matches, the method writes
            // nothing and returns. A null value throws NullReferenceException on the first
            // GetType() call, so callers must pass a non-null enum. A new enum type needs its own
            // branch here, or its values are silently skipped.
            if (value.GetType() == typeof(nytdw))
                utcst.vnsxy(writer, (nytdw)(object)value);
            else if (value.GetType() == typeof(vlkgn))
                tmtau.mxwgd(writer, (vlkgn)(object)value);
            else if (value.GetType() == typeof(rmjlx))
                eqqzx.jzlhs(writer, (rmjlx)(object)value);
            else if (value.GetType() == typeof(ireof))
                unzmr.mrmgo(writer, (ireof)(object)value);
            else if (value.GetType() == typeof(wzqsr))
                qxzcg.kmvlr(writer, (wzqsr)(object)value);
            else if (value.GetType() == typeof(jxdpw))
                dzfei.kxoon(writer, (jxdpw)(object)value);
            else if (value.GetType() == typeof(ibglf))
                ooajq.zbikg(writer, (ibglf)(object)value);
            else if (value.GetType() == typeof(knmdj))
                xexju.wmard(writer, (knmdj)(object)value);
            else if (value.GetType() == typeof(ejtrw))
                ofpcn.rgowa(writer, (ejtrw)(object)value);
            else if (value.GetType() == typeof(obkgi))
                vpklv.drmpy(writer, (obkgi)(object)value);
            else if (value.GetType() == typeof(vawjx))
                gxedt.mdwtp(writer, (vawjx)(object)value);
            else if (value.GetType() == typeof(zkqbl))
                fdacg.lnecm(writer, (zkqbl)(object)value);
            else if (value.GetType() == typeof(lqqft))
                dvnqt.gwblb(writer, (lqqft)(object)value);
            else if (value.GetType() == typeof(xewny))
                rvarx.moikl(writer, (xewny)(object)value);
            else if (value.GetType() == typeof(hbblg))
                jjohp.afnnd(writer, (hbblg)(object)value);
            else if (value.GetType() == typeof(haful))
                lwmrm.wjpto(writer, (haful)(object)value);
            else if (value.GetType() == typeof(mbozo))
                aqdok.acvpj(writer, (mbozo)(object)value);
            else if (value.GetType() == typeof(mcskh))
                lccmg.bteqv(writer, (mcskh)(object)value);
            else if (value.GetType() == typeof(lfvmy))
                lgsqk.wbnbm(writer, (lfvmy)(object)value);
            else if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType))
                sqkod.fccmu(writer, (Rebex.Exchange.SensitivityChoicesType)(object)value);
            else if (value.GetType() == typeof(zpqji))
                ybymt.wpvzu(writer, (zpqji)(object)value);
            else if (value.GetType() == typeof(gtzyd))
                zpahw.vlymv(writer, (gtzyd)(object)value);
            else if (value.GetType() == typeof(qamxn))
                dqcxw.yabko(writer, (qamxn)(object)value);
            else if (value.GetType() == typeof(qknwk))
                ulvln.sxrdg(writer, (qknwk)(object)value);
            else if (value.GetType() == typeof(tiyve))
                rbihh.dyqzb(writer, (tiyve)(object)value);
            else if (value.GetType() == typeof(gtiac))
                ahmtz.kgtmj(writer, (gtiac)(object)value);
            else if (value.GetType() == typeof(zfqlb))
                zwulu.rjaef(writer, (zfqlb)(object)value);
            else if (value.GetType() == typeof(pdrpo))
                lbymi.jkouu(writer, (pdrpo)(object)value);
            else if (value.GetType() == typeof(ptxgw))
                huhki.rleqd(writer, (ptxgw)(object)value);
            else if (value.GetType() == typeof(zcpss))
                qervk.kcdzn(writer, (zcpss)(object)value);
            else if (value.GetType() == typeof(odzrg))
                eswpw.azgay(writer, (odzrg)(object)value);
            else if (value.GetType() == typeof(uyomo))
                kuldx.uhdpr(writer, (uyomo)(object)value);
            else if (value.GetType() == typeof(ztaya))
                sdzkk.eribp(writer, (ztaya)(object)value);
            else if (value.GetType() == typeof(xkrml))
                pzror.jrgxt(writer, (xkrml)(object)value);
            else if (value.GetType() == typeof(elqnk))
                qwfcx.qfynx(writer, (elqnk)(object)value);
            else if (value.GetType() == typeof(ajmoy))
                simkt.iywri(writer, (ajmoy)(object)value);
            else if (value.GetType() == typeof(utksp))
                dtagr.jbxdf(writer, (utksp)(object)value);
            else if (value.GetType() == typeof(pvhhy))
                vejox.xzgxz(writer, (pvhhy)(object)value);
            else if (value.GetType() == typeof(qvwss))
                dicml.ztoay(writer, (qvwss)(object)value);
            else if (value.GetType() == typeof(qqepw))
                kkluy.zidjk(writer, (qqepw)(object)value);
            else if (value.GetType() == typeof(wpfek))
                vdxwz.zzayh(writer, (wpfek)(object)value);
            else if (value.GetType() == typeof(ehgdh))
                asful.jqocy(writer, (ehgdh)(object)value);
            else if (value.GetType() == typeof(xcpel))
                bykvr.ssteb(writer, (xcpel)(object)value);
            else if (value.GetType() == typeof(ucfbk))
                rcppr.gkmpf(writer, (ucfbk)(object)value);
            else if (value.GetType() == typeof(ozqnl))
                jjfsp.nkecq(writer, (ozqnl)(object)value);
            else if (value.GetType() == typeof(uslkd))
                pfkcu.dqdhf(writer, (uslkd)(object)value);
            else if (value.GetType() == typeof(uuyjl))
                zings.nltra(writer, (uuyjl)(object)value);
            else if (value.GetType() == typeof(dvrnm))
                ysqxd.hcmib(writer, (dvrnm)(object)value);
            else if (value.GetType() == typeof(jeans))
                drfyn.weyvx(writer, (jeans)(object)value);
            else if (value.GetType() == typeof(mdugr))
                ulfxw.gedsv(writer, (mdugr)(object)value);
            else if (value.GetType() == typeof(daacm))
                jodxc.jmifc(writer, (daacm)(object)value);
            else if (value.GetType() == typeof(pdfyl))
                rdkzx.poxqc(writer, (pdfyl)(object)value);
            else if (value.GetType() == typeof(vcrxf))
                dpqcn.ghzoc(writer, (vcrxf)(object)value);
            else if (value.GetType() == typeof(ebxjb))
                heyvz.oemwg(writer, (ebxjb)(object)value);
            else if (value.GetType() == typeof(mizqs))
                ayxtu.lgtyb(writer, (mizqs)(object)value);
            else if (value.GetType() == typeof(xaend))
                jvcur.mkmop(writer, (xaend)(object)value);
            else if (value.GetType() == typeof(qfhmf))
                zthtl.kdsyy(writer, (qfhmf)(object)value);
            else if (value.GetType() == typeof(npvjj))
                hboqo.ciubt(writer, (npvjj)(object)value);
            else if (value.GetType() == typeof(rxnzk))
                ypymo.enshd(writer, (rxnzk)(object)value);
            else if (value.GetType() == typeof(uknwr))
                xuynn.iwtys(writer, (uknwr)(object)value);
            else if (value.GetType() == typeof(kdyxg))
                yzags.eyysr(writer, (kdyxg)(object)value);
            else if (value.GetType() == typeof(hmijd))
                nggnd.zyjnt(writer, (hmijd)(object)value);
            else if (value.GetType() == typeof(ozaek))
                bwkor.mfwxk(writer, (ozaek)(object)value);
            else if (value.GetType() == typeof(vrvuf))
                yfvgy.owwre(writer, (vrvuf)(object)value);
            else if (value.GetType() == typeof(kkifc))
                wckpd.hfoif(writer, (kkifc)(object)value);
            else if (value.GetType() == typeof(bpasu))
                zsvmv.gcmra(writer, (bpasu)(object)value);
            else if (value.GetType() == typeof(rkzrq))
                mwimd.qbvte(writer, (rkzrq)(object)value);
            else if (value.GetType() == typeof(tulmi))
                trppq.wpahq(writer, (tulmi)(object)value);
            else if (value.GetType() == typeof(bemar))
                egevm.ffmns(writer, (bemar)(object)value);
            else if (value.GetType() == typeof(jgefn))
                ztizz.isiqg(writer, (jgefn)(object)value);
            else if (value.GetType() == typeof(laiin))
                jzguj.corrp(writer, (laiin)(object)value);
            else if (value.GetType() == typeof(xydyd))
                jrqjw.wzfqj(writer, (xydyd)(object)value);
            else if (value.GetType() == typeof(cgpky))
                ompkr.rawpx(writer, (cgpky)(object)value);
            else if (value.GetType() == typeof(huxnt))
                rbjhy.iazrh(writer, (huxnt)(object)value);
            else if (value.GetType() == typeof(wywrk))
                xhgjl.lnkrk(writer, (wywrk)(object)value);
            else if (value.GetType() == typeof(rwloy))
                ojtxt.hscem(writer, (rwloy)(object)value);
            else if (value.GetType() == typeof(ralfa))
                pnjyj.mwvir(writer, (ralfa)(object)value);
            else if (value.GetType() == typeof(xhsml))
                emmcj.iuhqo(writer, (xhsml)(object)value);
            else if (value.GetType() == typeof(fdeyl))
                fxnmj.vrcvu(writer, (fdeyl)(object)value);
            else if (value.GetType() == typeof(vzams))
                jnfoj.redkj(writer, (vzams)(object)value);
            else if (value.GetType() == typeof(nzmwi))
                tuicv.lhkkr(writer, (nzmwi)(object)value);
            else if (value.GetType() == typeof(nvcft))
                ioqxg.uirjk(writer, (nvcft)(object)value);
            else if (value.GetType() == typeof(kmtyr))
                jvdlb.hlegg(writer, (kmtyr)(object)value);
            else if (value.GetType() == typeof(yahnn))
                cdujd.revot(writer, (yahnn)(object)value);
            else if (value.GetType() == typeof(ubloz))
                atudg.jogyx(writer, (ubloz)(object)value);
            else if (value.GetType() == typeof(ziqma))
                gifmh.eosfm(writer, (ziqma)(object)value);
            else if (value.GetType() == typeof(diwvc))
                vlfmj.xfdpp(writer, (diwvc)(object)value);
            else if (value.GetType() == typeof(cvivk))
                wxglo.dldvd(writer, (cvivk)(object)value);
            else if (value.GetType() == typeof(rimbj))
                rxujs.ynzkw(writer, (rimbj)(object)value);
            else if (value.GetType() == typeof(xgygt))
                kyhoy.paflt(writer, (xgygt)(object)value);
            else if (value.GetType() == typeof(galxb))
                rdhwr.tqczb(writer, (galxb)(object)value);
            else if (value.GetType() == typeof(ecszy))
                tbgob.burlw(writer, (ecszy)(object)value);
            else if (value.GetType() == typeof(hkdmp))
                oeqsk.ytpbw(writer, (hkdmp)(object)value);
            else if (value.GetType() == typeof(cwhfx))
                fdcpe.pmrxf(writer, (cwhfx)(object)value);
            else if (value.GetType() == typeof(kqull))
                wjnjd.zqyyq(writer, (kqull)(object)value);
            else if (value.GetType() == typeof(foptu))
                kuvnj.ftubg(writer, (foptu)(object)value);
            else if (value.GetType() == typeof(fkkiq))
                udhnx.mvcma(writer, (fkkiq)(object)value);
            else if (value.GetType() == typeof(ismyp))
                pljso.etypd(writer, (ismyp)(object)value);
            else if (value.GetType() == typeof(noype))
                zplwu.dykns(writer, (noype)(object)value);
            else if (value.GetType() == typeof(vzluo))
                ttphx.hkbri(writer, (vzluo)(object)value);
            else if (value.GetType() == typeof(gzthm))
                wiopy.kllcd(writer, (gzthm)(object)value);
            else if (value.GetType() == typeof(nihpz))
                pxktb.fdljd(writer, (nihpz)(object)value);
            else if (value.GetType() == typeof(aqyrz))
                xsink.oecwo(writer, (aqyrz)(object)value);
            else if (value.GetType() == typeof(fddhw))
                bnxec.nhifl(writer, (fddhw)(object)value);
            else if (value.GetType() == typeof(hvdxz))
                kmhpj.oyepn(writer, (hvdxz)(object)value);
            else if (value.GetType() == typeof(simhg))
                fehbh.szjna(writer, (simhg)(object)value);
            else if (value.GetType() == typeof(jewhl))
                czewg.kiroj(writer, (jewhl)(object)value);
            else if (value.GetType() == typeof(mxjfy))
                mtpzb.owixt(writer, (mxjfy)(object)value);
            else if (value.GetType() == typeof(ydiov))
                mxsbd.cjrvb(writer, (ydiov)(object)value);
            else if (value.GetType() == typeof(tadqa))
                edzpz.ggtdp(writer, (tadqa)(object)value);
            else if (value.GetType() == typeof(ldnzy))
                mbmkv.zlqux(writer, (ldnzy)(object)value);
            else if (value.GetType() == typeof(kstcf))
                njndo.wkbbl(writer, (kstcf)(object)value);
            else if (value.GetType() == typeof(gaurq))
                vbcsd.qrvli(writer, (gaurq)(object)value);
            else if (value.GetType() == typeof(lwjpp))
                wxzcs.owtfw(writer, (lwjpp)(object)value);
            else if (value.GetType() == typeof(dhnjl))
                seqez.mejur(writer, (dhnjl)(object)value);
            else if (value.GetType() == typeof(ouztu))
                hrduw.uxeeh(writer, (ouztu)(object)value);
            else if (value.GetType() == typeof(gwckt))
                dfwbv.pmeem(writer, (gwckt)(object)value);
            else if (value.GetType() == typeof(butae))
                amtty.pgmyc(writer, (butae)(object)value);
            else if (value.GetType() == typeof(jetyq))
                ybumr.hyhaw(writer, (jetyq)(object)value);
            else if (value.GetType() == typeof(xtvdy))
                tatxp.nfwod(writer, (xtvdy)(object)value);
            else if (value.GetType() == typeof(dxqlx))
                kowwn.pxifh(writer, (dxqlx)(object)value);
            else if (value.GetType() == typeof(snhsf))
                wmtue.wtzko(writer, (snhsf)(object)value);
            else if (value.GetType() == typeof(dtbhq))
                yqqkf.mtzld(writer, (dtbhq)(object)value);
            else if (value.GetType() == typeof(ztgto))
                vqvwb.xvqhz(writer, (ztgto)(object)value);
            else if (value.GetType() == typeof(xkqzn))
                undml.bhxxk(writer, (xkqzn)(object)value);
            else if (value.GetType() == typeof(joyxf))
                owdoy.xtowo(writer, (joyxf)(object)value);
            else if (value.GetType() == typeof(jfqas))
                amjhx.myexh(writer, (jfqas)(object)value);
            else if (value.GetType() == typeof(ftfpu))
                coqxm.wxuoa(writer, (ftfpu)(object)value);

        }

    }
}
