/*
 * Writes a boxed enum value to an XmlWriter by finding the helper that handles the value's
 * concrete enum type and handing the writer to it. EnumXmlWriter.Write is the one entry point. It
 * checks the value's runtime type against a fixed chain of enum types. On the first match, it
 * unboxes the value to that type and calls the paired static method with the same XmlWriter. No
 * state is kept between calls: each helper writes at whatever point the caller's writer has
 * reached, and a value whose type is not in the chain produces no output.
 */
using System.Xml;

namespace gnyis {
    /// <summary>
    /// Has no fields and only a static member, so it is never instantiated; it exists only to hold
    /// the dispatch chain.
    /// </summary>
    internal class EnumXmlWriter {
        /// <summary>
        /// The value must not be null, because value.GetType() in the first test would throw a
        /// NullReferenceException before any branch runs. The writer is passed through without any
        /// check, so what happens with a null writer depends on the helper that is reached. If no
        /// branch matches, the method returns without writing anything and without raising an
        /// error. For example, a SensitivityChoicesType value fails every earlier test, is unboxed
        /// to that type, and ends up in fbvic.zmmrx. A value whose type appears nowhere falls off
        /// the end of the chain, so the XML simply lacks that value.
        /// </summary>
        public static void Write(XmlWriter writer, System.Enum value) {
            // Each test compares Type objects for exact equality rather than assignability. This
            // works like a type test here because enum types are sealed and cannot be derived
            // from. GetType() is called again for every test, so the cost grows with how far down
            // the chain the matching type sits. Each cast is an unboxing conversion, and it cannot
            // fail because the runtime type was checked just before it. To support another enum,
            // add an else-if branch that pairs its typeof with its writer method. Only the first
            // branch matching a given type can ever run.
            if ((value.GetType()) == (typeof(fiyxw)))
                tenrr.kcjgp(writer, (fiyxw)value);
            else if ((value.GetType()) == (typeof(wabrv)))
                iqhuf.tvqau(writer, (wabrv)value);
            else if ((value.GetType()) == (typeof(osmym)))
                duvbd.gzbvb(writer, (osmym)value);
            else if ((value.GetType()) == (typeof(cqyem)))
                ecxgs.uhgbz(writer, (cqyem)value);
            else if ((value.GetType()) == (typeof(ycjiv)))
                hyfeo.uxizy(writer, (ycjiv)value);
            else if ((value.GetType()) == (typeof(qggqf)))
                ifgpr.lnjjr(writer, (qggqf)value);
            else if ((value.GetType()) == (typeof(ghprf)))
                mjuag.sxegw(writer, (ghprf)value);
            else if ((value.GetType()) == (typeof(jauxc)))
                mjjmo.vbelo(writer, (jauxc)value);
            else if ((value.GetType()) == (typeof(orjeb)))
                xwyht.qjwaf(writer, (orjeb)value);
            else if ((value.GetType()) == (typeof(yegvd)))
                cxfhr.zshwz(writer, (yegvd)value);
            else if ((value.GetType()) == (typeof(fulmu)))
                egqbq.hjgyo(writer, (fulmu)value);
            else if ((value.GetType()) == (typeof(rhdeu)))
                jrofe.mqioo(writer, (rhdeu)value);
            else if ((value.GetType()) == (typeof(utawt)))
                yjrkj.jsoed(writer, (utawt)value);
            else if ((value.GetType()) == (typeof(zmjjo)))
                isuyc.jdyyg(writer, (zmjjo)value);
            else if ((value.GetType()) == (typeof(eszfm)))
                tebgt.ymfip(writer, (eszfm)value);
            else if ((value.GetType()) == (typeof(dzoaf)))
                egbkz.xsrxn(writer, (dzoaf)value);
            else if ((value.GetType()) == (typeof(kwbtu)))
                evcpg.mkshb(writer, (kwbtu)value);
            else if ((value.GetType()) == (typeof(lkkup)))
                afjlf.dmbcf(writer, (lkkup)value);
            else if ((value.GetType()) == (typeof(hwcwi)))
                rzrna.svhcn(writer, (hwcwi)value);
            else if ((value.GetType()) == (typeof(Rebex.Exchange.SensitivityChoicesType)))
                fbvic.zmmrx(writer, (Rebex.Exchange.SensitivityChoicesType)value);
            else if ((value.GetType()) == (typeof(ttzhw)))
                vysuj.ozoip(writer, (ttzhw)value);
            else if ((value.GetType()) == (typeof(lkzhz)))
                bxwpy.boxjg(writer, (lkzhz)value);
            else if ((value.GetType()) == (typeof(ecwom)))
                ojigb.qqljd(writer, (ecwom)value);
            else if ((value.GetType()) == (typeof(qcjqe)))
                mnmci.dlhqm(writer, (qcjqe)value);
            else if ((value.GetType()) == (typeof(dnqrp)))
                nkjcs.hljwu(writer, (dnqrp)value);
            else if ((value.GetType()) == (typeof(ggdsg)))
                gwwat.mrjzt(writer, (ggdsg)value);
            else if ((value.GetType()) == (typeof(ukbpi)))
                ncxwc.fhier(writer, (ukbpi)value);
            else if ((value.GetType()) == (typeof(azqdo)))
                qzmha.ggzgu(writer, (azqdo)value);
            else if ((value.GetType()) == (typeof(omzpv)))
                opwku.xaxvb(writer, (omzpv)value);
            else if ((value.GetType()) == (typeof(maohc)))
                rltbj.gymzw(writer, (maohc)value);
            else if ((value.GetType()) == (typeof(gflyt)))
                udqcr.xegvm(writer, (gflyt)value);
            else if ((value.GetType()) == (typeof(nxjbg)))
                znbyr.ginzu(writer, (nxjbg)value);
            else if ((value.GetType()) == (typeof(qvqah)))
                gkfoc.elmra(writer, (qvqah)value);
            else if ((value.GetType()) == (typeof(uzqkp)))
                qwhcq.fswvs(writer, (uzqkp)value);
            else if ((value.GetType()) == (typeof(okbpw)))
                eumvh.dvvrb(writer, (okbpw)value);
            else if ((value.GetType()) == (typeof(kekhv)))
                xxumc.wbwgs(writer, (kekhv)value);
            else if ((value.GetType()) == (typeof(bcudo)))
                fypfl.pqhic(writer, (bcudo)value);
            else if ((value.GetType()) == (typeof(frrvc)))
                qqajp.xzwyh(writer, (frrvc)value);
            else if ((value.GetType()) == (typeof(lexfv)))
                dihhd.nquqy(writer, (lexfv)value);
            else if ((value.GetType()) == (typeof(elrym)))
                yovxr.buohy(writer, (elrym)value);
            else if ((value.GetType()) == (typeof(cqkgr)))
                ewylr.oahip(writer, (cqkgr)value);
            else if ((value.GetType()) == (typeof(kxghw)))
                zwjnr.uxwhw(writer, (kxghw)value);
            else if ((value.GetType()) == (typeof(fqrpa)))
                laaag.eddnw(writer, (fqrpa)value);
            else if ((value.GetType()) == (typeof(pvwcy)))
                lplaq.kxrar(writer, (pvwcy)value);
            else if ((value.GetType()) == (typeof(sgiia)))
                lcobh.glhrv(writer, (sgiia)value);
            else if ((value.GetType()) == (typeof(bijfz)))
                zymsh.qsqaq(writer, (bijfz)value);
            else if ((value.GetType()) == (typeof(ocdsl)))
                qukon.nuqnt(writer, (ocdsl)value);
            else if ((value.GetType()) == (typeof(ivkaf)))
                isqmk.ajgwv(writer, (ivkaf)value);
            else if ((value.GetType()) == (typeof(dfjka)))
                rkcyt.fkasr(writer, (dfjka)value);
            else if ((value.GetType()) == (typeof(vzkmz)))
                oklwy.xottr(writer, (vzkmz)value);
            else if ((value.GetType()) == (typeof(pxszi)))
                qkklf.vwzfw(writer, (pxszi)value);
            else if ((value.GetType()) == (typeof(mceru)))
                ysdwt.ywprb(writer, (mceru)value);
            else if ((value.GetType()) == (typeof(rdvta)))
                ybtvl.kkgdv(writer, (rdvta)value);
            else if ((value.GetType()) == (typeof(uklhy)))
                yddws.uxefr(writer, (uklhy)value);
            else if ((value.GetType()) == (typeof(mtqyp)))
                nznui.udvpa(writer, (mtqyp)value);
            else if ((value.GetType()) == (typeof(dinsp)))
                dfdxr.kkuen(writer, (dinsp)value);
            else if ((value.GetType()) == (typeof(sehda)))
                gjnvt.tcdeg(writer, (sehda)value);
            else if ((value.GetType()) == (typeof(ssckw)))
                uwpos.tvhpy(writer, (ssckw)value);
            else if ((value.GetType()) == (typeof(cztyz)))
                swuzr.biikp(writer, (cztyz)value);
            else if ((value.GetType()) == (typeof(idqth)))
                xhisl.rhget(writer, (idqth)value);
            else if ((value.GetType()) == (typeof(tpywg)))
                jfqut.uabex(writer, (tpywg)value);
            else if ((value.GetType()) == (typeof(gwbez)))
                rnzhc.ulfjk(writer, (gwbez)value);
            else if ((value.GetType()) == (typeof(vqfcg)))
                mgppw.ounbi(writer, (vqfcg)value);
            else if ((value.GetType()) == (typeof(yxofr)))
                iakus.xniwf(writer, (yxofr)value);
            else if ((value.GetType()) == (typeof(ydbpe)))
                taqmx.bapxg(writer, (ydbpe)value);
            else if ((value.GetType()) == (typeof(qspgu)))
                okfzs.fuczm(writer, (qspgu)value);
            else if ((value.GetType()) == (typeof(wwkjx)))
                kkecu.orydi(writer, (wwkjx)value);
            else if ((value.GetType()) == (typeof(duccw)))
                lpvan.fzcsg(writer, (duccw)value);
            else if ((value.GetType()) == (typeof(mnvom)))
                pmjhu.ierke(writer, (mnvom)value);
            else if ((value.GetType()) == (typeof(pvhda)))
                jiinn.swqge(writer, (pvhda)value);
            else if ((value.GetType()) == (typeof(gjrul)))
                belmj.dcqgz(writer, (gjrul)value);
            else if ((value.GetType()) == (typeof(dgcjt)))
                zzcsc.sxcdp(writer, (dgcjt)value);
            else if ((value.GetType()) == (typeof(jdmcd)))
                wioux.tzmyh(writer, (jdmcd)value);
            else if ((value.GetType()) == (typeof(afrsu)))
                unenw.uqill(writer, (afrsu)value);
            else if ((value.GetType()) == (typeof(eczsu)))
                mouvr.lnkph(writer, (eczsu)value);
            else if ((value.GetType()) == (typeof(kewja)))
                rcorw.dvgzx(writer, (kewja)value);
            else if ((value.GetType()) == (typeof(grhmc)))
                zncfq.zawit(writer, (grhmc)value);
            else if ((value.GetType()) == (typeof(fmotl)))
                judit.jubmn(writer, (fmotl)value);
            else if ((value.GetType()) == (typeof(afegk)))
                frjjg.ttwsh(writer, (afegk)value);
            else if ((value.GetType()) == (typeof(xzcgv)))
                ghhsx.trbnw(writer, (xzcgv)value);
            else if ((value.GetType()) == (typeof(aqyka)))
                hdnlh.vwioi(writer, (aqyka)value);
            else if ((value.GetType()) == (typeof(dxrzx)))
                bkcve.ysxvg(writer, (dxrzx)value);
            else if ((value.GetType()) == (typeof(bhjeq)))
                rzkzl.krkut(writer, (bhjeq)value);
            else if ((value.GetType()) == (typeof(gchoo)))
                ygqnp.qswwh(writer, (gchoo)value);
            else if ((value.GetType()) == (typeof(cspmu)))
                cuzmd.cdkhy(writer, (cspmu)value);
            else if ((value.GetType()) == (typeof(xwzyd)))
                chwki.tusxz(writer, (xwzyd)value);
            else if ((value.GetType()) == (typeof(zjkyc)))
                bpfct.usotx(writer, (zjkyc)value);
            else if ((value.GetType()) == (typeof(kanug)))
                niqcq.rxoql(writer, (kanug)value);
            else if ((value.GetType()) == (typeof(bohmp)))
                bgtbo.knvoz(writer, (bohmp)value);
            else if ((value.GetType()) == (typeof(msyym)))
                rygmn.tpurv(writer, (msyym)value);
            else if ((value.GetType()) == (typeof(hjsvq)))
                dupmu.ehrar(writer, (hjsvq)value);
            else if ((value.GetType()) == (typeof(bgscc)))
                coywb.rffbv(writer, (bgscc)value);
            else if ((value.GetType()) == (typeof(ctrwv)))
                lpbjx.lgbcp(writer, (ctrwv)value);
            else if ((value.GetType()) == (typeof(ppfuw)))
                shtjm.omqej(writer, (ppfuw)value);
            else if ((value.GetType()) == (typeof(txssl)))
                hlcnk.vcbyh(writer, (txssl)value);
            else if ((value.GetType()) == (typeof(pmqik)))
                yazfs.wtivv(writer, (pmqik)value);
            else if ((value.GetType()) == (typeof(foamu)))
                txyns.ecfza(writer, (foamu)value);
            else if ((value.GetType()) == (typeof(zewum)))
                kyxgj.vfkhb(writer, (zewum)value);
            else if ((value.GetType()) == (typeof(edscn)))
                ojmeo.bporq(writer, (edscn)value);
            else if ((value.GetType()) == (typeof(jiviy)))
                jbqqk.iphgh(writer, (jiviy)value);
            else if ((value.GetType()) == (typeof(ialaf)))
                syplm.jiwhj(writer, (ialaf)value);
            else if ((value.GetType()) == (typeof(dloxu)))
                rrull.jvauo(writer, (dloxu)value);
            else if ((value.GetType()) == (typeof(vrxfl)))
                fhnwe.rmpno(writer, (vrxfl)value);
            else if ((value.GetType()) == (typeof(ifqpy)))
                xgsve.qugeb(writer, (ifqpy)value);
            else if ((value.GetType()) == (typeof(skpol)))
                rbszf.jfnqc(writer, (skpol)value);
            else if ((value.GetType()) == (typeof(stvyc)))
                uzzbg.xzmsj(writer, (stvyc)value);
            else if ((value.GetType()) == (typeof(jtuda)))
                fmfqk.lipti(writer, (jtuda)value);
            else if ((value.GetType()) == (typeof(jcric)))
                ehete.xawxg(writer, (jcric)value);
            else if ((value.GetType()) == (typeof(vjutf)))
                jqjjw.smhmc(writer, (vjutf)value);
            else if ((value.GetType()) == (typeof(ghpad)))
                uhcgd.iowgx(writer, (ghpad)value);
            else if ((value.GetType()) == (typeof(ajpdr)))
                bimtb.beunc(writer, (ajpdr)value);
            else if ((value.GetType()) == (typeof(ymakw)))
                ndiur.glbiv(writer, (ymakw)value);
            else if ((value.GetType()) == (typeof(vzdef)))
                njeul.jkjgl(writer, (vzdef)value);
            else if ((value.GetType()) == (typeof(cowtw)))
                hdxbs.mktzc(writer, (cowtw)value);
            else if ((value.GetType()) == (typeof(iwhqa)))
                ddfpu.liato(writer, (iwhqa)value);
            else if ((value.GetType()) == (typeof(evmys)))
                kaqhy.qtzvy(writer, (evmys)value);
            else if ((value.GetType()) == (typeof(mnfcl)))
                ubnzh.aoctt(writer, (mnfcl)value);
            else if ((value.GetType()) == (typeof(emtxj)))
                hzbki.icxop(writer, (emtxj)value);
            else if ((value.GetType()) == (typeof(fqdtg)))
                oggue.txyzt(writer, (fqdtg)value);
            else if ((value.GetType()) == (typeof(rwbqb)))
                fgwxa.fdtun(writer, (rwbqb)value);
            else if ((value.GetType()) == (typeof(qfqjs)))
                ctxga.lpxtd(writer, (qfqjs)value);
            else if ((value.GetType()) == (typeof(ttnor)))
                wzoww.baxyq(writer, (ttnor)value);
            else if ((value.GetType()) == (typeof(ykdey)))
                uvvav.dqmcm(writer, (ykdey)value);
            else if ((value.GetType()) == (typeof(ytxzm)))
                ivmbh.lourp(writer, (ytxzm)value);
            else if ((value.GetType()) == (typeof(ufrsm)))
                ewxrg.bglfu(writer, (ufrsm)value);
            else if ((value.GetType()) == (typeof(drauu)))
                ufcli.bwzki(writer, (drauu)value);
            else if ((value.GetType()) == (typeof(qvebl)))
                xjqeu.wudkv(writer, (qvebl)value);
            else if ((value.GetType()) == (typeof(mtusy)))
                dixlb.nqgju(writer, (mtusy)value);
        }
    }
}
