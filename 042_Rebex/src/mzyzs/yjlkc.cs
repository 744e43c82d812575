/*
 * Routes a boxed enumeration value, together with an XmlWriter, to the static routine that handles
 * that enum's concrete type. The single method cgwuh compares the value's runtime type against 128
 * enum types in a fixed order. At the first exact match it unboxes the value, passes it and the
 * same writer to a static method on a companion class, and returns. cgwuh itself writes nothing
 * and reads no fields, so calls share no state and need no set-up order. A value whose enum type
 * is not in the chain fails every test and leaves the method without any helper being called.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace mzyzs
{
    /// <summary>
    /// Provides methods for serialization.
    /// </summary>
    internal class yjlkc
    {
        /// <summary>
        /// Requires a non-null value: value.GetType() on a null reference throws
        /// NullReferenceException at the very first test, before any helper runs. The System.Enum
        /// parameter admits only boxed enum values, so a boxed plain integer cannot get here.
        /// Matching is by enum type identity, never by the underlying number, so two different
        /// enums that both hold 3 go to two different helpers. Nothing here catches exceptions, so
        /// anything a helper throws reaches the caller of cgwuh unchanged.
        /// </summary>
        public static void cgwuh(System.Xml.XmlWriter System_Xml, System.Enum value)
        {
            // Exact type equality is used. Enum types cannot be derived from, so it agrees with an
            // is-test on every non-null value. It also guarantees that the unboxing cast below
            // cannot throw InvalidCastException, since unboxing succeeds for the exact enum type.
            if (value.GetType() == typeof(nkyua))
            {
                // The helper's parameter is the concrete enum, hence the cast. Unboxing gives the
                // helper its own copy of the value, while the writer reference is passed through
                // unchanged, so the helper works on the caller's writer object.
                lagqa.ilvlb(System_Xml, (nkyua)value);
                // Returning here stops the chain, so the first matching test wins and no later
                // GetType() call is made. With each type tested only once, as in this chain, at
                // most one branch can match anyway.
                return;
            }
            // Tests run strictly top to bottom, and each calls GetType() again. A boxed iwarb
            // value fails the nkyua test and matches here on the second comparison.
            if (value.GetType() == typeof(iwarb))
            {
                zraff.pfqwv(System_Xml, (iwarb)value);
                return;
            }
            if (value.GetType() == typeof(irmff))
            {
                rxxbs.dnpxw(System_Xml, (irmff)value);
                return;
            }
            if (value.GetType() == typeof(btuaa))
            {
                qtrfw.nnpia(System_Xml, (btuaa)value);
                return;
            }
            if (value.GetType() == typeof(jkwwx))
            {
                jbexo.inzgl(System_Xml, (jkwwx)value);
                return;
            }
            if (value.GetType() == typeof(gwipi))
            {
                wfipy.cdcbd(System_Xml, (gwipi)value);
                return;
            }
            // A caller holding a tuodl variable boxes it when passing it as System.Enum. GetType()
            // on that box returns typeof(tuodl), so after six failed tests this seventh one
            // matches, and cviqw.hptua gets the value back unboxed.
            if (value.GetType() == typeof(tuodl))
            {
                cviqw.hptua(System_Xml, (tuodl)value);
                return;
            }
            if (value.GetType() == typeof(vbcgt))
            {
                umjfr.onncj(System_Xml, (vbcgt)value);
                return;
            }
            if (value.GetType() == typeof(sjzur))
            {
                ckqxm.qfcro(System_Xml, (sjzur)value);
                return;
            }
            if (value.GetType() == typeof(pohol))
            {
                xskmq.uzbti(System_Xml, (pohol)value);
                return;
            }
            if (value.GetType() == typeof(vgrkg))
            {
                sailq.dkuhq(System_Xml, (vgrkg)value);
                return;
            }
            if (value.GetType() == typeof(bwgwc))
            {
                vexst.iekpl(System_Xml, (bwgwc)value);
                return;
            }
            if (value.GetType() == typeof(dzibq))
            {
                yxbce.nngmz(System_Xml, (dzibq)value);
                return;
            }
            if (value.GetType() == typeof(cspve))
            {
                ffszu.rhyep(System_Xml, (cspve)value);
                return;
            }
            if (value.GetType() == typeof(fmffa))
            {
                icdno.xivll(System_Xml, (fmffa)value);
                return;
            }
            if (value.GetType() == typeof(ffqaa))
            {
                jkmlp.bdwxb(System_Xml, (ffqaa)value);
                return;
            }
            // Reordering branches changes only how many comparisons run before a match, not which
            // helper is chosen. A value has a single runtime type and no type repeats in this
            // chain. For example, rtdep sits at position 17, so in this order it costs 17
            // comparisons.
            if (value.GetType() == typeof(rtdep))
            {
                ryprq.lwddp(System_Xml, (rtdep)value);
                return;
            }
            if (value.GetType() == typeof(gfbne))
            {
                djvpa.ajpfx(System_Xml, (gfbne)value);
                return;
            }
            if (value.GetType() == typeof(xxsru))
            {
                gyxkz.vwsml(System_Xml, (xxsru)value);
                return;
            }
            // The one type named with its namespace, Rebex.Exchange.SensitivityChoicesType, is
            // dispatched exactly like the others. A boxed value of it fails the 19 tests above and
            // matches on the 20th comparison. Then crkqz.vkpot receives the writer and the unboxed
            // value.
            if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType))
            {
                crkqz.vkpot(System_Xml, (Rebex.Exchange.SensitivityChoicesType)value);
                return;
            }
            if (value.GetType() == typeof(cxrxb))
            {
                nijlr.eiwdw(System_Xml, (cxrxb)value);
                return;
            }
            if (value.GetType() == typeof(kkgyq))
            {
                esvmn.hflir(System_Xml, (kkgyq)value);
                return;
            }
            if (value.GetType() == typeof(sxujy))
            {
                hhjky.feowh(System_Xml, (sxujy)value);
                return;
            }
            if (value.GetType() == typeof(fgugx))
            {
                gpzhy.bejmr(System_Xml, (fgugx)value);
                return;
            }
            if (value.GetType() == typeof(jhqtq))
            {
                fnllq.erocn(System_Xml, (jhqtq)value);
                return;
            }
            if (value.GetType() == typeof(gdhis))
            {
                zfmrj.sxvbb(System_Xml, (gdhis)value);
                return;
            }
            if (value.GetType() == typeof(ijque))
            {
                tumxr.ygcya(System_Xml, (ijque)value);
                return;
            }
            if (value.GetType() == typeof(wsgax))
            {
                pdlnj.jusgh(System_Xml, (wsgax)value);
                return;
            }
            if (value.GetType() == typeof(qrxps))
            {
                crsmg.mqsdf(System_Xml, (qrxps)value);
                return;
            }
            if (value.GetType() == typeof(lxucl))
            {
                cglay.lhkru(System_Xml, (lxucl)value);
                return;
            }
            if (value.GetType() == typeof(ydvbx))
            {
                ictma.qgmih(System_Xml, (ydvbx)value);
                return;
            }
            // Dispatch looks only at the type, not at whether the number is a declared member. A
            // value such as (pkqxx)999, made by casting an integer, still matches this 32nd test
            // and is handed to yynvi.atclx unchanged.
            if (value.GetType() == typeof(pkqxx))
            {
                yynvi.atclx(System_Xml, (pkqxx)value);
                return;
            }
            if (value.GetType() == typeof(megjr))
            {
                inmpi.ouyfs(System_Xml, (megjr)value);
                return;
            }
            if (value.GetType() == typeof(gyszj))
            {
                qjdqm.yczkn(System_Xml, (gyszj)value);
                return;
            }
            if (value.GetType() == typeof(snzmx))
            {
                kfdeg.vjyjr(System_Xml, (snzmx)value);
                return;
            }
            if (value.GetType() == typeof(wsmnn))
            {
                ipwzx.wsdpr(System_Xml, (wsmnn)value);
                return;
            }
            if (value.GetType() == typeof(jffks))
            {
                ccdhl.kgvpk(System_Xml, (jffks)value);
                return;
            }
            if (value.GetType() == typeof(rlnur))
            {
                nxxuj.slbxs(System_Xml, (rlnur)value);
                return;
            }
            if (value.GetType() == typeof(oopan))
            {
                ruzbv.zkmtl(System_Xml, (oopan)value);
                return;
            }
            if (value.GetType() == typeof(dmhje))
            {
                xniqi.xvxbf(System_Xml, (dmhje)value);
                return;
            }
            if (value.GetType() == typeof(syeuw))
            {
                uhoxx.jzdwh(System_Xml, (syeuw)value);
                return;
            }
            if (value.GetType() == typeof(qdoos))
            {
                cugyo.wjssc(System_Xml, (qdoos)value);
                return;
            }
            // A Nullable of an enum that holds a value boxes to the plain enum, so an mbxsn?
            // holding a member arrives here like an mbxsn. One holding no value boxes to null and
            // throws at the first test instead.
            if (value.GetType() == typeof(mbxsn))
            {
                bjmix.bsmac(System_Xml, (mbxsn)value);
                return;
            }
            if (value.GetType() == typeof(qzymb))
            {
                xyzpd.fnduv(System_Xml, (qzymb)value);
                return;
            }
            if (value.GetType() == typeof(gaxct))
            {
                vylyw.aqsot(System_Xml, (gaxct)value);
                return;
            }
            if (value.GetType() == typeof(uyjmh))
            {
                wbpbm.ajzhw(System_Xml, (uyjmh)value);
                return;
            }
            if (value.GetType() == typeof(fuwug))
            {
                wefll.fxtlo(System_Xml, (fuwug)value);
                return;
            }
            // Calling cgwuh through System.Enum costs a box at the call site and an unbox here. A
            // caller that already knows the concrete type, for example phbmr, makes the same call
            // by invoking wgisl.ivrsx directly, without the chain of comparisons.
            if (value.GetType() == typeof(phbmr))
            {
                wgisl.ivrsx(System_Xml, (phbmr)value);
                return;
            }
            if (value.GetType() == typeof(fxgkz))
            {
                ixfrl.pphvu(System_Xml, (fxgkz)value);
                return;
            }
            if (value.GetType() == typeof(oqeeh))
            {
                qgngf.sndau(System_Xml, (oqeeh)value);
                return;
            }
            if (value.GetType() == typeof(zbwpz))
            {
                xyyci.ogfyo(System_Xml, (zbwpz)value);
                return;
            }
            if (value.GetType() == typeof(myuwe))
            {
                swarr.kfnhw(System_Xml, (myuwe)value);
                return;
            }
            if (value.GetType() == typeof(mcrzb))
            {
                hdrtt.kdlsi(System_Xml, (mcrzb)value);
                return;
            }
            if (value.GetType() == typeof(sxepr))
            {
                ejvmg.ckcey(System_Xml, (sxepr)value);
                return;
            }
            if (value.GetType() == typeof(ltsgo))
            {
                bjtsa.bjudw(System_Xml, (ltsgo)value);
                return;
            }
            if (value.GetType() == typeof(jsqqi))
            {
                ckiex.lfcrs(System_Xml, (jsqqi)value);
                return;
            }
            if (value.GetType() == typeof(jraqu))
            {
                ukxjc.knboo(System_Xml, (jraqu)value);
                return;
            }
            if (value.GetType() == typeof(rfneb))
            {
                urjcl.gvhrq(System_Xml, (rfneb)value);
                return;
            }
            if (value.GetType() == typeof(ljuoh))
            {
                pioud.fmisb(System_Xml, (ljuoh)value);
                return;
            }
            if (value.GetType() == typeof(sxoip))
            {
                ghkxl.qavxd(System_Xml, (sxoip)value);
                return;
            }
            if (value.GetType() == typeof(wnchr))
            {
                glskc.lsdlz(System_Xml, (wnchr)value);
                return;
            }
            if (value.GetType() == typeof(vdhaw))
            {
                xvljq.cxpts(System_Xml, (vdhaw)value);
                return;
            }
            if (value.GetType() == typeof(xfvqe))
            {
                muqyg.knzqo(System_Xml, (xfvqe)value);
                return;
            }
            // The chain is linear, so the cost of a call grows with a type's position. A qvlcd
            // value, the 64th type, is compared 64 times before iiwji.eafja runs.
            if (value.GetType() == typeof(qvlcd))
            {
                iiwji.eafja(System_Xml, (qvlcd)value);
                return;
            }
            if (value.GetType() == typeof(sxvxw))
            {
                wphgl.rpnuc(System_Xml, (sxvxw)value);
                return;
            }
            if (value.GetType() == typeof(tssnw))
            {
                dwjni.phhvi(System_Xml, (tssnw)value);
                return;
            }
            if (value.GetType() == typeof(cuciv))
            {
                cztrd.mrhoo(System_Xml, (cuciv)value);
                return;
            }
            if (value.GetType() == typeof(cvrjj))
            {
                qrbwq.aphxd(System_Xml, (cvrjj)value);
                return;
            }
            if (value.GetType() == typeof(kfohu))
            {
                kcmps.otgst(System_Xml, (kfohu)value);
                return;
            }
            if (value.GetType() == typeof(eynrv))
            {
                acsoh.tttux(System_Xml, (eynrv)value);
                return;
            }
            if (value.GetType() == typeof(jghws))
            {
                eyusd.arpfl(System_Xml, (jghws)value);
                return;
            }
            // cgwuh does not inspect or move the writer held in System_Xml. The helper receives it
            // in whatever state the caller left it.
            if (value.GetType() == typeof(xenzu))
            {
                vfscu.zogqi(System_Xml, (xenzu)value);
                return;
            }
            if (value.GetType() == typeof(gxddu))
            {
                vbpnz.plcov(System_Xml, (gxddu)value);
                return;
            }
            if (value.GetType() == typeof(igtaa))
            {
                tluzp.wdsbk(System_Xml, (igtaa)value);
                return;
            }
            if (value.GetType() == typeof(nltbf))
            {
                zllda.sopms(System_Xml, (nltbf)value);
                return;
            }
            if (value.GetType() == typeof(oguuy))
            {
                atubw.ygnpb(System_Xml, (oguuy)value);
                return;
            }
            if (value.GetType() == typeof(udxdc))
            {
                zharb.etpge(System_Xml, (udxdc)value);
                return;
            }
            if (value.GetType() == typeof(gehnv))
            {
                orlnq.fbuhr(System_Xml, (gehnv)value);
                return;
            }
            if (value.GetType() == typeof(ydssn))
            {
                yjqog.xpyzj(System_Xml, (ydssn)value);
                return;
            }
            if (value.GetType() == typeof(wdwbx))
            {
                hmkaq.ndycd(System_Xml, (wdwbx)value);
                return;
            }
            if (value.GetType() == typeof(dlxod))
            {
                yvjlg.kovbw(System_Xml, (dlxod)value);
                return;
            }
            if (value.GetType() == typeof(cvayi))
            {
                voxtx.rrwrv(System_Xml, (cvayi)value);
                return;
            }
            if (value.GetType() == typeof(enonk))
            {
                lqrwg.thhsn(System_Xml, (enonk)value);
                return;
            }
            if (value.GetType() == typeof(huwmi))
            {
                dyzal.lpsnz(System_Xml, (huwmi)value);
                return;
            }
            if (value.GetType() == typeof(xtolg))
            {
                pjzaq.mivna(System_Xml, (xtolg)value);
                return;
            }
            if (value.GetType() == typeof(umbna))
            {
                vtnqp.vjnbo(System_Xml, (umbna)value);
                return;
            }
            if (value.GetType() == typeof(lmbda))
            {
                cwjgx.ckgxh(System_Xml, (lmbda)value);
                return;
            }
            // Each comparison is between the Type objects of two runtime types. The runtime keeps
            // one such object per type, so the test needs no name or namespace matching.
            if (value.GetType() == typeof(jnbub))
            {
                hlxmt.wqsee(System_Xml, (jnbub)value);
                return;
            }
            if (value.GetType() == typeof(ifpic))
            {
                hddvg.kcvja(System_Xml, (ifpic)value);
                return;
            }
            if (value.GetType() == typeof(nltvl))
            {
                gnutm.ieedp(System_Xml, (nltvl)value);
                return;
            }
            if (value.GetType() == typeof(harav))
            {
                lgwxp.ohgoe(System_Xml, (harav)value);
                return;
            }
            if (value.GetType() == typeof(bauaw))
            {
                xkjwn.qyxcg(System_Xml, (bauaw)value);
                return;
            }
            if (value.GetType() == typeof(hlkxr))
            {
                aypwf.xuuwt(System_Xml, (hlkxr)value);
                return;
            }
            if (value.GetType() == typeof(lyyud))
            {
                jkcis.wpyqz(System_Xml, (lyyud)value);
                return;
            }
            if (value.GetType() == typeof(wzkrz))
            {
                ehnpv.ftfze(System_Xml, (wzkrz)value);
                return;
            }
            if (value.GetType() == typeof(mjfee))
            {
                aolnq.jhtyw(System_Xml, (mjfee)value);
                return;
            }
            if (value.GetType() == typeof(vmlpj))
            {
                ikevk.ooxkq(System_Xml, (vmlpj)value);
                return;
            }
            if (value.GetType() == typeof(klsgs))
            {
                vvrye.irqkn(System_Xml, (klsgs)value);
                return;
            }
            if (value.GetType() == typeof(vgtix))
            {
                wgffi.yqcwc(System_Xml, (vgtix)value);
                return;
            }
            if (value.GetType() == typeof(snlsv))
            {
                fhlld.hgxqs(System_Xml, (snlsv)value);
                return;
            }
            if (value.GetType() == typeof(vjlro))
            {
                kqmrt.oxsfs(System_Xml, (vjlro)value);
                return;
            }
            if (value.GetType() == typeof(eckzx))
            {
                flxwk.kqbti(System_Xml, (eckzx)value);
                return;
            }
            if (value.GetType() == typeof(mkwlv))
            {
                hnvdu.mlsau(System_Xml, (mkwlv)value);
                return;
            }
            // Because cgwuh reads no fields, two threads may run it at the same time on different
            // writers without interfering here. Sharing one XmlWriter between threads is a
            // separate matter, since XmlWriter instances are not meant for concurrent use.
            if (value.GetType() == typeof(qufrr))
            {
                udygl.tnocj(System_Xml, (qufrr)value);
                return;
            }
            if (value.GetType() == typeof(cccki))
            {
                fjdtp.iejkg(System_Xml, (cccki)value);
                return;
            }
            if (value.GetType() == typeof(ngujv))
            {
                tkkmw.ngyxa(System_Xml, (ngujv)value);
                return;
            }
            if (value.GetType() == typeof(yvfve))
            {
                xtman.bllmj(System_Xml, (yvfve)value);
                return;
            }
            if (value.GetType() == typeof(lotar))
            {
                frdhv.dkkvs(System_Xml, (lotar)value);
                return;
            }
            if (value.GetType() == typeof(okjju))
            {
                azqgi.jygdw(System_Xml, (okjju)value);
                return;
            }
            if (value.GetType() == typeof(kgvgf))
            {
                vlkjs.fphvc(System_Xml, (kgvgf)value);
                return;
            }
            if (value.GetType() == typeof(gbkgz))
            {
                isdet.lbfmm(System_Xml, (gbkgz)value);
                return;
            }
            if (value.GetType() == typeof(hxnht))
            {
                ieajf.nujnp(System_Xml, (hxnht)value);
                return;
            }
            if (value.GetType() == typeof(abizj))
            {
                azrtn.bpbwc(System_Xml, (abizj)value);
                return;
            }
            if (value.GetType() == typeof(nlxhd))
            {
                ntecw.ztxcp(System_Xml, (nlxhd)value);
                return;
            }
            if (value.GetType() == typeof(gkeyc))
            {
                gucqd.kfioz(System_Xml, (gkeyc)value);
                return;
            }
            if (value.GetType() == typeof(kyhky))
            {
                ooplm.txcqg(System_Xml, (kyhky)value);
                return;
            }
            // dsknw sits 117th, so each of its values pays 117 type comparisons. Moving frequently
            // passed types toward the top lowers that count without changing which helper runs.
            if (value.GetType() == typeof(dsknw))
            {
                ndfqd.hqrjs(System_Xml, (dsknw)value);
                return;
            }
            if (value.GetType() == typeof(sbfmm))
            {
                ooijb.oudhn(System_Xml, (sbfmm)value);
                return;
            }
            if (value.GetType() == typeof(ghqhi))
            {
                kkitj.fgnpm(System_Xml, (ghqhi)value);
                return;
            }
            if (value.GetType() == typeof(rtvjz))
            {
                kursq.omkmx(System_Xml, (rtvjz)value);
                return;
            }
            if (value.GetType() == typeof(zjgsm))
            {
                pkxdp.immes(System_Xml, (zjgsm)value);
                return;
            }
            if (value.GetType() == typeof(jqcfj))
            {
                knelo.dvdzy(System_Xml, (jqcfj)value);
                return;
            }
            if (value.GetType() == typeof(ymkmn))
            {
                evbfe.siemg(System_Xml, (ymkmn)value);
                return;
            }
            if (value.GetType() == typeof(fgxub))
            {
                lkkqp.uowwy(System_Xml, (fgxub)value);
                return;
            }
            if (value.GetType() == typeof(sopkn))
            {
                shrbn.pbwnm(System_Xml, (sopkn)value);
                return;
            }
            if (value.GetType() == typeof(sbhdm))
            {
                zjdun.ppmym(System_Xml, (sbhdm)value);
                return;
            }
            // To support another enum, add one more branch of this shape, with its own helper and
            // a return. Without a branch, values of the new type fall through every test and are
            // skipped with no exception, and the void result gives the caller no way to tell that
            // from a handled value.
            if (value.GetType() == typeof(hdrea))
            {
                vjefp.qpwom(System_Xml, (hdrea)value);
                return;
            }
            // Final test, the 128th. A boxed ajjzj value has failed all 127 tests above by the
            // time it matches here.
            if (value.GetType() == typeof(ajjzj))
            {
                // No return follows this call because the method ends right after the if. A value
                // matching none of the 128 types also reaches that end, with nothing passed to any
                // helper.
                obiwi.iyhhw(System_Xml, (ajjzj)value);
            }
        }
    }
}
