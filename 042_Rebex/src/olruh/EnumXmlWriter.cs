/*
 * Routes a boxed enum value to a serialization routine chosen by its exact runtime type. The
 * caller passes an already-positioned XmlWriter and any Enum; WriteEnum compares the value's type
 * against a fixed sequence of enum types, unboxes it to the matching one and hands the writer and
 * the typed value to that type's static helper. No state is kept between calls, so the only shared
 * object is the writer the caller supplies, and whatever the helper emits lands at the writer's
 * current position.
 */
namespace olruh
{
    using System.Xml;
    using System;
    using Rebex.Exchange;

    /// <summary>
    /// Holds no fields or instance members, so the static WriteEnum is its whole behaviour and
    /// there is nothing to construct or set up before calling it.
    /// </summary>
    internal class EnumXmlWriter
    {
        /// <summary>
        /// Takes the target writer and a boxed enum value and returns nothing. A null value makes
        /// the first GetType() call throw NullReferenceException before anything is written. A
        /// value whose type matches none of the listed types passes through every comparison and
        /// the method returns without touching the writer and without raising an error. So a newly
        /// added enum type is silently skipped until a branch for it is added here.
        /// </summary>
        public static void WriteEnum(XmlWriter xml, Enum value)
        {
            // The branches form an else-if chain, so the first branch whose type equals
            // value.GetType() runs and all later ones are skipped. The test is exact Type
            // equality, so an enum's underlying integer type never matches. The (T)(object)value
            // cast unboxes the Enum reference to the concrete enum type the helper's signature
            // expects. Matching cost grows with a type's position in the chain. For example, a
            // SensitivityChoicesType value fails every comparison above its own. It then matches,
            // is unboxed and goes to dhhpj.oxxkn together with the same writer, and nothing after
            // that branch is evaluated.
            if (value.GetType() == typeof(wxpxw))
                dpqms.iicsg(xml, (wxpxw)(object)value);
            else if (value.GetType() == typeof(lxvjd))
                pffcz.ktmgp(xml, (lxvjd)(object)value);
            else if (value.GetType() == typeof(gdrur))
                dyofo.fncul(xml, (gdrur)(object)value);
            else if (value.GetType() == typeof(wiage))
                qmoxk.usizy(xml, (wiage)(object)value);
            else if (value.GetType() == typeof(huipa))
                wsbtb.ynuml(xml, (huipa)(object)value);
            else if (value.GetType() == typeof(vdzrm))
                wjlvv.yxxlk(xml, (vdzrm)(object)value);
            else if (value.GetType() == typeof(mkcwl))
                ymnty.fdrvy(xml, (mkcwl)(object)value);
            else if (value.GetType() == typeof(xkqmy))
                lxrsn.kspmp(xml, (xkqmy)(object)value);
            else if (value.GetType() == typeof(mdsze))
                zlqzr.enqkx(xml, (mdsze)(object)value);
            else if (value.GetType() == typeof(hmrdm))
                evkli.ahygy(xml, (hmrdm)(object)value);
            else if (value.GetType() == typeof(eoflj))
                ksken.mpazj(xml, (eoflj)(object)value);
            else if (value.GetType() == typeof(lnnqf))
                ckuyz.vnjjf(xml, (lnnqf)(object)value);
            else if (value.GetType() == typeof(zcomo))
                hkuyt.yjcrw(xml, (zcomo)(object)value);
            else if (value.GetType() == typeof(jztac))
                agjvv.unqcw(xml, (jztac)(object)value);
            else if (value.GetType() == typeof(bkxfd))
                wjcbw.nmlnk(xml, (bkxfd)(object)value);
            else if (value.GetType() == typeof(cwpyj))
                pcanq.jwzce(xml, (cwpyj)(object)value);
            else if (value.GetType() == typeof(zesda))
                rvglt.uezco(xml, (zesda)(object)value);
            else if (value.GetType() == typeof(cbcar))
                ktslx.qpnbc(xml, (cbcar)(object)value);
            else if (value.GetType() == typeof(wjymq))
                oukgn.tzvbw(xml, (wjymq)(object)value);
            else if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType))
                dhhpj.oxxkn(xml, (Rebex.Exchange.SensitivityChoicesType)(object)value);
            else if (value.GetType() == typeof(pwmcr))
                yblfx.txqif(xml, (pwmcr)(object)value);
            else if (value.GetType() == typeof(gjahq))
                sihrv.bjxvt(xml, (gjahq)(object)value);
            else if (value.GetType() == typeof(ezcti))
                nbsxo.vgxbq(xml, (ezcti)(object)value);
            else if (value.GetType() == typeof(bpthd))
                takku.ncmbt(xml, (bpthd)(object)value);
            else if (value.GetType() == typeof(ivjro))
                sxkdh.wdjyb(xml, (ivjro)(object)value);
            else if (value.GetType() == typeof(igixl))
                vpyut.mlmvj(xml, (igixl)(object)value);
            else if (value.GetType() == typeof(nhktg))
                ogecp.xkxoj(xml, (nhktg)(object)value);
            else if (value.GetType() == typeof(obxnf))
                zisxf.tixjc(xml, (obxnf)(object)value);
            else if (value.GetType() == typeof(xliqc))
                ifows.vkgqv(xml, (xliqc)(object)value);
            else if (value.GetType() == typeof(dkjfn))
                xamui.guahz(xml, (dkjfn)(object)value);
            else if (value.GetType() == typeof(ztwfu))
                ugsvr.negoo(xml, (ztwfu)(object)value);
            else if (value.GetType() == typeof(fhsgd))
                nsojw.mskut(xml, (fhsgd)(object)value);
            else if (value.GetType() == typeof(dpbec))
                zvkfi.wgtag(xml, (dpbec)(object)value);
            else if (value.GetType() == typeof(forij))
                rwjya.prvbc(xml, (forij)(object)value);
            else if (value.GetType() == typeof(hpgyz))
                cotli.nowrq(xml, (hpgyz)(object)value);
            else if (value.GetType() == typeof(wyuva))
                bddjn.wxbuw(xml, (wyuva)(object)value);
            else if (value.GetType() == typeof(kvqrn))
                ftqcr.ynqiz(xml, (kvqrn)(object)value);
            else if (value.GetType() == typeof(hbahj))
                sgemp.jagge(xml, (hbahj)(object)value);
            else if (value.GetType() == typeof(jotny))
                prcxs.wbokt(xml, (jotny)(object)value);
            else if (value.GetType() == typeof(tuzty))
                tkqep.cakec(xml, (tuzty)(object)value);
            else if (value.GetType() == typeof(pehcq))
                lwlfk.bfblu(xml, (pehcq)(object)value);
            else if (value.GetType() == typeof(tkhzn))
                ggpqy.wgmfa(xml, (tkhzn)(object)value);
            else if (value.GetType() == typeof(elwov))
                wuzoo.ispvz(xml, (elwov)(object)value);
            else if (value.GetType() == typeof(sizkx))
                pvifa.iwhkg(xml, (sizkx)(object)value);
            else if (value.GetType() == typeof(utllf))
                tooww.dbhbs(xml, (utllf)(object)value);
            else if (value.GetType() == typeof(iveek))
                gpoxf.lzqtp(xml, (iveek)(object)value);
            else if (value.GetType() == typeof(unpaq))
                liyha.pmxss(xml, (unpaq)(object)value);
            else if (value.GetType() == typeof(xzpmz))
                jwczt.fhjhe(xml, (xzpmz)(object)value);
            else if (value.GetType() == typeof(dtrpb))
                nmosr.unbpn(xml, (dtrpb)(object)value);
            else if (value.GetType() == typeof(vhftp))
                ovwiv.mbcli(xml, (vhftp)(object)value);
            else if (value.GetType() == typeof(kjyvq))
                uhyfx.mggih(xml, (kjyvq)(object)value);
            else if (value.GetType() == typeof(aifcz))
                btasc.xskyg(xml, (aifcz)(object)value);
            else if (value.GetType() == typeof(rxliy))
                vxojk.ayzod(xml, (rxliy)(object)value);
            else if (value.GetType() == typeof(fubrc))
                jpsmz.ulizu(xml, (fubrc)(object)value);
            else if (value.GetType() == typeof(hdjem))
                vcgji.qauzy(xml, (hdjem)(object)value);
            else if (value.GetType() == typeof(gwyvu))
                sfnos.gwczx(xml, (gwyvu)(object)value);
            else if (value.GetType() == typeof(ptpyd))
                jzhhp.keock(xml, (ptpyd)(object)value);
            else if (value.GetType() == typeof(kjvcf))
                ffpyd.ejdoj(xml, (kjvcf)(object)value);
            else if (value.GetType() == typeof(ybbkx))
                gohmm.asqru(xml, (ybbkx)(object)value);
            else if (value.GetType() == typeof(ivroc))
                medwm.dpnmi(xml, (ivroc)(object)value);
            else if (value.GetType() == typeof(akpdc))
                nhlrg.aorpu(xml, (akpdc)(object)value);
            else if (value.GetType() == typeof(hqjqn))
                qjkur.zggcs(xml, (hqjqn)(object)value);
            else if (value.GetType() == typeof(tpnqx))
                dibfz.xbrgy(xml, (tpnqx)(object)value);
            else if (value.GetType() == typeof(oadgr))
                lbpyr.fkzns(xml, (oadgr)(object)value);
            else if (value.GetType() == typeof(mhypo))
                pfzap.haytf(xml, (mhypo)(object)value);
            else if (value.GetType() == typeof(drtgu))
                kltuh.hkjdn(xml, (drtgu)(object)value);
            else if (value.GetType() == typeof(cltjt))
                qtwpb.uowte(xml, (cltjt)(object)value);
            else if (value.GetType() == typeof(wgwtv))
                hudjg.ulbts(xml, (wgwtv)(object)value);
            else if (value.GetType() == typeof(xysgi))
                faeaw.ulyzw(xml, (xysgi)(object)value);
            else if (value.GetType() == typeof(quygu))
                msocn.knmga(xml, (quygu)(object)value);
            else if (value.GetType() == typeof(mkuhx))
                baflf.rjahl(xml, (mkuhx)(object)value);
            else if (value.GetType() == typeof(qtlto))
                hvltb.iubee(xml, (qtlto)(object)value);
            else if (value.GetType() == typeof(bxvpm))
                eblri.otahz(xml, (bxvpm)(object)value);
            else if (value.GetType() == typeof(fsgwz))
                pbdhl.xmuhi(xml, (fsgwz)(object)value);
            else if (value.GetType() == typeof(inkoq))
                ekals.mdtws(xml, (inkoq)(object)value);
            else if (value.GetType() == typeof(hvmqt))
                lnmgs.iykym(xml, (hvmqt)(object)value);
            else if (value.GetType() == typeof(dndjh))
                ugdxx.skqlj(xml, (dndjh)(object)value);
            else if (value.GetType() == typeof(cndyy))
                iygpi.rpjvu(xml, (cndyy)(object)value);
            else if (value.GetType() == typeof(nrznj))
                gojke.cjijy(xml, (nrznj)(object)value);
            else if (value.GetType() == typeof(afgii))
                ogbqk.dfkoc(xml, (afgii)(object)value);
            else if (value.GetType() == typeof(zsmat))
                hlswp.gwhii(xml, (zsmat)(object)value);
            else if (value.GetType() == typeof(vszrd))
                trvgf.xvkml(xml, (vszrd)(object)value);
            else if (value.GetType() == typeof(uhwto))
                wsosu.bskxq(xml, (uhwto)(object)value);
            else if (value.GetType() == typeof(ozyxk))
                nndjk.ilctq(xml, (ozyxk)(object)value);
            else if (value.GetType() == typeof(ewyyi))
                hlgyj.ybexc(xml, (ewyyi)(object)value);
            else if (value.GetType() == typeof(oxytj))
                tnenh.vhmtf(xml, (oxytj)(object)value);
            else if (value.GetType() == typeof(bvvrq))
                pvzyo.jvalm(xml, (bvvrq)(object)value);
            else if (value.GetType() == typeof(rghbu))
                mmqlz.rlbmd(xml, (rghbu)(object)value);
            else if (value.GetType() == typeof(uxrvi))
                broyi.wqeto(xml, (uxrvi)(object)value);
            else if (value.GetType() == typeof(jogyj))
                uxpcq.gahvw(xml, (jogyj)(object)value);
            else if (value.GetType() == typeof(xdeid))
                qsaed.rmpwu(xml, (xdeid)(object)value);
            else if (value.GetType() == typeof(kuydo))
                glnbo.ariba(xml, (kuydo)(object)value);
            else if (value.GetType() == typeof(sitbf))
                ziynl.hyvvg(xml, (sitbf)(object)value);
            else if (value.GetType() == typeof(odfde))
                jyqvn.xqqhf(xml, (odfde)(object)value);
            else if (value.GetType() == typeof(prwyc))
                ixjba.rfzjg(xml, (prwyc)(object)value);
            else if (value.GetType() == typeof(mlgyn))
                iczpo.ahkgt(xml, (mlgyn)(object)value);
            else if (value.GetType() == typeof(skxls))
                pikde.ndfel(xml, (skxls)(object)value);
            else if (value.GetType() == typeof(qruez))
                hyjdp.zodha(xml, (qruez)(object)value);
            else if (value.GetType() == typeof(eubol))
                axbxe.pyabi(xml, (eubol)(object)value);
            else if (value.GetType() == typeof(vuvkb))
                knrsz.ihbvs(xml, (vuvkb)(object)value);
            else if (value.GetType() == typeof(rqgfl))
                viiai.mixep(xml, (rqgfl)(object)value);
            else if (value.GetType() == typeof(szidx))
                jmliq.ujpmr(xml, (szidx)(object)value);
            else if (value.GetType() == typeof(bcnll))
                estar.tskdq(xml, (bcnll)(object)value);
            else if (value.GetType() == typeof(fiypt))
                wuaxn.hsrxo(xml, (fiypt)(object)value);
            else if (value.GetType() == typeof(jbpqk))
                rcsgq.oqviz(xml, (jbpqk)(object)value);
            else if (value.GetType() == typeof(yefse))
                mwodo.lcyvs(xml, (yefse)(object)value);
            else if (value.GetType() == typeof(apckv))
                tdqyu.xsksl(xml, (apckv)(object)value);
            else if (value.GetType() == typeof(oetlb))
                qgwfy.hutme(xml, (oetlb)(object)value);
            else if (value.GetType() == typeof(tclgb))
                xbhwx.yitik(xml, (tclgb)(object)value);
            else if (value.GetType() == typeof(xkjgh))
                edtos.pkjsw(xml, (xkjgh)(object)value);
            else if (value.GetType() == typeof(scswf))
                bqyft.parsr(xml, (scswf)(object)value);
            else if (value.GetType() == typeof(bizuo))
                nenpx.rroxz(xml, (bizuo)(object)value);
            else if (value.GetType() == typeof(fkutl))
                wiztd.vskvr(xml, (fkutl)(object)value);
            else if (value.GetType() == typeof(etuoa))
                ovaty.vszno(xml, (etuoa)(object)value);
            else if (value.GetType() == typeof(ncnky))
                gxvth.xixsz(xml, (ncnky)(object)value);
            else if (value.GetType() == typeof(qdmwt))
                feziw.nkqqy(xml, (qdmwt)(object)value);
            else if (value.GetType() == typeof(pnayk))
                evqve.nmojl(xml, (pnayk)(object)value);
            else if (value.GetType() == typeof(lgkmm))
                oegqr.bqvpl(xml, (lgkmm)(object)value);
            else if (value.GetType() == typeof(tuuko))
                czbwr.qkzzn(xml, (tuuko)(object)value);
            else if (value.GetType() == typeof(uywjy))
                lexah.qdnxp(xml, (uywjy)(object)value);
            else if (value.GetType() == typeof(mqtan))
                hpjie.aeniw(xml, (mqtan)(object)value);
            else if (value.GetType() == typeof(bsofc))
                pbtdg.hpuug(xml, (bsofc)(object)value);
            else if (value.GetType() == typeof(bakuf))
                kcgwi.orpdk(xml, (bakuf)(object)value);
            else if (value.GetType() == typeof(oqwpv))
                xquam.obmwo(xml, (oqwpv)(object)value);
            else if (value.GetType() == typeof(mrzrf))
                glmpm.mfgln(xml, (mrzrf)(object)value);
            else if (value.GetType() == typeof(dxnls))
                zekwc.rvdsw(xml, (dxnls)(object)value);
            else if (value.GetType() == typeof(hhgnk))
                eggpl.mabse(xml, (hhgnk)(object)value);
            else if (value.GetType() == typeof(huein))
                zdkwn.reoag(xml, (huein)(object)value);
        }
    }
}
