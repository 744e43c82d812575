/*
 * Writes a boxed enum value to an XmlWriter by finding, from the value's exact runtime type, the
 * static writer method paired with that type and passing it the writer and the typed value.
 * Control runs down one if/else-if chain inside WriteEnum. The first branch whose typeof test
 * matches makes a single call, and then the method returns, so at most one paired writer runs per
 * call. The class keeps no state between calls, and the caller owns the XmlWriter and its
 * position. Everything that reaches the output comes from the selected helper. A value whose type
 * matches no branch leaves the writer untouched and raises no error.
 */
using System;
using System.Security.Cryptography;
using System.Xml;
using Rebex;
using Rebex.Net;
using Rebex.Mail;
using Rebex.Exchange;
using jnqqw;

namespace jnqqw {
    /// <summary>
    /// Holds no fields and exposes only a static method, so callers use it without creating an
    /// instance. Concurrent calls share nothing here beyond whatever the XmlWriter they pass in
    /// holds.
    /// </summary>
    internal class EnumXmlWriter {
        /// <summary>
        /// Writes a specified enum instance to a specified xml writer using the writer for the enum's type.
        /// </summary>
        /// <param name="xmlWriter">Xml writer.</param>
        /// <param name="enumInstance">Enum instance.</param>
        public static void WriteEnum(XmlWriter xmlWriter, Enum enumInstance) {
            // Dispatch compares the exact runtime type with ==, not with is or IsAssignableFrom.
            // For a boxed enum, GetType returns the enum type itself, so a uwfla value passed in
            // as Enum matches this test. Enum types cannot be derived from, so the exact
            // comparison misses no subtypes. A null enumInstance throws NullReferenceException at
            // this first GetType call, before anything is written. GetType runs again in each
            // else-if until one matches, so a value of the last listed type goes through all 128
            // tests.
            if (enumInstance.GetType() == typeof(uwfla)) {
                // The cast only unboxes to the type the condition has just proven, so it cannot
                // fail here. What lands in the XML, and where, depends wholly on the helper and on
                // the writer's current state, which this method neither checks nor changes.
                pesap.opaxm(xmlWriter, (uwfla)enumInstance);
            } else if (enumInstance.GetType() == typeof(eznog)) {
                // Selection looks only at the type, never at the numeric value. An undefined value
                // or a combination of flags, for example (eznog)999, still goes to this branch's
                // helper. How such a value is rendered is decided there, not here.
                pmkzj.jyixg(xmlWriter, (eznog)enumInstance);
            } else if (enumInstance.GetType() == typeof(clgjr)) {
                obywp.zqsyv(xmlWriter, (clgjr)enumInstance);
            } else if (enumInstance.GetType() == typeof(arzlk)) {
                pftyw.ycznd(xmlWriter, (arzlk)enumInstance);
            } else if (enumInstance.GetType() == typeof(erlvm)) {
                yipuu.xtxqu(xmlWriter, (erlvm)enumInstance);
            } else if (enumInstance.GetType() == typeof(lttvd)) {
                ysxfu.ycmfu(xmlWriter, (lttvd)enumInstance);
            } else if (enumInstance.GetType() == typeof(hldhc)) {
                gigaq.axubs(xmlWriter, (hldhc)enumInstance);
            } else if (enumInstance.GetType() == typeof(wkrvg)) {
                frism.upznm(xmlWriter, (wkrvg)enumInstance);
            } else if (enumInstance.GetType() == typeof(hpkjf)) {
                waxbe.llkea(xmlWriter, (hpkjf)enumInstance);
            } else if (enumInstance.GetType() == typeof(vecmz)) {
                ekeiv.vmpxd(xmlWriter, (vecmz)enumInstance);
            } else if (enumInstance.GetType() == typeof(cbvmj)) {
                bilxb.ggedt(xmlWriter, (cbvmj)enumInstance);
            } else if (enumInstance.GetType() == typeof(diwrb)) {
                xjabh.hnnss(xmlWriter, (diwrb)enumInstance);
            } else if (enumInstance.GetType() == typeof(vooab)) {
                jfrhh.rlnja(xmlWriter, (vooab)enumInstance);
            } else if (enumInstance.GetType() == typeof(mhzwe)) {
                uucec.szfwy(xmlWriter, (mhzwe)enumInstance);
            } else if (enumInstance.GetType() == typeof(yvacl)) {
                najep.vsglc(xmlWriter, (yvacl)enumInstance);
            } else if (enumInstance.GetType() == typeof(gpwfs)) {
                pazfk.hstqc(xmlWriter, (gpwfs)enumInstance);
            } else if (enumInstance.GetType() == typeof(hunty)) {
                fcogz.ljthk(xmlWriter, (hunty)enumInstance);
            } else if (enumInstance.GetType() == typeof(ddsmu)) {
                omyal.crqhb(xmlWriter, (ddsmu)enumInstance);
            } else if (enumInstance.GetType() == typeof(ieglm)) {
                foaww.ivtur(xmlWriter, (ieglm)enumInstance);
            } else if (enumInstance.GetType() == typeof(global::Rebex.Exchange.SensitivityChoicesType)) {
                kmnhl.cjwhf(xmlWriter, (global::Rebex.Exchange.SensitivityChoicesType)enumInstance);
            } else if (enumInstance.GetType() == typeof(whang)) {
                tlviv.bpxva(xmlWriter, (whang)enumInstance);
            } else if (enumInstance.GetType() == typeof(ahusl)) {
                sfbra.knuai(xmlWriter, (ahusl)enumInstance);
            } else if (enumInstance.GetType() == typeof(qfgin)) {
                sgmxl.zeldr(xmlWriter, (qfgin)enumInstance);
            } else if (enumInstance.GetType() == typeof(sudon)) {
                stvbg.dkzdm(xmlWriter, (sudon)enumInstance);
            } else if (enumInstance.GetType() == typeof(lyaxv)) {
                hkdqu.wuczv(xmlWriter, (lyaxv)enumInstance);
            } else if (enumInstance.GetType() == typeof(nlhot)) {
                vvpmu.pdjiu(xmlWriter, (nlhot)enumInstance);
            } else if (enumInstance.GetType() == typeof(ysmjp)) {
                ikjvm.jcnil(xmlWriter, (ysmjp)enumInstance);
            } else if (enumInstance.GetType() == typeof(ujmbw)) {
                ennkc.arkwe(xmlWriter, (ujmbw)enumInstance);
            } else if (enumInstance.GetType() == typeof(ayavv)) {
                dvmvm.ksnez(xmlWriter, (ayavv)enumInstance);
            } else if (enumInstance.GetType() == typeof(juiqc)) {
                bfyaf.kyigr(xmlWriter, (juiqc)enumInstance);
            } else if (enumInstance.GetType() == typeof(srwjw)) {
                utspm.zovwi(xmlWriter, (srwjw)enumInstance);
            } else if (enumInstance.GetType() == typeof(rkffb)) {
                njnba.hxkeu(xmlWriter, (rkffb)enumInstance);
            } else if (enumInstance.GetType() == typeof(hswfs)) {
                sjmrc.qsuug(xmlWriter, (hswfs)enumInstance);
            } else if (enumInstance.GetType() == typeof(zascx)) {
                jacyk.ngmor(xmlWriter, (zascx)enumInstance);
            } else if (enumInstance.GetType() == typeof(nqcio)) {
                lvuqo.sfzsq(xmlWriter, (nqcio)enumInstance);
            } else if (enumInstance.GetType() == typeof(mpaez)) {
                llogl.ovepk(xmlWriter, (mpaez)enumInstance);
            } else if (enumInstance.GetType() == typeof(tzsax)) {
                mtbgk.lhvyy(xmlWriter, (tzsax)enumInstance);
            } else if (enumInstance.GetType() == typeof(hagtk)) {
                whrrw.zjyww(xmlWriter, (hagtk)enumInstance);
            } else if (enumInstance.GetType() == typeof(ydydt)) {
                rxrml.ofmub(xmlWriter, (ydydt)enumInstance);
            } else if (enumInstance.GetType() == typeof(jflgv)) {
                dtgfs.nhvfe(xmlWriter, (jflgv)enumInstance);
            } else if (enumInstance.GetType() == typeof(ykoyb)) {
                zxxaz.mreuu(xmlWriter, (ykoyb)enumInstance);
            } else if (enumInstance.GetType() == typeof(jsovs)) {
                flmvt.btawq(xmlWriter, (jsovs)enumInstance);
            } else if (enumInstance.GetType() == typeof(lqxut)) {
                bepfs.nzllj(xmlWriter, (lqxut)enumInstance);
            } else if (enumInstance.GetType() == typeof(viulm)) {
                dlvxl.ecdis(xmlWriter, (viulm)enumInstance);
            } else if (enumInstance.GetType() == typeof(rupyw)) {
                nolui.ahgcu(xmlWriter, (rupyw)enumInstance);
            } else if (enumInstance.GetType() == typeof(nhfrc)) {
                eswrc.kfpwm(xmlWriter, (nhfrc)enumInstance);
            } else if (enumInstance.GetType() == typeof(otkxh)) {
                dunzw.hhznl(xmlWriter, (otkxh)enumInstance);
            } else if (enumInstance.GetType() == typeof(uakdc)) {
                ffdem.xfveg(xmlWriter, (uakdc)enumInstance);
            } else if (enumInstance.GetType() == typeof(nmmni)) {
                imuce.eqbyg(xmlWriter, (nmmni)enumInstance);
            } else if (enumInstance.GetType() == typeof(dwcma)) {
                kicuw.pydnl(xmlWriter, (dwcma)enumInstance);
            } else if (enumInstance.GetType() == typeof(fosnx)) {
                cosss.hwosz(xmlWriter, (fosnx)enumInstance);
            } else if (enumInstance.GetType() == typeof(momca)) {
                dzptx.fcohe(xmlWriter, (momca)enumInstance);
            } else if (enumInstance.GetType() == typeof(rbmya)) {
                wfbqc.fslbx(xmlWriter, (rbmya)enumInstance);
            } else if (enumInstance.GetType() == typeof(iiosk)) {
                jwztk.swikz(xmlWriter, (iiosk)enumInstance);
            } else if (enumInstance.GetType() == typeof(klrab)) {
                kaeyj.riirc(xmlWriter, (klrab)enumInstance);
            } else if (enumInstance.GetType() == typeof(xyxoq)) {
                rmpxr.xyyxn(xmlWriter, (xyxoq)enumInstance);
            } else if (enumInstance.GetType() == typeof(jbwle)) {
                onbns.zvnle(xmlWriter, (jbwle)enumInstance);
            } else if (enumInstance.GetType() == typeof(hqyrx)) {
                wvfwa.iujef(xmlWriter, (hqyrx)enumInstance);
            } else if (enumInstance.GetType() == typeof(glrja)) {
                ttqja.iebeo(xmlWriter, (glrja)enumInstance);
            } else if (enumInstance.GetType() == typeof(jykkc)) {
                bhliq.zncsb(xmlWriter, (jykkc)enumInstance);
            } else if (enumInstance.GetType() == typeof(ikzpk)) {
                jzped.twzgj(xmlWriter, (ikzpk)enumInstance);
            } else if (enumInstance.GetType() == typeof(jswml)) {
                yukww.smust(xmlWriter, (jswml)enumInstance);
            } else if (enumInstance.GetType() == typeof(rcpuw)) {
                djtuc.szbws(xmlWriter, (rcpuw)enumInstance);
            } else if (enumInstance.GetType() == typeof(gzlcb)) {
                fowhl.rsral(xmlWriter, (gzlcb)enumInstance);
            } else if (enumInstance.GetType() == typeof(mtsax)) {
                hlcrd.rtlsc(xmlWriter, (mtsax)enumInstance);
            } else if (enumInstance.GetType() == typeof(stwrh)) {
                hchbk.gdlto(xmlWriter, (stwrh)enumInstance);
            } else if (enumInstance.GetType() == typeof(qfmfv)) {
                wuddt.wuemr(xmlWriter, (qfmfv)enumInstance);
            } else if (enumInstance.GetType() == typeof(auren)) {
                xghnn.jisfu(xmlWriter, (auren)enumInstance);
            } else if (enumInstance.GetType() == typeof(hlmxs)) {
                dguna.grrpz(xmlWriter, (hlmxs)enumInstance);
            } else if (enumInstance.GetType() == typeof(jsnxf)) {
                ngvlr.xfxec(xmlWriter, (jsnxf)enumInstance);
            } else if (enumInstance.GetType() == typeof(nmtfa)) {
                vddxk.xxrbd(xmlWriter, (nmtfa)enumInstance);
            } else if (enumInstance.GetType() == typeof(utbew)) {
                ohdvd.buhbc(xmlWriter, (utbew)enumInstance);
            } else if (enumInstance.GetType() == typeof(haufx)) {
                ezinl.ohrws(xmlWriter, (haufx)enumInstance);
            } else if (enumInstance.GetType() == typeof(mmomz)) {
                swfuy.iuswf(xmlWriter, (mmomz)enumInstance);
            } else if (enumInstance.GetType() == typeof(tnbro)) {
                ppaps.rhqyh(xmlWriter, (tnbro)enumInstance);
            } else if (enumInstance.GetType() == typeof(hrbdi)) {
                kuzkt.bqwud(xmlWriter, (hrbdi)enumInstance);
            } else if (enumInstance.GetType() == typeof(dcbsk)) {
                wlpng.zcatp(xmlWriter, (dcbsk)enumInstance);
            } else if (enumInstance.GetType() == typeof(vgjpg)) {
                xqrln.wrzhd(xmlWriter, (vgjpg)enumInstance);
            } else if (enumInstance.GetType() == typeof(cteam)) {
                yhdua.vmqrz(xmlWriter, (cteam)enumInstance);
            } else if (enumInstance.GetType() == typeof(itlyb)) {
                dqmsb.vrzel(xmlWriter, (itlyb)enumInstance);
            } else if (enumInstance.GetType() == typeof(gdpyl)) {
                upplq.uefpj(xmlWriter, (gdpyl)enumInstance);
            } else if (enumInstance.GetType() == typeof(hiymy)) {
                exefg.jhimq(xmlWriter, (hiymy)enumInstance);
            } else if (enumInstance.GetType() == typeof(lsdnt)) {
                aumcl.wgoqz(xmlWriter, (lsdnt)enumInstance);
            } else if (enumInstance.GetType() == typeof(zghxg)) {
                iplyl.yzkdn(xmlWriter, (zghxg)enumInstance);
            } else if (enumInstance.GetType() == typeof(sdzgw)) {
                wlxio.mzfxc(xmlWriter, (sdzgw)enumInstance);
            } else if (enumInstance.GetType() == typeof(ixwph)) {
                nvmea.pritp(xmlWriter, (ixwph)enumInstance);
            } else if (enumInstance.GetType() == typeof(pbxwl)) {
                lynep.jzkgi(xmlWriter, (pbxwl)enumInstance);
            } else if (enumInstance.GetType() == typeof(bnmgv)) {
                hosfs.szoji(xmlWriter, (bnmgv)enumInstance);
            } else if (enumInstance.GetType() == typeof(wqklb)) {
                yvnty.pczed(xmlWriter, (wqklb)enumInstance);
            } else if (enumInstance.GetType() == typeof(pcsbu)) {
                oxxvq.lquzw(xmlWriter, (pcsbu)enumInstance);
            } else if (enumInstance.GetType() == typeof(goysl)) {
                euccm.fitro(xmlWriter, (goysl)enumInstance);
            } else if (enumInstance.GetType() == typeof(ajecc)) {
                vgbjq.kwjvu(xmlWriter, (ajecc)enumInstance);
            } else if (enumInstance.GetType() == typeof(lgadd)) {
                dqdxw.mxkjw(xmlWriter, (lgadd)enumInstance);
            } else if (enumInstance.GetType() == typeof(enekc)) {
                qtsvw.mdntm(xmlWriter, (enekc)enumInstance);
            } else if (enumInstance.GetType() == typeof(tofwb)) {
                bogrj.kqcrb(xmlWriter, (tofwb)enumInstance);
            } else if (enumInstance.GetType() == typeof(xjtny)) {
                mrypv.lckml(xmlWriter, (xjtny)enumInstance);
            } else if (enumInstance.GetType() == typeof(ekyxh)) {
                pfhba.ppfds(xmlWriter, (ekyxh)enumInstance);
            } else if (enumInstance.GetType() == typeof(vghpd)) {
                cvtzk.xfokv(xmlWriter, (vghpd)enumInstance);
            } else if (enumInstance.GetType() == typeof(ykxud)) {
                mnovr.cvnic(xmlWriter, (ykxud)enumInstance);
            } else if (enumInstance.GetType() == typeof(ydoft)) {
                kpoqj.sfzjw(xmlWriter, (ydoft)enumInstance);
            } else if (enumInstance.GetType() == typeof(uymur)) {
                zklya.rtqxf(xmlWriter, (uymur)enumInstance);
            } else if (enumInstance.GetType() == typeof(ybkts)) {
                venxx.uaxoc(xmlWriter, (ybkts)enumInstance);
            } else if (enumInstance.GetType() == typeof(eksgj)) {
                xzjur.bjdwb(xmlWriter, (eksgj)enumInstance);
            } else if (enumInstance.GetType() == typeof(ldmkt)) {
                orwcd.gtegp(xmlWriter, (ldmkt)enumInstance);
            } else if (enumInstance.GetType() == typeof(gyvaj)) {
                xduxz.jafol(xmlWriter, (gyvaj)enumInstance);
            } else if (enumInstance.GetType() == typeof(nkczr)) {
                ivfto.tjxpo(xmlWriter, (nkczr)enumInstance);
            } else if (enumInstance.GetType() == typeof(ptola)) {
                mgzcl.ikjnn(xmlWriter, (ptola)enumInstance);
            } else if (enumInstance.GetType() == typeof(eakrv)) {
                soppa.spkny(xmlWriter, (eakrv)enumInstance);
            } else if (enumInstance.GetType() == typeof(hlmrh)) {
                vlziy.ytyou(xmlWriter, (hlmrh)enumInstance);
            } else if (enumInstance.GetType() == typeof(gmjct)) {
                tyhcx.tzcgj(xmlWriter, (gmjct)enumInstance);
            } else if (enumInstance.GetType() == typeof(jxmet)) {
                kzvcp.kqhkc(xmlWriter, (jxmet)enumInstance);
            } else if (enumInstance.GetType() == typeof(eljjg)) {
                zupbl.kfezm(xmlWriter, (eljjg)enumInstance);
            } else if (enumInstance.GetType() == typeof(fdvcj)) {
                wieen.qcdiq(xmlWriter, (fdvcj)enumInstance);
            } else if (enumInstance.GetType() == typeof(irluf)) {
                qewdw.jaofk(xmlWriter, (irluf)enumInstance);
            } else if (enumInstance.GetType() == typeof(lgoiu)) {
                hfspz.tfwoe(xmlWriter, (lgoiu)enumInstance);
            } else if (enumInstance.GetType() == typeof(ungdt)) {
                sudzi.zrvwb(xmlWriter, (ungdt)enumInstance);
            } else if (enumInstance.GetType() == typeof(bttcs)) {
                nilcj.ncsmm(xmlWriter, (bttcs)enumInstance);
            } else if (enumInstance.GetType() == typeof(mtjbi)) {
                lgadi.evseb(xmlWriter, (mtjbi)enumInstance);
            } else if (enumInstance.GetType() == typeof(lheze)) {
                icqao.hxxsz(xmlWriter, (lheze)enumInstance);
            } else if (enumInstance.GetType() == typeof(atsji)) {
                lxzvv.jwcne(xmlWriter, (atsji)enumInstance);
            } else if (enumInstance.GetType() == typeof(rkwiu)) {
                udloe.kuvun(xmlWriter, (rkwiu)enumInstance);
            } else if (enumInstance.GetType() == typeof(mcubh)) {
                tnuwb.okyqp(xmlWriter, (mcubh)enumInstance);
            } else if (enumInstance.GetType() == typeof(rjngk)) {
                bcavf.upvgn(xmlWriter, (rjngk)enumInstance);
            } else if (enumInstance.GetType() == typeof(aijme)) {
                sjwuu.rllwz(xmlWriter, (aijme)enumInstance);
            } else if (enumInstance.GetType() == typeof(urjcn)) {
                dhdcg.wvmyx(xmlWriter, (urjcn)enumInstance);
            } else if (enumInstance.GetType() == typeof(jzmko)) {
                uvhcf.wbvhl(xmlWriter, (jzmko)enumInstance);
            } else if (enumInstance.GetType() == typeof(lchds)) {
                lgqwe.awjkr(xmlWriter, (lchds)enumInstance);
            } else if (enumInstance.GetType() == typeof(feoya)) {
                hhyxt.ydsew(xmlWriter, (feoya)enumInstance);
            }
        }
    }
}
