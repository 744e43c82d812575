/*
 * Writes an enum value to XML by checking its exact runtime type against a fixed chain of enum
 * types and handing the writer and the value to the static method paired with that type. The first
 * test that matches wins. If no test matches, the method returns without touching the writer. A
 * value of a later type in the chain has to fail every earlier comparison first, so lookup cost
 * grows with its position.
 */
using System;
using System.Xml;
using Rebex.Exchange;
namespace freep
{
    /// <summary>
    /// Encapsulates code required to serialize enum values to XML.
    /// </summary>
    internal class EnumSerializer
    {
        /// <summary>
        /// Serializes an enum value.
        /// </summary>
        /// <param name="writer">Xml writer to write the enum to.</param>
        /// <param name="value">Value to write to the writer.</param>
        public static void Serialize(XmlWriter writer, Enum value)
        {
            // Each branch compares the exact runtime type with "==", so a value only reaches a
            // handler written for precisely its enum type. Once a type has matched, the cast that
            // follows only unboxes the Enum to that type and cannot fail. For example, a
            // SensitivityChoicesType value fails every earlier comparison and is then passed to
            // glowe.wrfkl. A null value throws NullReferenceException at this first GetType call,
            // before any handler runs.
            if (value.GetType() == typeof(xplps))
                mmoyp.aupid(writer, (xplps)value);
            else if (value.GetType() == typeof(vwvdi))
                bxsrf.ewqid(writer, (vwvdi)value);
            else if (value.GetType() == typeof(ooxma))
                lzfmd.nxdnp(writer, (ooxma)value);
            else if (value.GetType() == typeof(edruv))
                eyhvs.rnfxx(writer, (edruv)value);
            else if (value.GetType() == typeof(ezsha))
                vuydz.aqqam(writer, (ezsha)value);
            else if (value.GetType() == typeof(zuoho))
                tdqwb.yzvjl(writer, (zuoho)value);
            else if (value.GetType() == typeof(vewjn))
                inavy.qjbee(writer, (vewjn)value);
            else if (value.GetType() == typeof(ilmsf))
                zsxpd.dvtxt(writer, (ilmsf)value);
            else if (value.GetType() == typeof(rhadf))
                hvoxb.hinfd(writer, (rhadf)value);
            else if (value.GetType() == typeof(pusuc))
                jqaat.mvmsl(writer, (pusuc)value);
            else if (value.GetType() == typeof(tbryb))
                spzjl.fdzbe(writer, (tbryb)value);
            else if (value.GetType() == typeof(qnurd))
                bemiw.cetch(writer, (qnurd)value);
            else if (value.GetType() == typeof(zoqul))
                tlklu.vrvaw(writer, (zoqul)value);
            else if (value.GetType() == typeof(vtapf))
                evwet.osvri(writer, (vtapf)value);
            else if (value.GetType() == typeof(bbsod))
                jomsc.ylczk(writer, (bbsod)value);
            else if (value.GetType() == typeof(fewsh))
                jetoq.nthys(writer, (fewsh)value);
            else if (value.GetType() == typeof(ngmcs))
                ovfkx.iepvw(writer, (ngmcs)value);
            else if (value.GetType() == typeof(yncjp))
                reqtz.ugexm(writer, (yncjp)value);
            else if (value.GetType() == typeof(zzopf))
                bkero.omibz(writer, (zzopf)value);
            else if (value.GetType() == typeof(SensitivityChoicesType))
                glowe.wrfkl(writer, (SensitivityChoicesType)value);
            else if (value.GetType() == typeof(svbvk))
                tgzxu.ekdep(writer, (svbvk)value);
            else if (value.GetType() == typeof(isakn))
                bhksv.qcqwe(writer, (isakn)value);
            else if (value.GetType() == typeof(ctjer))
                rhoco.aehsl(writer, (ctjer)value);
            else if (value.GetType() == typeof(mojwp))
                qgrms.fzrhu(writer, (mojwp)value);
            else if (value.GetType() == typeof(jxfku))
                zyhkp.jtzsy(writer, (jxfku)value);
            else if (value.GetType() == typeof(iapwd))
                yqxkn.lokpl(writer, (iapwd)value);
            else if (value.GetType() == typeof(ctfip))
                zhohi.ccmzd(writer, (ctfip)value);
            else if (value.GetType() == typeof(suzug))
                iruia.djxtd(writer, (suzug)value);
            else if (value.GetType() == typeof(tdvkb))
                qgqlw.bpgxm(writer, (tdvkb)value);
            else if (value.GetType() == typeof(ewlps))
                zlwjb.rpfxh(writer, (ewlps)value);
            else if (value.GetType() == typeof(edzdx))
                ftxbm.zwqoq(writer, (edzdx)value);
            else if (value.GetType() == typeof(hbwvs))
                qkdmx.fosdt(writer, (hbwvs)value);
            else if (value.GetType() == typeof(rflky))
                oboog.ugbci(writer, (rflky)value);
            else if (value.GetType() == typeof(xcxkz))
                yughm.pyfgv(writer, (xcxkz)value);
            else if (value.GetType() == typeof(ltwna))
                vbtgo.banyu(writer, (ltwna)value);
            else if (value.GetType() == typeof(ujpbu))
                bdwgw.lfiex(writer, (ujpbu)value);
            else if (value.GetType() == typeof(frwbr))
                nbnfg.mqjqk(writer, (frwbr)value);
            else if (value.GetType() == typeof(cacfu))
                rdxzn.wlcnw(writer, (cacfu)value);
            else if (value.GetType() == typeof(prnwn))
                lbxgu.esgtv(writer, (prnwn)value);
            else if (value.GetType() == typeof(ikqzx))
                cvhbo.bbtng(writer, (ikqzx)value);
            else if (value.GetType() == typeof(amrhl))
                vyztz.gedig(writer, (amrhl)value);
            else if (value.GetType() == typeof(rdyiz))
                xvkor.gfoij(writer, (rdyiz)value);
            else if (value.GetType() == typeof(qcult))
                ucmfo.ldltb(writer, (qcult)value);
            else if (value.GetType() == typeof(cxtit))
                siror.tbdxt(writer, (cxtit)value);
            else if (value.GetType() == typeof(gerkj))
                dvnoo.hpqoe(writer, (gerkj)value);
            else if (value.GetType() == typeof(rcppa))
                toejl.dkhwi(writer, (rcppa)value);
            else if (value.GetType() == typeof(txfsq))
                fqyve.akhfv(writer, (txfsq)value);
            else if (value.GetType() == typeof(zmqmz))
                xeemk.kebyi(writer, (zmqmz)value);
            else if (value.GetType() == typeof(barzl))
                ymifx.wlotp(writer, (barzl)value);
            else if (value.GetType() == typeof(uueax))
                bemqo.axfyo(writer, (uueax)value);
            else if (value.GetType() == typeof(qripn))
                ovrwr.yfawc(writer, (qripn)value);
            else if (value.GetType() == typeof(cdwjh))
                wrwga.lsurn(writer, (cdwjh)value);
            else if (value.GetType() == typeof(ybqik))
                iphkk.swzob(writer, (ybqik)value);
            else if (value.GetType() == typeof(wjotk))
                nlzmt.wldpx(writer, (wjotk)value);
            else if (value.GetType() == typeof(jsack))
                ebkiz.cosgd(writer, (jsack)value);
            else if (value.GetType() == typeof(hixoi))
                zxcwb.ygnef(writer, (hixoi)value);
            else if (value.GetType() == typeof(wvphu))
                mdxca.tqzhp(writer, (wvphu)value);
            else if (value.GetType() == typeof(jvwvy))
                owplz.bhglf(writer, (jvwvy)value);
            else if (value.GetType() == typeof(qsfst))
                gtxqp.yccgn(writer, (qsfst)value);
            else if (value.GetType() == typeof(xzcih))
                ocjbc.cicyt(writer, (xzcih)value);
            else if (value.GetType() == typeof(aipat))
                cwjch.binlk(writer, (aipat)value);
            else if (value.GetType() == typeof(mxyzc))
                qnjgu.lsmjl(writer, (mxyzc)value);
            else if (value.GetType() == typeof(pcfvh))
                ubccb.zgxat(writer, (pcfvh)value);
            else if (value.GetType() == typeof(qlnhl))
                mrecp.aujln(writer, (qlnhl)value);
            else if (value.GetType() == typeof(sankk))
                qorja.lgdne(writer, (sankk)value);
            else if (value.GetType() == typeof(gnzvj))
                zstzo.kqhdb(writer, (gnzvj)value);
            else if (value.GetType() == typeof(ldpsr))
                amoni.jtcbr(writer, (ldpsr)value);
            else if (value.GetType() == typeof(tkril))
                bzgai.krdhy(writer, (tkril)value);
            else if (value.GetType() == typeof(absch))
                txstl.wpmcw(writer, (absch)value);
            else if (value.GetType() == typeof(xbsab))
                yaghs.oqetq(writer, (xbsab)value);
            else if (value.GetType() == typeof(yzwty))
                lnuzk.vikot(writer, (yzwty)value);
            else if (value.GetType() == typeof(mkngg))
                wqtvv.akdnp(writer, (mkngg)value);
            else if (value.GetType() == typeof(cksti))
                cviqi.nwjmu(writer, (cksti)value);
            else if (value.GetType() == typeof(geupm))
                urbgf.aksap(writer, (geupm)value);
            else if (value.GetType() == typeof(ocfyz))
                zyxjl.buxmf(writer, (ocfyz)value);
            else if (value.GetType() == typeof(giqih))
                oimxr.ndgjb(writer, (giqih)value);
            else if (value.GetType() == typeof(bhwcr))
                kmrxl.jmfnf(writer, (bhwcr)value);
            else if (value.GetType() == typeof(levud))
                mqtjg.ogvht(writer, (levud)value);
            else if (value.GetType() == typeof(jeqmu))
                alhvs.tbavu(writer, (jeqmu)value);
            else if (value.GetType() == typeof(crqtd))
                tjwcf.thtsg(writer, (crqtd)value);
            else if (value.GetType() == typeof(hrxho))
                kejka.ukvsq(writer, (hrxho)value);
            else if (value.GetType() == typeof(gsbxn))
                nxhwg.gmazu(writer, (gsbxn)value);
            else if (value.GetType() == typeof(hevlp))
                ovzob.tkxnl(writer, (hevlp)value);
            else if (value.GetType() == typeof(gebqa))
                dmedf.rywmk(writer, (gebqa)value);
            else if (value.GetType() == typeof(jrlry))
                ddmvf.zqlcd(writer, (jrlry)value);
            else if (value.GetType() == typeof(yjnsd))
                tcsee.liulq(writer, (yjnsd)value);
            else if (value.GetType() == typeof(wazyz))
                rwakm.sisyi(writer, (wazyz)value);
            else if (value.GetType() == typeof(rugse))
                cdxnn.ipxrt(writer, (rugse)value);
            else if (value.GetType() == typeof(jtntq))
                qmfzc.kcjok(writer, (jtntq)value);
            else if (value.GetType() == typeof(oknyy))
                hnoyo.xvwtp(writer, (oknyy)value);
            else if (value.GetType() == typeof(ixwkl))
                hxrqm.sofpu(writer, (ixwkl)value);
            else if (value.GetType() == typeof(fqqmr))
                updwt.rbedh(writer, (fqqmr)value);
            else if (value.GetType() == typeof(ggtuz))
                lsklz.oryrv(writer, (ggtuz)value);
            else if (value.GetType() == typeof(nxfra))
                kzzat.ypqal(writer, (nxfra)value);
            else if (value.GetType() == typeof(meswr))
                mkqga.sator(writer, (meswr)value);
            else if (value.GetType() == typeof(rqaxb))
                ykjal.rpfwp(writer, (rqaxb)value);
            else if (value.GetType() == typeof(yidcv))
                isglu.jutsf(writer, (yidcv)value);
            else if (value.GetType() == typeof(tsljc))
                ibeue.mqorc(writer, (tsljc)value);
            else if (value.GetType() == typeof(uyrxz))
                ercqq.quaej(writer, (uyrxz)value);
            else if (value.GetType() == typeof(glqcg))
                eumpw.ucrzo(writer, (glqcg)value);
            else if (value.GetType() == typeof(yqvdh))
                cqxvd.jxmbe(writer, (yqvdh)value);
            else if (value.GetType() == typeof(kpmmv))
                wueue.uktvz(writer, (kpmmv)value);
            else if (value.GetType() == typeof(fjdni))
                xdjjh.alwaz(writer, (fjdni)value);
            else if (value.GetType() == typeof(lzcgc))
                gfgwt.pcodi(writer, (lzcgc)value);
            else if (value.GetType() == typeof(qwlje))
                ncjmj.vjklh(writer, (qwlje)value);
            else if (value.GetType() == typeof(qwdww))
                vvzvv.mkgsx(writer, (qwdww)value);
            else if (value.GetType() == typeof(kpxgn))
                xqbvr.eyjwb(writer, (kpxgn)value);
            else if (value.GetType() == typeof(ucunc))
                xampg.fxukj(writer, (ucunc)value);
            else if (value.GetType() == typeof(ipyrd))
                lulfu.erbbg(writer, (ipyrd)value);
            else if (value.GetType() == typeof(bhlqd))
                zceul.ycyek(writer, (bhlqd)value);
            else if (value.GetType() == typeof(phlea))
                euton.cupgm(writer, (phlea)value);
            else if (value.GetType() == typeof(nxigw))
                mrbwc.jrgiw(writer, (nxigw)value);
            else if (value.GetType() == typeof(iytcd))
                zuljr.srnki(writer, (iytcd)value);
            else if (value.GetType() == typeof(klyts))
                ztlkt.jeeaw(writer, (klyts)value);
            else if (value.GetType() == typeof(fzsbd))
                rvvzy.suhba(writer, (fzsbd)value);
            else if (value.GetType() == typeof(mrojx))
                abphw.qgoby(writer, (mrojx)value);
            else if (value.GetType() == typeof(geeex))
                dqecy.deasc(writer, (geeex)value);
            else if (value.GetType() == typeof(fgbui))
                xwbsu.afnjq(writer, (fgbui)value);
            else if (value.GetType() == typeof(tvblx))
                xlmpl.mmdou(writer, (tvblx)value);
            else if (value.GetType() == typeof(zxyyg))
                ifqat.oetil(writer, (zxyyg)value);
            else if (value.GetType() == typeof(afkzc))
                zkcsf.kjbaf(writer, (afkzc)value);
            else if (value.GetType() == typeof(fikuk))
                crpdv.jlkno(writer, (fikuk)value);
            else if (value.GetType() == typeof(gvsid))
                maasv.jpxji(writer, (gvsid)value);
            else if (value.GetType() == typeof(mqgec))
                kchpd.croou(writer, (mqgec)value);
            else if (value.GetType() == typeof(hyrgz))
                qvyyu.pfjck(writer, (hyrgz)value);
            else if (value.GetType() == typeof(zbzlx))
                ucmqp.llmcj(writer, (zbzlx)value);
            else if (value.GetType() == typeof(frype))
                phecx.gaals(writer, (frype)value);
            else if (value.GetType() == typeof(itwpg))
                dmorx.qtpdi(writer, (itwpg)value);
         }
    }
}
