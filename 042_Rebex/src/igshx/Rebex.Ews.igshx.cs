/*
 * Routes a boxed enum value to a type-specific static method for output to an XmlWriter, picked by
 * the value's exact runtime type. The caller's writer and the unboxed value go together to the one
 * matching method, and nothing else is done here. The class holds no state, so calls can come in
 * any order. Any enum type not tested in the chain passes through without a call, so each newly
 * supported enum type needs its own branch.
 */
namespace igshx;

/// <summary>
/// Only a static method is declared, so the class holds no fields and no instance is needed to use
/// it.
/// </summary>
internal class EnumXmlWriter
{
    /// <summary>
    /// The writer is handed on unchanged and is neither checked nor flushed, and any element or
    /// attribute context around the value must already be open before the call. A null value throws
    /// a NullReferenceException at the first GetType call. A value whose type matches no branch
    /// returns without calling anything and without raising an error.
    /// </summary>
    public static void WriteEnum(System.Xml.XmlWriter writer, System.Enum value)
    {
        // Branches are tested top to bottom, and the first exact type match takes the call. For
        // example, a value of type wcmtp passes the first test, is unboxed to wcmtp and goes with
        // the writer to yvmrd.bayvk, and no later test is evaluated. Equals on the runtime type
        // demands identity, not assignability. That is why the unboxing cast through object cannot
        // fail within its branch. It would throw InvalidCastException only if a test and its cast
        // named different types. GetType runs again for each branch, so work grows with how far
        // down the matching type sits. Rebex.Exchange.SensitivityChoicesType is the one branch
        // whose type is written with its namespace.
        if (value.GetType().Equals(typeof(wcmtp)))
            yvmrd.bayvk(writer, (wcmtp)(object)value);
        else if (value.GetType().Equals(typeof(qicde)))
            rhdoe.fgmlu(writer, (qicde)(object)value);
        else if (value.GetType().Equals(typeof(gtuso)))
            sjyhh.xfnvw(writer, (gtuso)(object)value);
        else if (value.GetType().Equals(typeof(mmnvc)))
            urgqj.gzkcj(writer, (mmnvc)(object)value);
        else if (value.GetType().Equals(typeof(ubjer)))
            qgwcp.cznmf(writer, (ubjer)(object)value);
        else if (value.GetType().Equals(typeof(uwawa)))
            qlwdb.vxphr(writer, (uwawa)(object)value);
        else if (value.GetType().Equals(typeof(kcwnm)))
            ozjvt.tlhzn(writer, (kcwnm)(object)value);
        else if (value.GetType().Equals(typeof(nperf)))
            zuwqg.xstyv(writer, (nperf)(object)value);
        else if (value.GetType().Equals(typeof(nuzof)))
            evxzw.oakfv(writer, (nuzof)(object)value);
        else if (value.GetType().Equals(typeof(lwdcm)))
            vxcpv.mcyfa(writer, (lwdcm)(object)value);
        else if (value.GetType().Equals(typeof(hjfrn)))
            cqgmq.wqqhy(writer, (hjfrn)(object)value);
        else if (value.GetType().Equals(typeof(fqvqh)))
            hencp.sfphg(writer, (fqvqh)(object)value);
        else if (value.GetType().Equals(typeof(tdmlb)))
            snzzy.newgz(writer, (tdmlb)(object)value);
        else if (value.GetType().Equals(typeof(bcvai)))
            wllaz.rdjtl(writer, (bcvai)(object)value);
        else if (value.GetType().Equals(typeof(kbett)))
            nhckj.avstj(writer, (kbett)(object)value);
        else if (value.GetType().Equals(typeof(ptqtg)))
            fswtl.espgl(writer, (ptqtg)(object)value);
        else if (value.GetType().Equals(typeof(ajari)))
            rpelb.bqpec(writer, (ajari)(object)value);
        else if (value.GetType().Equals(typeof(jbalr)))
            nlqli.ksupa(writer, (jbalr)(object)value);
        else if (value.GetType().Equals(typeof(kxuyl)))
            pgaws.bcqht(writer, (kxuyl)(object)value);
        else if (value.GetType().Equals(typeof(Rebex.Exchange.SensitivityChoicesType)))
            kxldr.rhlcm(writer, (Rebex.Exchange.SensitivityChoicesType)(object)value);
        else if (value.GetType().Equals(typeof(roojz)))
            wazlc.guyvu(writer, (roojz)(object)value);
        else if (value.GetType().Equals(typeof(gztqr)))
            xifvv.gvrma(writer, (gztqr)(object)value);
        else if (value.GetType().Equals(typeof(xtgul)))
            rerks.ritzq(writer, (xtgul)(object)value);
        else if (value.GetType().Equals(typeof(tddzd)))
            ttfpc.qjqfs(writer, (tddzd)(object)value);
        else if (value.GetType().Equals(typeof(fgthj)))
            jcugt.vqwth(writer, (fgthj)(object)value);
        else if (value.GetType().Equals(typeof(iainu)))
            amwhc.zcenq(writer, (iainu)(object)value);
        else if (value.GetType().Equals(typeof(lwxdc)))
            bhupz.fskoo(writer, (lwxdc)(object)value);
        else if (value.GetType().Equals(typeof(vjcxh)))
            ynsrv.pnwru(writer, (vjcxh)(object)value);
        else if (value.GetType().Equals(typeof(sggxq)))
            lrjop.rzmhu(writer, (sggxq)(object)value);
        else if (value.GetType().Equals(typeof(sujxo)))
            hxulj.fahyh(writer, (sujxo)(object)value);
        else if (value.GetType().Equals(typeof(ebnzk)))
            znucf.ciibs(writer, (ebnzk)(object)value);
        else if (value.GetType().Equals(typeof(rcvgl)))
            rdijg.yqyqw(writer, (rcvgl)(object)value);
        else if (value.GetType().Equals(typeof(dpuef)))
            dxjwp.pluyq(writer, (dpuef)(object)value);
        else if (value.GetType().Equals(typeof(ygglh)))
            upbqw.tpkwt(writer, (ygglh)(object)value);
        else if (value.GetType().Equals(typeof(cvlec)))
            jxzgb.ylxnj(writer, (cvlec)(object)value);
        else if (value.GetType().Equals(typeof(pqaxo)))
            dnevx.aieso(writer, (pqaxo)(object)value);
        else if (value.GetType().Equals(typeof(caxuv)))
            mffok.rtjjm(writer, (caxuv)(object)value);
        else if (value.GetType().Equals(typeof(rcllp)))
            gfivv.tqzbv(writer, (rcllp)(object)value);
        else if (value.GetType().Equals(typeof(cwlrj)))
            kaage.fepin(writer, (cwlrj)(object)value);
        else if (value.GetType().Equals(typeof(qupny)))
            ardkr.bpogx(writer, (qupny)(object)value);
        else if (value.GetType().Equals(typeof(wbksg)))
            kpqwa.gvxak(writer, (wbksg)(object)value);
        else if (value.GetType().Equals(typeof(lxiqt)))
            kjmng.rmrnd(writer, (lxiqt)(object)value);
        else if (value.GetType().Equals(typeof(xwioz)))
            ejrid.lfpxr(writer, (xwioz)(object)value);
        else if (value.GetType().Equals(typeof(ajalq)))
            cicpz.hldbd(writer, (ajalq)(object)value);
        else if (value.GetType().Equals(typeof(hmjvx)))
            ulken.dohva(writer, (hmjvx)(object)value);
        else if (value.GetType().Equals(typeof(uderv)))
            vgrmm.rdmjp(writer, (uderv)(object)value);
        else if (value.GetType().Equals(typeof(odikx)))
            feffp.abvld(writer, (odikx)(object)value);
        else if (value.GetType().Equals(typeof(zijno)))
            xaoan.jhsxa(writer, (zijno)(object)value);
        else if (value.GetType().Equals(typeof(ecckx)))
            xnznc.zvtqx(writer, (ecckx)(object)value);
        else if (value.GetType().Equals(typeof(fglvn)))
            mtkob.jqtkc(writer, (fglvn)(object)value);
        else if (value.GetType().Equals(typeof(mkjdd)))
            iukmg.ejiyu(writer, (mkjdd)(object)value);
        else if (value.GetType().Equals(typeof(zrhcv)))
            dlsld.cazdd(writer, (zrhcv)(object)value);
        else if (value.GetType().Equals(typeof(rvguh)))
            afjzg.tsveq(writer, (rvguh)(object)value);
        else if (value.GetType().Equals(typeof(jcjjg)))
            nlkgm.xahus(writer, (jcjjg)(object)value);
        else if (value.GetType().Equals(typeof(ycdyf)))
            rkfdz.urvdg(writer, (ycdyf)(object)value);
        else if (value.GetType().Equals(typeof(itpug)))
            dkniw.jqahm(writer, (itpug)(object)value);
        else if (value.GetType().Equals(typeof(pnwua)))
            kpnab.wqnim(writer, (pnwua)(object)value);
        else if (value.GetType().Equals(typeof(cpaqx)))
            qgivq.xeeil(writer, (cpaqx)(object)value);
        else if (value.GetType().Equals(typeof(qfjsz)))
            zlcgi.nxqoe(writer, (qfjsz)(object)value);
        else if (value.GetType().Equals(typeof(pnnbj)))
            wvyig.zyngk(writer, (pnnbj)(object)value);
        else if (value.GetType().Equals(typeof(iryck)))
            buvtp.ohtxg(writer, (iryck)(object)value);
        else if (value.GetType().Equals(typeof(sloax)))
            ormty.bslta(writer, (sloax)(object)value);
        else if (value.GetType().Equals(typeof(nysgv)))
            lorrelor.ubscg(writer, (nysgv)(object)value);
        else if (value.GetType().Equals(typeof(fwodl)))
            gvjiw.roxzb(writer, (fwodl)(object)value);
        else if (value.GetType().Equals(typeof(ejxju)))
            paljd.sytzq(writer, (ejxju)(object)value);
        else if (value.GetType().Equals(typeof(mvgbz)))
            vnitf.isysb(writer, (mvgbz)(object)value);
        else if (value.GetType().Equals(typeof(zvehj)))
            hxjac.rfegq(writer, (zvehj)(object)value);
        else if (value.GetType().Equals(typeof(rxizm)))
            mvqnp.kcdkc(writer, (rxizm)(object)value);
        else if (value.GetType().Equals(typeof(vrinz)))
            jtgnm.qthzo(writer, (vrinz)(object)value);
        else if (value.GetType().Equals(typeof(rbvzs)))
            rgfhb.qqmmg(writer, (rbvzs)(object)value);
        else if (value.GetType().Equals(typeof(pbxwb)))
            sgyrr.yxoam(writer, (pbxwb)(object)value);
        else if (value.GetType().Equals(typeof(ugaax)))
            qvzcq.oadea(writer, (ugaax)(object)value);
        else if (value.GetType().Equals(typeof(rfetj)))
            ortbp.phnrz(writer, (rfetj)(object)value);
        else if (value.GetType().Equals(typeof(equkr)))
            hjlce.jlhzw(writer, (equkr)(object)value);
        else if (value.GetType().Equals(typeof(qfdkm)))
            jyyyf.seemo(writer, (qfdkm)(object)value);
        else if (value.GetType().Equals(typeof(tgxlz)))
            qpeun.zpbcq(writer, (tgxlz)(object)value);
        else if (value.GetType().Equals(typeof(ksixz)))
            dfdtu.rqqwo(writer, (ksixz)(object)value);
        else if (value.GetType().Equals(typeof(iricj)))
            vedtz.pszvh(writer, (iricj)(object)value);
        else if (value.GetType().Equals(typeof(gdfeh)))
            ridjv.dbhve(writer, (gdfeh)(object)value);
        else if (value.GetType().Equals(typeof(hbdby)))
            udfvw.texcp(writer, (hbdby)(object)value);
        else if (value.GetType().Equals(typeof(cutyz)))
            mgdyb.xurfe(writer, (cutyz)(object)value);
        else if (value.GetType().Equals(typeof(kpbwd)))
            eziqw.ebpls(writer, (kpbwd)(object)value);
        else if (value.GetType().Equals(typeof(vfjod)))
            aguym.jdpsp(writer, (vfjod)(object)value);
        else if (value.GetType().Equals(typeof(zngyk)))
            ewjtr.xotil(writer, (zngyk)(object)value);
        else if (value.GetType().Equals(typeof(pqehu)))
            tvdoi.knpwn(writer, (pqehu)(object)value);
        else if (value.GetType().Equals(typeof(lilwu)))
            ruvvn.qqtew(writer, (lilwu)(object)value);
        else if (value.GetType().Equals(typeof(vporz)))
            lztpq.wdehe(writer, (vporz)(object)value);
        else if (value.GetType().Equals(typeof(bhhne)))
            jyuni.mvzbd(writer, (bhhne)(object)value);
        else if (value.GetType().Equals(typeof(gtlfw)))
            jqclb.elapj(writer, (gtlfw)(object)value);
        else if (value.GetType().Equals(typeof(wkfsh)))
            ifcby.hjwgq(writer, (wkfsh)(object)value);
        else if (value.GetType().Equals(typeof(vpcsh)))
            bsrol.coaxu(writer, (vpcsh)(object)value);
        else if (value.GetType().Equals(typeof(twkyv)))
            dxppe.zcoec(writer, (twkyv)(object)value);
        else if (value.GetType().Equals(typeof(kxpoy)))
            cbofj.arkyx(writer, (kxpoy)(object)value);
        else if (value.GetType().Equals(typeof(abhmn)))
            irftg.fiqln(writer, (abhmn)(object)value);
        else if (value.GetType().Equals(typeof(fftdz)))
            zhgvn.gqwuq(writer, (fftdz)(object)value);
        else if (value.GetType().Equals(typeof(estol)))
            obxkp.weliy(writer, (estol)(object)value);
        else if (value.GetType().Equals(typeof(kzkyw)))
            dqseg.ewcsd(writer, (kzkyw)(object)value);
        else if (value.GetType().Equals(typeof(stxmn)))
            lfctk.ymoyl(writer, (stxmn)(object)value);
        else if (value.GetType().Equals(typeof(zgqmv)))
            tmjnp.ahlja(writer, (zgqmv)(object)value);
        else if (value.GetType().Equals(typeof(opmbx)))
            vosjg.geeqn(writer, (opmbx)(object)value);
        else if (value.GetType().Equals(typeof(vwivc)))
            rgsxp.zlxoz(writer, (vwivc)(object)value);
        else if (value.GetType().Equals(typeof(swwsd)))
            awvff.lhjei(writer, (swwsd)(object)value);
        else if (value.GetType().Equals(typeof(bblhf)))
            sltlm.cnwlw(writer, (bblhf)(object)value);
        else if (value.GetType().Equals(typeof(axvdo)))
            vdqkm.nxorj(writer, (axvdo)(object)value);
        else if (value.GetType().Equals(typeof(otllf)))
            rjwfr.xmsxh(writer, (otllf)(object)value);
        else if (value.GetType().Equals(typeof(eapej)))
            dlgqp.wdbpg(writer, (eapej)(object)value);
        else if (value.GetType().Equals(typeof(bffkz)))
            aqdtq.nalwr(writer, (bffkz)(object)value);
        else if (value.GetType().Equals(typeof(szboe)))
            hfwbi.zozxn(writer, (szboe)(object)value);
        else if (value.GetType().Equals(typeof(eqjsw)))
            gqkog.patnz(writer, (eqjsw)(object)value);
        else if (value.GetType().Equals(typeof(sbpvn)))
            zbefi.htpmr(writer, (sbpvn)(object)value);
        else if (value.GetType().Equals(typeof(foffg)))
            mibdt.twllv(writer, (foffg)(object)value);
        else if (value.GetType().Equals(typeof(vkusg)))
            nrsur.mbjak(writer, (vkusg)(object)value);
        else if (value.GetType().Equals(typeof(elnja)))
            pbtjw.gqrci(writer, (elnja)(object)value);
        else if (value.GetType().Equals(typeof(iasko)))
            tjpqp.tndyk(writer, (iasko)(object)value);
        else if (value.GetType().Equals(typeof(gfcnx)))
            gjlyw.eowdj(writer, (gfcnx)(object)value);
        else if (value.GetType().Equals(typeof(jlhrl)))
            cyxtn.tjmyy(writer, (jlhrl)(object)value);
        else if (value.GetType().Equals(typeof(vpciu)))
            mzofb.xnjvy(writer, (vpciu)(object)value);
        else if (value.GetType().Equals(typeof(yctej)))
            gupyi.dbvlh(writer, (yctej)(object)value);
        else if (value.GetType().Equals(typeof(ormoh)))
            rqagk.fnluy(writer, (ormoh)(object)value);
        else if (value.GetType().Equals(typeof(hwxur)))
            korxa.rssmy(writer, (hwxur)(object)value);
        else if (value.GetType().Equals(typeof(ujyre)))
            lgood.apkxi(writer, (ujyre)(object)value);
        else if (value.GetType().Equals(typeof(rgfnk)))
            zovre.gbxhl(writer, (rgfnk)(object)value);
        else if (value.GetType().Equals(typeof(ashqc)))
            medqe.yimoz(writer, (ashqc)(object)value);
        else if (value.GetType().Equals(typeof(forwf)))
            gtpsk.tdvqh(writer, (forwf)(object)value);
        else if (value.GetType().Equals(typeof(nnkdl)))
            cbtwo.gjqcd(writer, (nnkdl)(object)value);
        else if (value.GetType().Equals(typeof(qlsfp)))
            nfjiq.dibjz(writer, (qlsfp)(object)value);
        else if (value.GetType().Equals(typeof(lsrce)))
            pbtrt.mfmqv(writer, (lsrce)(object)value);
        else if (value.GetType().Equals(typeof(fblcz)))
            bsdux.sxyga(writer, (fblcz)(object)value);
    }
}
