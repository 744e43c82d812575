/*
 * Writes an enum value to an XmlWriter by finding its exact runtime enum type in a fixed series of
 * type checks and passing the writer and the unboxed value to the static method paired with that
 * type. All the work is in one static method; it keeps no state, so it depends only on its two
 * arguments and on the paired methods. Callers must pass a writer that is ready to accept the
 * output those paired methods produce, since nothing here opens, closes or flushes it.
 */
using System;
using System.Xml;

namespace lhsry
{
    /// <summary>
    /// Static-only dispatch table with no fields, so it can be called from any thread without
    /// shared state of its own; any thread-safety concerns come from the writer and the paired
    /// methods.
    /// </summary>
    internal class lpbng
    {
        /// <summary>
        /// The parameter is typed as System.Enum, so the value arrives boxed and its concrete type
        /// is only known at run time. Each if-block compares value.GetType() with one enum type for
        /// equality, so a derived or related type never matches. The blocks are separate ifs, not
        /// else-ifs, so every comparison runs for every call, even after a match. Only the block or
        /// blocks naming the value's own type make a call. A null value throws
        /// NullReferenceException at the first GetType() call, before anything is written. An enum
        /// type missing from the list falls through every check, and the method returns without
        /// writing anything or reporting it.
        /// </summary>
        public static void sgtml(XmlWriter writer, Enum value)
        {
            // Example: if a value of type jwnpn is passed, this test is true and xtvut.kydfw
            // receives it. Every later test is still evaluated but fails, because GetType()
            // returns jwnpn for the whole call.
            if (value.GetType() == typeof(jwnpn))
            {
                // The cast through object unboxes the Enum reference back to the concrete enum
                // value the paired method takes. The equality test just above guarantees the
                // unboxing cannot throw InvalidCastException here.
                xtvut.kydfw(writer, (jwnpn)(object)value);
            }
            if (value.GetType() == typeof(otebx))
            {
                sjwua.fpour(writer, (otebx)(object)value);
            }
            if (value.GetType() == typeof(nfcrk))
            {
                gyxlv.kyyjh(writer, (nfcrk)(object)value);
            }
            if (value.GetType() == typeof(abpeb))
            {
                ivhcf.bafqn(writer, (abpeb)(object)value);
            }
            if (value.GetType() == typeof(jgxjl))
            {
                zczgk.nrpml(writer, (jgxjl)(object)value);
            }
            if (value.GetType() == typeof(mbyjc))
            {
                lspaa.zvojn(writer, (mbyjc)(object)value);
            }
            if (value.GetType() == typeof(hpcmc))
            {
                smyli.leyvv(writer, (hpcmc)(object)value);
            }
            if (value.GetType() == typeof(forws))
            {
                ehnyf.cvgzh(writer, (forws)(object)value);
            }
            if (value.GetType() == typeof(aycjl))
            {
                fibmr.csdny(writer, (aycjl)(object)value);
            }
            if (value.GetType() == typeof(ohhqj))
            {
                hekjp.nkrza(writer, (ohhqj)(object)value);
            }
            if (value.GetType() == typeof(pekfx))
            {
                cvpdj.dcmtf(writer, (pekfx)(object)value);
            }
            if (value.GetType() == typeof(vwnyt))
            {
                imlpg.elovn(writer, (vwnyt)(object)value);
            }
            if (value.GetType() == typeof(iovez))
            {
                ulgxp.vzayz(writer, (iovez)(object)value);
            }
            if (value.GetType() == typeof(qsjpg))
            {
                jnfcf.yjart(writer, (qsjpg)(object)value);
            }
            if (value.GetType() == typeof(ntclp))
            {
                zimpj.dcudm(writer, (ntclp)(object)value);
            }
            if (value.GetType() == typeof(qauur))
            {
                aifet.guiwq(writer, (qauur)(object)value);
            }
            if (value.GetType() == typeof(yizhv))
            {
                wgwms.mesut(writer, (yizhv)(object)value);
            }
            if (value.GetType() == typeof(obfsn))
            {
                dthky.nnlkw(writer, (obfsn)(object)value);
            }
            if (value.GetType() == typeof(vobjr))
            {
                yrafj.yjgfw(writer, (vobjr)(object)value);
            }
            // This entry uses a public type from the Rebex.Exchange namespace, while the other
            // checks use types from this internal namespace. Both kinds are dispatched the same
            // way, by exact type equality.
            if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType))
            {
                // Unboxes to the public SensitivityChoicesType and hands it to cdxjr.pfmyv. The
                // paired method is shown only by its call, so what it writes is not established
                // here.
                cdxjr.pfmyv(writer, (Rebex.Exchange.SensitivityChoicesType)(object)value);
            }
            if (value.GetType() == typeof(zwasf))
            {
                icgib.jagvy(writer, (zwasf)(object)value);
            }
            if (value.GetType() == typeof(ehfoj))
            {
                xpbrx.kgzha(writer, (ehfoj)(object)value);
            }
            if (value.GetType() == typeof(dbayq))
            {
                xwwhf.goqdh(writer, (dbayq)(object)value);
            }
            if (value.GetType() == typeof(qjagv))
            {
                lzauh.gxptk(writer, (qjagv)(object)value);
            }
            if (value.GetType() == typeof(mkmik))
            {
                drapj.hmesg(writer, (mkmik)(object)value);
            }
            if (value.GetType() == typeof(dzlsw))
            {
                vaemg.fhhnh(writer, (dzlsw)(object)value);
            }
            if (value.GetType() == typeof(zxyrk))
            {
                rjszs.bnfnx(writer, (zxyrk)(object)value);
            }
            if (value.GetType() == typeof(ciohd))
            {
                izmeq.uptep(writer, (ciohd)(object)value);
            }
            if (value.GetType() == typeof(rxhrx))
            {
                rbewz.qxsyw(writer, (rxhrx)(object)value);
            }
            if (value.GetType() == typeof(bcaoa))
            {
                leshr.dmsrf(writer, (bcaoa)(object)value);
            }
            if (value.GetType() == typeof(aecxa))
            {
                fkvgu.bxyow(writer, (aecxa)(object)value);
            }
            if (value.GetType() == typeof(ezzsb))
            {
                cmche.zrtns(writer, (ezzsb)(object)value);
            }
            if (value.GetType() == typeof(sispc))
            {
                azmem.jhwea(writer, (sispc)(object)value);
            }
            if (value.GetType() == typeof(xsxnm))
            {
                dtgok.ihycp(writer, (xsxnm)(object)value);
            }
            // From here on the pattern is unchanged. To support another enum type, add one more
            // block comparing GetType() with that type and calling its method with the same
            // (Type)(object)value cast. Placing it anywhere in the sequence gives the same result,
            // because the tests do not depend on each other.
            if (value.GetType() == typeof(klueb))
            {
                sixed.krspe(writer, (klueb)(object)value);
            }
            if (value.GetType() == typeof(ogndz))
            {
                jeohw.hftwl(writer, (ogndz)(object)value);
            }
            if (value.GetType() == typeof(ydhjx))
            {
                btlmr.ikbyx(writer, (ydhjx)(object)value);
            }
            if (value.GetType() == typeof(qcsqj))
            {
                oazge.mqujg(writer, (qcsqj)(object)value);
            }
            if (value.GetType() == typeof(lfigc))
            {
                yilhr.jbhnx(writer, (lfigc)(object)value);
            }
            if (value.GetType() == typeof(auunk))
            {
                tfjxw.ujnan(writer, (auunk)(object)value);
            }
            if (value.GetType() == typeof(oaeij))
            {
                wuekn.umhef(writer, (oaeij)(object)value);
            }
            if (value.GetType() == typeof(nrceq))
            {
                nszfv.pcpyu(writer, (nrceq)(object)value);
            }
            if (value.GetType() == typeof(rceoq))
            {
                kvuve.zwurg(writer, (rceoq)(object)value);
            }
            if (value.GetType() == typeof(ifvja))
            {
                ljqth.igozv(writer, (ifvja)(object)value);
            }
            if (value.GetType() == typeof(lbczd))
            {
                smqzu.lsaea(writer, (lbczd)(object)value);
            }
            if (value.GetType() == typeof(rlnhk))
            {
                yhyzk.yvnjm(writer, (rlnhk)(object)value);
            }
            if (value.GetType() == typeof(eaxot))
            {
                bzhdh.cwtku(writer, (eaxot)(object)value);
            }
            if (value.GetType() == typeof(bycwz))
            {
                hgrsi.agwao(writer, (bycwz)(object)value);
            }
            if (value.GetType() == typeof(ekvqn))
            {
                llvum.thufl(writer, (ekvqn)(object)value);
            }
            if (value.GetType() == typeof(vxrvh))
            {
                bswox.mzaqh(writer, (vxrvh)(object)value);
            }
            if (value.GetType() == typeof(ifqcs))
            {
                uamlw.oetem(writer, (ifqcs)(object)value);
            }
            if (value.GetType() == typeof(lnrsv))
            {
                krtin.korrq(writer, (lnrsv)(object)value);
            }
            if (value.GetType() == typeof(hovri))
            {
                qnqnd.xhgov(writer, (hovri)(object)value);
            }
            if (value.GetType() == typeof(yfuzq))
            {
                stdno.tdtzb(writer, (yfuzq)(object)value);
            }
            if (value.GetType() == typeof(rqsax))
            {
                hiqex.kayes(writer, (rqsax)(object)value);
            }
            if (value.GetType() == typeof(gqttg))
            {
                fgney.vfiqu(writer, (gqttg)(object)value);
            }
            if (value.GetType() == typeof(ssfwj))
            {
                qyelt.hsxhj(writer, (ssfwj)(object)value);
            }
            if (value.GetType() == typeof(bgdli))
            {
                dkupv.efnfq(writer, (bgdli)(object)value);
            }
            if (value.GetType() == typeof(mkoac))
            {
                hmzmh.yfuay(writer, (mkoac)(object)value);
            }
            if (value.GetType() == typeof(mmxvp))
            {
                lowka.kcksl(writer, (mmxvp)(object)value);
            }
            if (value.GetType() == typeof(guaaf))
            {
                wndrg.qdlqd(writer, (guaaf)(object)value);
            }
            if (value.GetType() == typeof(qvgcz))
            {
                vlqih.essrt(writer, (qvgcz)(object)value);
            }
            if (value.GetType() == typeof(qegxu))
            {
                hhtzr.gbakn(writer, (qegxu)(object)value);
            }
            if (value.GetType() == typeof(awytn))
            {
                crlfw.frmoc(writer, (awytn)(object)value);
            }
            if (value.GetType() == typeof(ccjnm))
            {
                sanyl.zbobb(writer, (ccjnm)(object)value);
            }
            if (value.GetType() == typeof(ibvax))
            {
                qeefi.frklt(writer, (ibvax)(object)value);
            }
            // Each paired method takes the writer as its first argument and the typed value as its
            // second. A change to the signature of any one of them breaks only its own line, not
            // the dispatch order.
            if (value.GetType() == typeof(hynvr))
            {
                zydji.dwwui(writer, (hynvr)(object)value);
            }
            if (value.GetType() == typeof(gfpex))
            {
                ubflw.gmhag(writer, (gfpex)(object)value);
            }
            if (value.GetType() == typeof(kmovq))
            {
                pvlyp.dprdg(writer, (kmovq)(object)value);
            }
            if (value.GetType() == typeof(ltsrh))
            {
                fyont.rluph(writer, (ltsrh)(object)value);
            }
            if (value.GetType() == typeof(fgjkt))
            {
                mdgsx.evnfe(writer, (fgjkt)(object)value);
            }
            if (value.GetType() == typeof(liozq))
            {
                almys.qhgmp(writer, (liozq)(object)value);
            }
            if (value.GetType() == typeof(rhlmn))
            {
                ignxo.dphzh(writer, (rhlmn)(object)value);
            }
            if (value.GetType() == typeof(dtuby))
            {
                ztqip.dlwdj(writer, (dtuby)(object)value);
            }
            if (value.GetType() == typeof(qsudw))
            {
                cdudn.iwmbi(writer, (qsudw)(object)value);
            }
            if (value.GetType() == typeof(iawjx))
            {
                mrigs.imlos(writer, (iawjx)(object)value);
            }
            if (value.GetType() == typeof(xcimi))
            {
                yryeb.tjrcm(writer, (xcimi)(object)value);
            }
            if (value.GetType() == typeof(vbvgh))
            {
                gaxgw.hyoly(writer, (vbvgh)(object)value);
            }
            if (value.GetType() == typeof(jbxvz))
            {
                alffn.dzzug(writer, (jbxvz)(object)value);
            }
            if (value.GetType() == typeof(cttyy))
            {
                rycgj.tfkpb(writer, (cttyy)(object)value);
            }
            if (value.GetType() == typeof(cjogx))
            {
                hamql.mcpvx(writer, (cjogx)(object)value);
            }
            if (value.GetType() == typeof(htism))
            {
                nkvfe.vqzht(writer, (htism)(object)value);
            }
            if (value.GetType() == typeof(rnxfc))
            {
                vedoa.rdsia(writer, (rnxfc)(object)value);
            }
            if (value.GetType() == typeof(dsmga))
            {
                ufoda.ouvos(writer, (dsmga)(object)value);
            }
            if (value.GetType() == typeof(lkbvd))
            {
                fevpo.nsydg(writer, (lkbvd)(object)value);
            }
            if (value.GetType() == typeof(wlzze))
            {
                vtlgq.loxdw(writer, (wlzze)(object)value);
            }
            if (value.GetType() == typeof(lvjaz))
            {
                avunu.klkct(writer, (lvjaz)(object)value);
            }
            if (value.GetType() == typeof(tcqsv))
            {
                jcdfk.lzewn(writer, (tcqsv)(object)value);
            }
            if (value.GetType() == typeof(ryevy))
            {
                cmdbc.mdhjd(writer, (ryevy)(object)value);
            }
            if (value.GetType() == typeof(tglwg))
            {
                zscwy.vxuva(writer, (tglwg)(object)value);
            }
            if (value.GetType() == typeof(zbsfo))
            {
                xwjnc.kbban(writer, (zbsfo)(object)value);
            }
            if (value.GetType() == typeof(jyjsm))
            {
                enhlx.oqids(writer, (jyjsm)(object)value);
            }
            if (value.GetType() == typeof(cbciu))
            {
                dimge.sblhw(writer, (cbciu)(object)value);
            }
            if (value.GetType() == typeof(plquh))
            {
                vwyqv.oipql(writer, (plquh)(object)value);
            }
            if (value.GetType() == typeof(nvjme))
            {
                cfdxf.xljji(writer, (nvjme)(object)value);
            }
            if (value.GetType() == typeof(wcuge))
            {
                ixpcz.pzdhe(writer, (wcuge)(object)value);
            }
            if (value.GetType() == typeof(oipec))
            {
                eqkai.eutlx(writer, (oipec)(object)value);
            }
            if (value.GetType() == typeof(honso))
            {
                cckea.nzoug(writer, (honso)(object)value);
            }
            if (value.GetType() == typeof(jhrtc))
            {
                pybdv.pdsww(writer, (jhrtc)(object)value);
            }
            if (value.GetType() == typeof(okfbq))
            {
                mjnbn.sgyaw(writer, (okfbq)(object)value);
            }
            if (value.GetType() == typeof(tmdoj))
            {
                cwgwl.xowdn(writer, (tmdoj)(object)value);
            }
            if (value.GetType() == typeof(ewrlx))
            {
                zwgqn.yjqif(writer, (ewrlx)(object)value);
            }
            if (value.GetType() == typeof(ikgrd))
            {
                tmbja.sblnf(writer, (ikgrd)(object)value);
            }
            if (value.GetType() == typeof(jghwm))
            {
                gyjkm.dugru(writer, (jghwm)(object)value);
            }
            if (value.GetType() == typeof(yyuln))
            {
                twjcu.npalg(writer, (yyuln)(object)value);
            }
            if (value.GetType() == typeof(qhujm))
            {
                sging.mfpgs(writer, (qhujm)(object)value);
            }
            if (value.GetType() == typeof(efbtw))
            {
                relnh.gdiny(writer, (efbtw)(object)value);
            }
            if (value.GetType() == typeof(xomxn))
            {
                yhtzc.taxoq(writer, (xomxn)(object)value);
            }
            if (value.GetType() == typeof(jtkkr))
            {
                xhzib.rvbps(writer, (jtkkr)(object)value);
            }
            if (value.GetType() == typeof(rcirm))
            {
                lvfgz.abaue(writer, (rcirm)(object)value);
            }
            if (value.GetType() == typeof(twcjn))
            {
                pshdl.ksytd(writer, (twcjn)(object)value);
            }
            if (value.GetType() == typeof(ngbwp))
            {
                miceh.bfpre(writer, (ngbwp)(object)value);
            }
            if (value.GetType() == typeof(qhyjj))
            {
                fxdzu.nxdks(writer, (qhyjj)(object)value);
            }
            if (value.GetType() == typeof(zxpxg))
            {
                mxqnn.diksl(writer, (zxpxg)(object)value);
            }
            if (value.GetType() == typeof(pqmsf))
            {
                daniv.mirux(writer, (pqmsf)(object)value);
            }
            if (value.GetType() == typeof(mhbog))
            {
                uxeuy.vpqer(writer, (mhbog)(object)value);
            }
            if (value.GetType() == typeof(rymvi))
            {
                uukuk.mtlua(writer, (rymvi)(object)value);
            }
            if (value.GetType() == typeof(qcgnk))
            {
                utvye.iwmbd(writer, (qcgnk)(object)value);
            }
            if (value.GetType() == typeof(yqeod))
            {
                eujag.tcbar(writer, (yqeod)(object)value);
            }
            if (value.GetType() == typeof(etkdg))
            {
                vaxxy.gozxh(writer, (etkdg)(object)value);
            }
            if (value.GetType() == typeof(zykfu))
            {
                jthrl.xcjqj(writer, (zykfu)(object)value);
            }
            if (value.GetType() == typeof(soajd))
            {
                toies.jsffy(writer, (soajd)(object)value);
            }
            if (value.GetType() == typeof(ybvwj))
            {
                aghmw.jchau(writer, (ybvwj)(object)value);
            }
            if (value.GetType() == typeof(mkyae))
            {
                wiwwa.mnftb(writer, (mkyae)(object)value);
            }
            if (value.GetType() == typeof(gbbht))
            {
                rszkf.jpqkh(writer, (gbbht)(object)value);
            }
            if (value.GetType() == typeof(fygqe))
            {
                jbfxd.ptspc(writer, (fygqe)(object)value);
            }
            if (value.GetType() == typeof(uiyqm))
            {
                chzbg.pbiku(writer, (uiyqm)(object)value);
            }
            // Last check in the sequence. If the value matched none of the types above, control
            // reaches the end of the method having made no call on the writer.
            if (value.GetType() == typeof(rgvog))
            {
                zjzlk.pwrqv(writer, (rgvog)(object)value);
            }
        }
    }
}
