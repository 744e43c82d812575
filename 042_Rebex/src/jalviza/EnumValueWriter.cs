/*
 * Writes a boxed enum value to an XmlWriter by finding the handler for its exact runtime type and
 * passing the writer and the unboxed value to it. The writer is handed on unchanged, so the
 * element or attribute context the caller has opened when calling decides where the handler's
 * output lands. WriteEnum itself writes nothing. A value whose type has no branch is skipped
 * silently.
 */
using System;

namespace jalviza
{
    /// <summary>
    /// Has one static method and no fields, so calls share no state and need no instance or setup
    /// first.
    /// </summary>
    class EnumValueWriter
    {
        /// <summary>
        /// Compares obj.GetType() against each known enum type in turn and calls the first branch
        /// that matches. A null obj throws NullReferenceException on the first GetType call, before
        /// anything is written. Because the test is exact type equality and each type appears in a
        /// single branch, branch order decides only how many comparisons run, not which handler is
        /// chosen. Each comparison calls GetType again, so a type far down the chain costs more
        /// checks. If no branch matches, the method returns without writing or throwing, so a
        /// caller cannot tell that the value was dropped.
        /// </summary>
        public static void WriteEnum(System.Xml.XmlWriter xml_writer, Enum obj)
        {
            // Each branch casts through System.Object, which unboxes obj to the concrete enum type
            // that the same branch has just confirmed, so the cast cannot fail. For example, a
            // boxed qrshd value matches here, is unboxed to qrshd, and goes to aonji.kiddz with
            // the same writer. To support a new enum type, add a branch that pairs its typeof
            // check with its own writer call. Without one, values of that type never reach any
            // writer.
            if (obj.GetType() == typeof(qrshd))
                aonji.kiddz(xml_writer, (qrshd)(System.Object)obj);
            else if (obj.GetType() == typeof(hdedz))
                akrfy.exuav(xml_writer, (hdedz)(System.Object)obj);
            else if (obj.GetType() == typeof(lgvpn))
                kqtae.qtbuo(xml_writer, (lgvpn)(System.Object)obj);
            else if (obj.GetType() == typeof(uvdbl))
                iwjzy.zxvch(xml_writer, (uvdbl)(System.Object)obj);
            else if (obj.GetType() == typeof(xfggm))
                hvkax.catqf(xml_writer, (xfggm)(System.Object)obj);
            else if (obj.GetType() == typeof(lfyrf))
                uetnd.sjqrt(xml_writer, (lfyrf)(System.Object)obj);
            else if (obj.GetType() == typeof(naqsm))
                ovjig.qphtv(xml_writer, (naqsm)(System.Object)obj);
            else if (obj.GetType() == typeof(ssrzt))
                psxph.vxkxr(xml_writer, (ssrzt)(System.Object)obj);
            else if (obj.GetType() == typeof(qbspk))
                lnium.daxge(xml_writer, (qbspk)(System.Object)obj);
            else if (obj.GetType() == typeof(tzwum))
                cojht.uuouy(xml_writer, (tzwum)(System.Object)obj);
            else if (obj.GetType() == typeof(eohfc))
                lzldg.kvssq(xml_writer, (eohfc)(System.Object)obj);
            else if (obj.GetType() == typeof(yxmel))
                bghqj.enayf(xml_writer, (yxmel)(System.Object)obj);
            else if (obj.GetType() == typeof(rpcll))
                lmwex.qxfen(xml_writer, (rpcll)(System.Object)obj);
            else if (obj.GetType() == typeof(lmlky))
                njxxq.hukbp(xml_writer, (lmlky)(System.Object)obj);
            else if (obj.GetType() == typeof(dfxyi))
                laezg.ggsvv(xml_writer, (dfxyi)(System.Object)obj);
            else if (obj.GetType() == typeof(hfomh))
                taywe.rpffb(xml_writer, (hfomh)(System.Object)obj);
            else if (obj.GetType() == typeof(iaglv))
                zvvmt.zavcn(xml_writer, (iaglv)(System.Object)obj);
            else if (obj.GetType() == typeof(vepls))
                twaiy.qxdxj(xml_writer, (vepls)(System.Object)obj);
            else if (obj.GetType() == typeof(nahno))
                gnfhr.nwhvr(xml_writer, (nahno)(System.Object)obj);
            else if (obj.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType))
                pnwac.fgodm(xml_writer, (Rebex.Exchange.SensitivityChoicesType)(System.Object)obj);
            else if (obj.GetType() == typeof(embtw))
                qksug.lwwea(xml_writer, (embtw)(System.Object)obj);
            else if (obj.GetType() == typeof(xlpol))
                ufrni.msbxn(xml_writer, (xlpol)(System.Object)obj);
            else if (obj.GetType() == typeof(jydpo))
                zvhvp.pxbio(xml_writer, (jydpo)(System.Object)obj);
            else if (obj.GetType() == typeof(xhxmq))
                xqisr.bsrxm(xml_writer, (xhxmq)(System.Object)obj);
            else if (obj.GetType() == typeof(hjusp))
                ehghm.xxmpb(xml_writer, (hjusp)(System.Object)obj);
            else if (obj.GetType() == typeof(cyaaq))
                fgggi.arfrk(xml_writer, (cyaaq)(System.Object)obj);
            else if (obj.GetType() == typeof(knokn))
                pbsds.izbpv(xml_writer, (knokn)(System.Object)obj);
            else if (obj.GetType() == typeof(jhnlh))
                vkoti.izvgl(xml_writer, (jhnlh)(System.Object)obj);
            else if (obj.GetType() == typeof(kagjc))
                nzwhw.liohf(xml_writer, (kagjc)(System.Object)obj);
            else if (obj.GetType() == typeof(qkklt))
                psxpt.epyow(xml_writer, (qkklt)(System.Object)obj);
            else if (obj.GetType() == typeof(ujizx))
                nyocb.wkfuc(xml_writer, (ujizx)(System.Object)obj);
            else if (obj.GetType() == typeof(hhecp))
                rmgtp.aklvi(xml_writer, (hhecp)(System.Object)obj);
            else if (obj.GetType() == typeof(voyqt))
                btpcu.uchyh(xml_writer, (voyqt)(System.Object)obj);
            else if (obj.GetType() == typeof(ttaop))
                ikmgk.eldme(xml_writer, (ttaop)(System.Object)obj);
            else if (obj.GetType() == typeof(bekwn))
                scifq.giamh(xml_writer, (bekwn)(System.Object)obj);
            else if (obj.GetType() == typeof(slelp))
                pgcuc.uxnqc(xml_writer, (slelp)(System.Object)obj);
            else if (obj.GetType() == typeof(yncaf))
                qjwyu.hdvmc(xml_writer, (yncaf)(System.Object)obj);
            else if (obj.GetType() == typeof(xcisu))
                qwvia.ikotx(xml_writer, (xcisu)(System.Object)obj);
            else if (obj.GetType() == typeof(stiqt))
                cqnym.oasow(xml_writer, (stiqt)(System.Object)obj);
            else if (obj.GetType() == typeof(nujtb))
                pxrjg.miorq(xml_writer, (nujtb)(System.Object)obj);
            else if (obj.GetType() == typeof(kodnm))
                eswas.gazyn(xml_writer, (kodnm)(System.Object)obj);
            else if (obj.GetType() == typeof(udazq))
                zhuzn.xhbjc(xml_writer, (udazq)(System.Object)obj);
            else if (obj.GetType() == typeof(hlzuv))
                bnxte.fiarl(xml_writer, (hlzuv)(System.Object)obj);
            else if (obj.GetType() == typeof(jejph))
                byuke.aeuoq(xml_writer, (jejph)(System.Object)obj);
            else if (obj.GetType() == typeof(ollrr))
                iiktx.kbiib(xml_writer, (ollrr)(System.Object)obj);
            else if (obj.GetType() == typeof(tdiqh))
                cvoly.csnfd(xml_writer, (tdiqh)(System.Object)obj);
            else if (obj.GetType() == typeof(fwmtv))
                kkmgn.kysvk(xml_writer, (fwmtv)(System.Object)obj);
            else if (obj.GetType() == typeof(ztipq))
                xxngf.epwjv(xml_writer, (ztipq)(System.Object)obj);
            else if (obj.GetType() == typeof(pqkbv))
                iuxwk.domoh(xml_writer, (pqkbv)(System.Object)obj);
            else if (obj.GetType() == typeof(rzvbx))
                uyima.kxgrs(xml_writer, (rzvbx)(System.Object)obj);
            else if (obj.GetType() == typeof(tqoog))
                calki.gplhd(xml_writer, (tqoog)(System.Object)obj);
            else if (obj.GetType() == typeof(fpqjk))
                jtgjt.rgdpv(xml_writer, (fpqjk)(System.Object)obj);
            else if (obj.GetType() == typeof(eymvg))
                fwfft.mixgy(xml_writer, (eymvg)(System.Object)obj);
            else if (obj.GetType() == typeof(dsezo))
                imhcr.wvrsw(xml_writer, (dsezo)(System.Object)obj);
            else if (obj.GetType() == typeof(tubju))
                zifiw.btscr(xml_writer, (tubju)(System.Object)obj);
            else if (obj.GetType() == typeof(oadjk))
                wcjbz.boywn(xml_writer, (oadjk)(System.Object)obj);
            else if (obj.GetType() == typeof(vnqae))
                obtaw.puzag(xml_writer, (vnqae)(System.Object)obj);
            else if (obj.GetType() == typeof(dntfw))
                wqphf.cunrf(xml_writer, (dntfw)(System.Object)obj);
            else if (obj.GetType() == typeof(vsyeb))
                kactg.ehwfi(xml_writer, (vsyeb)(System.Object)obj);
            else if (obj.GetType() == typeof(vzqjc))
                cfxuv.grzyt(xml_writer, (vzqjc)(System.Object)obj);
            else if (obj.GetType() == typeof(jyrbw))
                vbprb.cbzar(xml_writer, (jyrbw)(System.Object)obj);
            else if (obj.GetType() == typeof(bjjnk))
                fiyug.zabvr(xml_writer, (bjjnk)(System.Object)obj);
            else if (obj.GetType() == typeof(qphuu))
                sacvg.bonnd(xml_writer, (qphuu)(System.Object)obj);
            else if (obj.GetType() == typeof(zctbe))
                hucgu.xzlcv(xml_writer, (zctbe)(System.Object)obj);
            else if (obj.GetType() == typeof(quydf))
                gbata.eczab(xml_writer, (quydf)(System.Object)obj);
            else if (obj.GetType() == typeof(wriux))
                knfba.fmgxc(xml_writer, (wriux)(System.Object)obj);
            else if (obj.GetType() == typeof(dryhj))
                zlvdc.naaax(xml_writer, (dryhj)(System.Object)obj);
            else if (obj.GetType() == typeof(pvbsw))
                qoxuh.bhrci(xml_writer, (pvbsw)(System.Object)obj);
            else if (obj.GetType() == typeof(ktqrs))
                vuvfu.swpul(xml_writer, (ktqrs)(System.Object)obj);
            else if (obj.GetType() == typeof(gjuam))
                utxtx.cnnfw(xml_writer, (gjuam)(System.Object)obj);
            else if (obj.GetType() == typeof(cchsd))
                hriex.wzytm(xml_writer, (cchsd)(System.Object)obj);
            else if (obj.GetType() == typeof(zivbg))
                ldkqp.ohqnr(xml_writer, (zivbg)(System.Object)obj);
            else if (obj.GetType() == typeof(zpgnr))
                mxssx.sbulq(xml_writer, (zpgnr)(System.Object)obj);
            else if (obj.GetType() == typeof(scgis))
                cbcwu.lmftt(xml_writer, (scgis)(System.Object)obj);
            else if (obj.GetType() == typeof(oftco))
                dnjkg.vrnjh(xml_writer, (oftco)(System.Object)obj);
            else if (obj.GetType() == typeof(xgqsp))
                ceyik.mrbio(xml_writer, (xgqsp)(System.Object)obj);
            else if (obj.GetType() == typeof(qfwpc))
                argqf.vxupq(xml_writer, (qfwpc)(System.Object)obj);
            else if (obj.GetType() == typeof(hhlih))
                qbiyg.sbcyr(xml_writer, (hhlih)(System.Object)obj);
            else if (obj.GetType() == typeof(eheip))
                pstus.gzllr(xml_writer, (eheip)(System.Object)obj);
            else if (obj.GetType() == typeof(jlijk))
                jrbsw.ikrfk(xml_writer, (jlijk)(System.Object)obj);
            else if (obj.GetType() == typeof(ywzhc))
                kszxl.cnoxf(xml_writer, (ywzhc)(System.Object)obj);
            else if (obj.GetType() == typeof(uqgvo))
                lvvbx.vefsg(xml_writer, (uqgvo)(System.Object)obj);
            else if (obj.GetType() == typeof(mwdue))
                fjoqz.yltsk(xml_writer, (mwdue)(System.Object)obj);
            else if (obj.GetType() == typeof(rkjdq))
                rhsbr.yaauf(xml_writer, (rkjdq)(System.Object)obj);
            else if (obj.GetType() == typeof(plqrs))
                klopw.wyxbb(xml_writer, (plqrs)(System.Object)obj);
            else if (obj.GetType() == typeof(bynfy))
                cstnh.ddtpj(xml_writer, (bynfy)(System.Object)obj);
            else if (obj.GetType() == typeof(eghnz))
                uaicz.jzeuy(xml_writer, (eghnz)(System.Object)obj);
            else if (obj.GetType() == typeof(umxcl))
                fkulv.szdyg(xml_writer, (umxcl)(System.Object)obj);
            else if (obj.GetType() == typeof(otsgm))
                dscnz.mgxzn(xml_writer, (otsgm)(System.Object)obj);
            else if (obj.GetType() == typeof(gxnfc))
                kmtew.btykc(xml_writer, (gxnfc)(System.Object)obj);
            else if (obj.GetType() == typeof(pxlpy))
                cifis.gfecs(xml_writer, (pxlpy)(System.Object)obj);
            else if (obj.GetType() == typeof(cwgyr))
                uaflm.vrcjt(xml_writer, (cwgyr)(System.Object)obj);
            else if (obj.GetType() == typeof(edfbc))
                aymfx.myxak(xml_writer, (edfbc)(System.Object)obj);
            else if (obj.GetType() == typeof(fwxwz))
                lkcta.odnji(xml_writer, (fwxwz)(System.Object)obj);
            else if (obj.GetType() == typeof(cvhyj))
                yzvbw.dkaam(xml_writer, (cvhyj)(System.Object)obj);
            else if (obj.GetType() == typeof(kexaq))
                owdbg.ihbln(xml_writer, (kexaq)(System.Object)obj);
            else if (obj.GetType() == typeof(mfaxs))
                smtqp.mwhiv(xml_writer, (mfaxs)(System.Object)obj);
            else if (obj.GetType() == typeof(qlwkw))
                thege.oeqxj(xml_writer, (qlwkw)(System.Object)obj);
            else if (obj.GetType() == typeof(skczj))
                ssbfh.uykiv(xml_writer, (skczj)(System.Object)obj);
            else if (obj.GetType() == typeof(qstoy))
                iyduf.tlfpd(xml_writer, (qstoy)(System.Object)obj);
            else if (obj.GetType() == typeof(fngru))
                hmbji.eqnyk(xml_writer, (fngru)(System.Object)obj);
            else if (obj.GetType() == typeof(whzqy))
                qbwdf.ddfyq(xml_writer, (whzqy)(System.Object)obj);
            else if (obj.GetType() == typeof(xizpu))
                wpgjk.jpdwe(xml_writer, (xizpu)(System.Object)obj);
            else if (obj.GetType() == typeof(rykfj))
                wchxa.xkowi(xml_writer, (rykfj)(System.Object)obj);
            else if (obj.GetType() == typeof(dldxh))
                sgjny.etrca(xml_writer, (dldxh)(System.Object)obj);
            else if (obj.GetType() == typeof(lyiya))
                tnsha.xpnae(xml_writer, (lyiya)(System.Object)obj);
            else if (obj.GetType() == typeof(ydegp))
                wftpr.fpkjz(xml_writer, (ydegp)(System.Object)obj);
            else if (obj.GetType() == typeof(bwswr))
                cazyv.zvsxj(xml_writer, (bwswr)(System.Object)obj);
            else if (obj.GetType() == typeof(zvitx))
                fhlck.segax(xml_writer, (zvitx)(System.Object)obj);
            else if (obj.GetType() == typeof(vcnyc))
                vlpfp.pqzfc(xml_writer, (vcnyc)(System.Object)obj);
            else if (obj.GetType() == typeof(fjokm))
                huysc.jqyom(xml_writer, (fjokm)(System.Object)obj);
            else if (obj.GetType() == typeof(sceuq))
                tjqcu.zwyma(xml_writer, (sceuq)(System.Object)obj);
            else if (obj.GetType() == typeof(gdiol))
                xjbug.kzvuh(xml_writer, (gdiol)(System.Object)obj);
            else if (obj.GetType() == typeof(zczpd))
                wqtgi.ssdva(xml_writer, (zczpd)(System.Object)obj);
            else if (obj.GetType() == typeof(yyuds))
                typld.radfy(xml_writer, (yyuds)(System.Object)obj);
            else if (obj.GetType() == typeof(vkeyw))
                rndqo.mgtkf(xml_writer, (vkeyw)(System.Object)obj);
            else if (obj.GetType() == typeof(xweyl))
                bgysk.ydidc(xml_writer, (xweyl)(System.Object)obj);
            else if (obj.GetType() == typeof(elkfx))
                sydpb.soesh(xml_writer, (elkfx)(System.Object)obj);
            else if (obj.GetType() == typeof(zvucf))
                fjluj.cztrc(xml_writer, (zvucf)(System.Object)obj);
            else if (obj.GetType() == typeof(aosgg))
                lbmpv.ovgaf(xml_writer, (aosgg)(System.Object)obj);
            else if (obj.GetType() == typeof(wfxzy))
                onlqr.nsvnm(xml_writer, (wfxzy)(System.Object)obj);
            else if (obj.GetType() == typeof(sgpkj))
                tzwyj.mgbpk(xml_writer, (sgpkj)(System.Object)obj);
            else if (obj.GetType() == typeof(msgjx))
                rkfab.tzguo(xml_writer, (msgjx)(System.Object)obj);
            else if (obj.GetType() == typeof(yedrq))
                gpzjc.sdktj(xml_writer, (yedrq)(System.Object)obj);
            else if (obj.GetType() == typeof(mmznx))
                jwnrr.netos(xml_writer, (mmznx)(System.Object)obj);
            else if (obj.GetType() == typeof(ccmap))
                nxicm.sxbqq(xml_writer, (ccmap)(System.Object)obj);
            else if (obj.GetType() == typeof(aqktg))
                jqgxj.zzxkw(xml_writer, (aqktg)(System.Object)obj);
            else if (obj.GetType() == typeof(ykpym))
                ubcul.kpviu(xml_writer, (ykpym)(System.Object)obj);
        }
    }
}
