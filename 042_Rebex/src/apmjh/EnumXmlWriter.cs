/*
 * Routes a boxed enumeration value to a type-specific static routine that receives the same
 * XmlWriter, so a caller holding only a System.Enum need not know the concrete type. The single
 * method compares the runtime type of the value against a fixed chain of 128 enum types, one per
 * if block. On the first exact match it unboxes the value to that type and passes it, with the
 * writer, to the paired routine. No state is kept between calls, and the writer is only forwarded
 * here, so everything written comes from the called routine. A value whose type is not in the
 * chain leaves the method with nothing passed on.
 */
namespace apmjh {
    using System;
    using System.Xml;

    using Rebex;
    using Rebex.Mime;
    using Rebex.Mime.Headers;
    using Rebex.Net;


    /// <summary>
    /// Writes enumeration values to XML by their specific enum type.
    /// </summary>
    internal class EnumXmlWriter {
        /// <summary>
        /// Takes the enum as System.Enum, so every argument arrives boxed, and the chain below
        /// relies on GetType returning the enum type of that box, not its underlying integer type.
        /// If value is null, the first GetType call throws NullReferenceException before any
        /// routine runs. The writer is not checked or used here; it is only forwarded. There is no
        /// default branch, so an enum type missing from the chain produces no output and no error.
        /// </summary>
        public static void WriteEnum(System.Xml.XmlWriter writer, System.Enum value) {
            // Type equality here is exact, so a value matches only the branch naming its own enum
            // type. A combined flags value still matches its own type's branch, and no branch ever
            // matches a different enum that shares names or numbers. GetType is called again in
            // every condition, so a value whose type sits near the end pays for one call and one
            // comparison per earlier branch.
            if (value.GetType() == typeof(uoeov)) {
                // The (object) cast keeps the box as a plain reference, and the cast to uoeov then
                // unboxes it. The unboxing cannot fail because the condition above already proved
                // the runtime type is exactly uoeov.
                jgugt.ovcly(writer, (uoeov)(object)value);
                // Returning right after the call stops the scan. If a type were ever listed twice,
                // this return means only its first branch would run.
                return;
            }
            // Each block follows the same steps as the first: test the exact type, unbox to that
            // type, forward the writer and the value to the routine on the next line, then return.
            // Keeping that shape when adding a type means the new block can go anywhere in the
            // chain without changing what other types produce.
            if (value.GetType() == typeof(hoqbx)) {
                dtmtj.lveez(writer, (hoqbx)(object)value);
                return;
            }
            if (value.GetType() == typeof(hrrom)) {
                kjihy.zkvhk(writer, (hrrom)(object)value);
                return;
            }
            if (value.GetType() == typeof(oawql)) {
                gmatm.cgxoc(writer, (oawql)(object)value);
                return;
            }
            if (value.GetType() == typeof(wxpbn)) {
                ylvnx.zderq(writer, (wxpbn)(object)value);
                return;
            }
            if (value.GetType() == typeof(szimc)) {
                jcbbf.qjhaz(writer, (szimc)(object)value);
                return;
            }
            if (value.GetType() == typeof(legcv)) {
                uwvzd.feizo(writer, (legcv)(object)value);
                return;
            }
            // Position in the chain affects only cost, not result. tvzkr is the 8th check, so a
            // tvzkr value is reached after seven failed type comparisons. Moving this block
            // changes that count but not the call that is made.
            if (value.GetType() == typeof(tvzkr)) {
                dasge.ntila(writer, (tvzkr)(object)value);
                return;
            }
            if (value.GetType() == typeof(eiepr)) {
                xrwuq.nheot(writer, (eiepr)(object)value);
                return;
            }
            if (value.GetType() == typeof(xkado)) {
                vqfxr.kgiey(writer, (xkado)(object)value);
                return;
            }
            if (value.GetType() == typeof(yzjty)) {
                dwzdd.ftwyj(writer, (yzjty)(object)value);
                return;
            }
            if (value.GetType() == typeof(eidro)) {
                mhrac.kvral(writer, (eidro)(object)value);
                return;
            }
            if (value.GetType() == typeof(yozir)) {
                tnvda.emcen(writer, (yozir)(object)value);
                return;
            }
            if (value.GetType() == typeof(gtoju)) {
                vpayn.uihhs(writer, (gtoju)(object)value);
                return;
            }
            if (value.GetType() == typeof(jvkss)) {
                gdjcp.ijlkq(writer, (jvkss)(object)value);
                return;
            }
            if (value.GetType() == typeof(njvxv)) {
                gwwgo.ravsd(writer, (njvxv)(object)value);
                return;
            }
            if (value.GetType() == typeof(wbmlh)) {
                kinkp.dttdr(writer, (wbmlh)(object)value);
                return;
            }
            if (value.GetType() == typeof(oysvb)) {
                qarzs.izdza(writer, (oysvb)(object)value);
                return;
            }
            if (value.GetType() == typeof(rvvir)) {
                aahvn.jahhm(writer, (rvvir)(object)value);
                return;
            }
            // This is the 20th check and the only one naming its type with a full namespace. The
            // using Rebex directive does not bring the nested Rebex.Exchange namespace into scope,
            // so a short name would not refer to it.
            if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType)) {
                // The unboxing target repeats the full name from the condition, so both refer to
                // the same type and the unbox cannot fail.
                cklzi.ovimb(writer, (Rebex.Exchange.SensitivityChoicesType)(object)value);
                return;
            }
            if (value.GetType() == typeof(khngj)) {
                jsmmk.macbs(writer, (khngj)(object)value);
                return;
            }
            if (value.GetType() == typeof(chgzo)) {
                mpola.ohwxh(writer, (chgzo)(object)value);
                return;
            }
            if (value.GetType() == typeof(pripx)) {
                heyvp.adpxv(writer, (pripx)(object)value);
                return;
            }
            if (value.GetType() == typeof(jdeil)) {
                baaix.qrhwz(writer, (jdeil)(object)value);
                return;
            }
            if (value.GetType() == typeof(frury)) {
                gitvr.wxdok(writer, (frury)(object)value);
                return;
            }
            if (value.GetType() == typeof(hvsbb)) {
                azphn.vnpid(writer, (hvsbb)(object)value);
                return;
            }
            if (value.GetType() == typeof(kmjll)) {
                ytjjm.iacum(writer, (kmjll)(object)value);
                return;
            }
            // ajnun is the 28th check, so reaching its routine costs 28 GetType calls and
            // comparisons. zshxk.ksctu receives the writer exactly as the caller passed it, since
            // no earlier branch touches it.
            if (value.GetType() == typeof(ajnun)) {
                zshxk.ksctu(writer, (ajnun)(object)value);
                return;
            }
            if (value.GetType() == typeof(eluvr)) {
                sccyo.mckra(writer, (eluvr)(object)value);
                return;
            }
            if (value.GetType() == typeof(iwtdu)) {
                nwryw.dqmga(writer, (iwtdu)(object)value);
                return;
            }
            if (value.GetType() == typeof(enmeo)) {
                kpntt.hlpyn(writer, (enmeo)(object)value);
                return;
            }
            if (value.GetType() == typeof(emxqg)) {
                sytkm.hliqn(writer, (emxqg)(object)value);
                return;
            }
            if (value.GetType() == typeof(kcorf)) {
                spisg.klddm(writer, (kcorf)(object)value);
                return;
            }
            if (value.GetType() == typeof(kacia)) {
                vlonm.zboil(writer, (kacia)(object)value);
                return;
            }
            if (value.GetType() == typeof(erzok)) {
                cubfr.bviyh(writer, (erzok)(object)value);
                return;
            }
            if (value.GetType() == typeof(khuqt)) {
                seuer.bjmlr(writer, (khuqt)(object)value);
                return;
            }
            if (value.GetType() == typeof(pplml)) {
                ryuif.budmn(writer, (pplml)(object)value);
                return;
            }
            if (value.GetType() == typeof(iezqb)) {
                svvjt.lokbe(writer, (iezqb)(object)value);
                return;
            }
            if (value.GetType() == typeof(qouzp)) {
                kcovn.oxqrx(writer, (qouzp)(object)value);
                return;
            }
            if (value.GetType() == typeof(ljgav)) {
                bueuy.tqnpj(writer, (ljgav)(object)value);
                return;
            }
            if (value.GetType() == typeof(azexf)) {
                zoqpc.hywni(writer, (azexf)(object)value);
                return;
            }
            if (value.GetType() == typeof(zalxa)) {
                gwnzx.qyxog(writer, (zalxa)(object)value);
                return;
            }
            if (value.GetType() == typeof(ztgox)) {
                mjiws.wuqqd(writer, (ztgox)(object)value);
                return;
            }
            // For this 44th check, as for all others, an exception thrown by the called routine
            // propagates straight to the caller. Nothing here catches it, and the return below is
            // then never reached.
            if (value.GetType() == typeof(omnxb)) {
                icgmh.kdjrq(writer, (omnxb)(object)value);
                return;
            }
            if (value.GetType() == typeof(pccfo)) {
                fhvdc.fyvnm(writer, (pccfo)(object)value);
                return;
            }
            if (value.GetType() == typeof(dlblw)) {
                hialw.ftrop(writer, (dlblw)(object)value);
                return;
            }
            if (value.GetType() == typeof(hzhuc)) {
                tgnbw.nsxer(writer, (hzhuc)(object)value);
                return;
            }
            if (value.GetType() == typeof(vowya)) {
                tkojt.mfbmw(writer, (vowya)(object)value);
                return;
            }
            if (value.GetType() == typeof(swwrs)) {
                btaua.azdpv(writer, (swwrs)(object)value);
                return;
            }
            if (value.GetType() == typeof(bybme)) {
                fsfkf.pahhz(writer, (bybme)(object)value);
                return;
            }
            if (value.GetType() == typeof(ztqjg)) {
                uhrhy.ukjqp(writer, (ztqjg)(object)value);
                return;
            }
            if (value.GetType() == typeof(xnrkx)) {
                qdzbw.vnpyf(writer, (xnrkx)(object)value);
                return;
            }
            if (value.GetType() == typeof(eyazv)) {
                boejl.qiclx(writer, (eyazv)(object)value);
                return;
            }
            if (value.GetType() == typeof(vsjib)) {
                ehnnu.ikpvi(writer, (vsjib)(object)value);
                return;
            }
            if (value.GetType() == typeof(andcb)) {
                zxmai.pangc(writer, (andcb)(object)value);
                return;
            }
            if (value.GetType() == typeof(srbjl)) {
                jkodl.vmcrx(writer, (srbjl)(object)value);
                return;
            }
            if (value.GetType() == typeof(jgrty)) {
                ytmqs.lqahc(writer, (jgrty)(object)value);
                return;
            }
            if (value.GetType() == typeof(wzfpq)) {
                smlau.llfjo(writer, (wzfpq)(object)value);
                return;
            }
            if (value.GetType() == typeof(aodvl)) {
                bwfpn.vrjpo(writer, (aodvl)(object)value);
                return;
            }
            // This is the 60th check. If all 128 types were used equally often, an average hit
            // would cost about 64.5 comparisons, with the first type at 1 and the last at 128.
            if (value.GetType() == typeof(wnwwp)) {
                yxsrr.zpvbo(writer, (wnwwp)(object)value);
                return;
            }
            if (value.GetType() == typeof(gosgw)) {
                svhsf.dvvgj(writer, (gosgw)(object)value);
                return;
            }
            if (value.GetType() == typeof(ffasd)) {
                hqpjl.boaxm(writer, (ffasd)(object)value);
                return;
            }
            if (value.GetType() == typeof(hzvsl)) {
                jplwi.kvuha(writer, (hzvsl)(object)value);
                return;
            }
            if (value.GetType() == typeof(wcxqc)) {
                eaboz.vqoqk(writer, (wcxqc)(object)value);
                return;
            }
            if (value.GetType() == typeof(uutux)) {
                asgqu.cykuo(writer, (uutux)(object)value);
                return;
            }
            if (value.GetType() == typeof(wvobw)) {
                yyvll.qfrpm(writer, (wvobw)(object)value);
                return;
            }
            if (value.GetType() == typeof(qbnhk)) {
                pblmv.lyvqp(writer, (qbnhk)(object)value);
                return;
            }
            if (value.GetType() == typeof(clodb)) {
                iriif.qobyw(writer, (clodb)(object)value);
                return;
            }
            if (value.GetType() == typeof(jwviw)) {
                nodcp.oxlgu(writer, (jwviw)(object)value);
                return;
            }
            if (value.GetType() == typeof(dscgk)) {
                vywcd.wolbf(writer, (dscgk)(object)value);
                return;
            }
            if (value.GetType() == typeof(ouykp)) {
                pyxmh.voyea(writer, (ouykp)(object)value);
                return;
            }
            if (value.GetType() == typeof(nchxs)) {
                hubqd.vlgim(writer, (nchxs)(object)value);
                return;
            }
            if (value.GetType() == typeof(linww)) {
                ccqtg.nuizl(writer, (linww)(object)value);
                return;
            }
            if (value.GetType() == typeof(oesqv)) {
                zcnvc.dqkxk(writer, (oesqv)(object)value);
                return;
            }
            if (value.GetType() == typeof(lgfpg)) {
                bmwgi.cosub(writer, (lgfpg)(object)value);
                return;
            }
            if (value.GetType() == typeof(igbyu)) {
                jhuvv.oihvx(writer, (igbyu)(object)value);
                return;
            }
            // At the 77th check, a jjuwr value has passed 76 mismatches. The unbox on the next
            // line uses jjuwr, the same type the condition tested. Every block must keep that
            // pairing so the cast cannot throw InvalidCastException.
            if (value.GetType() == typeof(jjuwr)) {
                wdpxa.onotb(writer, (jjuwr)(object)value);
                return;
            }
            if (value.GetType() == typeof(ggamg)) {
                zdkqf.xamlc(writer, (ggamg)(object)value);
                return;
            }
            if (value.GetType() == typeof(iymxe)) {
                clxly.oeean(writer, (iymxe)(object)value);
                return;
            }
            if (value.GetType() == typeof(yqwfh)) {
                ptces.alnar(writer, (yqwfh)(object)value);
                return;
            }
            if (value.GetType() == typeof(nnqsq)) {
                prgla.icvzh(writer, (nnqsq)(object)value);
                return;
            }
            if (value.GetType() == typeof(awvbs)) {
                sooik.xxvfo(writer, (awvbs)(object)value);
                return;
            }
            if (value.GetType() == typeof(eapbh)) {
                ixvdu.aqpfg(writer, (eapbh)(object)value);
                return;
            }
            if (value.GetType() == typeof(cnijz)) {
                ryses.zffyf(writer, (cnijz)(object)value);
                return;
            }
            if (value.GetType() == typeof(kxlcz)) {
                wtxyg.xhxji(writer, (kxlcz)(object)value);
                return;
            }
            if (value.GetType() == typeof(dhubb)) {
                rydrv.ksdhy(writer, (dhubb)(object)value);
                return;
            }
            if (value.GetType() == typeof(oahrp)) {
                otxty.bacho(writer, (oahrp)(object)value);
                return;
            }
            if (value.GetType() == typeof(ogcqx)) {
                jiiyq.njpuj(writer, (ogcqx)(object)value);
                return;
            }
            if (value.GetType() == typeof(rcxqc)) {
                icwam.gxdmq(writer, (rcxqc)(object)value);
                return;
            }
            if (value.GetType() == typeof(obtfq)) {
                xwsxt.soddq(writer, (obtfq)(object)value);
                return;
            }
            if (value.GetType() == typeof(djhda)) {
                fdjuo.lxbta(writer, (djhda)(object)value);
                return;
            }
            // axpii, the 92nd check, shows that each block tests one type and calls one routine.
            // Editing this block changes what happens only to axpii values and cannot redirect any
            // other type.
            if (value.GetType() == typeof(axpii)) {
                jvmej.vslfa(writer, (axpii)(object)value);
                return;
            }
            if (value.GetType() == typeof(ymksz)) {
                hhrlv.nzavk(writer, (ymksz)(object)value);
                return;
            }
            if (value.GetType() == typeof(blxcy)) {
                ttent.rlkav(writer, (blxcy)(object)value);
                return;
            }
            if (value.GetType() == typeof(wtqbx)) {
                zofud.nkuzr(writer, (wtqbx)(object)value);
                return;
            }
            if (value.GetType() == typeof(otydr)) {
                hhvja.ifsjr(writer, (otydr)(object)value);
                return;
            }
            if (value.GetType() == typeof(pgapf)) {
                jpcnr.gnatx(writer, (pgapf)(object)value);
                return;
            }
            if (value.GetType() == typeof(dmygs)) {
                bnoem.kcpcz(writer, (dmygs)(object)value);
                return;
            }
            if (value.GetType() == typeof(juzgz)) {
                czzzq.xcsdv(writer, (juzgz)(object)value);
                return;
            }
            if (value.GetType() == typeof(vbsip)) {
                tfxtg.bzwhl(writer, (vbsip)(object)value);
                return;
            }
            if (value.GetType() == typeof(fkmyr)) {
                boqqc.rtdqr(writer, (fkmyr)(object)value);
                return;
            }
            if (value.GetType() == typeof(zvazg)) {
                xoery.ssvtn(writer, (zvazg)(object)value);
                return;
            }
            if (value.GetType() == typeof(edfrl)) {
                ruavq.kkuuh(writer, (edfrl)(object)value);
                return;
            }
            if (value.GetType() == typeof(qvsau)) {
                wjenx.imaad(writer, (qvsau)(object)value);
                return;
            }
            if (value.GetType() == typeof(wtisk)) {
                ajpmn.ciuwv(writer, (wtisk)(object)value);
                return;
            }
            if (value.GetType() == typeof(ekzaq)) {
                defib.dwpkl(writer, (ekzaq)(object)value);
                return;
            }
            if (value.GetType() == typeof(jnjid)) {
                pvqes.welsy(writer, (jnjid)(object)value);
                return;
            }
            // This is the 108th check, so a value of this type is handled only after more than a
            // hundred failed comparisons. That is the cost of a linear chain compared with a
            // lookup keyed by Type.
            if (value.GetType() == typeof(jceub)) {
                qkczg.vkbch(writer, (jceub)(object)value);
                return;
            }
            if (value.GetType() == typeof(ceiae)) {
                nuysf.eufho(writer, (ceiae)(object)value);
                return;
            }
            if (value.GetType() == typeof(dqjwl)) {
                yldla.wwqiv(writer, (dqjwl)(object)value);
                return;
            }
            if (value.GetType() == typeof(kitrq)) {
                rlzov.aywzt(writer, (kitrq)(object)value);
                return;
            }
            if (value.GetType() == typeof(ruvzj)) {
                qfblh.kixmv(writer, (ruvzj)(object)value);
                return;
            }
            if (value.GetType() == typeof(vmulf)) {
                rylbn.lwuzn(writer, (vmulf)(object)value);
                return;
            }
            if (value.GetType() == typeof(hxmhi)) {
                zsrev.efzqc(writer, (hxmhi)(object)value);
                return;
            }
            if (value.GetType() == typeof(pkxpi)) {
                hozdv.lfzzx(writer, (pkxpi)(object)value);
                return;
            }
            if (value.GetType() == typeof(iwpfj)) {
                ljyhc.zmryb(writer, (iwpfj)(object)value);
                return;
            }
            if (value.GetType() == typeof(gxhmh)) {
                xddel.bbyjf(writer, (gxhmh)(object)value);
                return;
            }
            if (value.GetType() == typeof(bnpwv)) {
                gzopx.jvkun(writer, (bnpwv)(object)value);
                return;
            }
            if (value.GetType() == typeof(jprjo)) {
                hrqth.zjlhj(writer, (jprjo)(object)value);
                return;
            }
            if (value.GetType() == typeof(kxsux)) {
                oixvb.hognt(writer, (kxsux)(object)value);
                return;
            }
            if (value.GetType() == typeof(ycvbk)) {
                lxxsx.dxyfl(writer, (ycvbk)(object)value);
                return;
            }
            if (value.GetType() == typeof(fqnir)) {
                nmemc.cnijf(writer, (fqnir)(object)value);
                return;
            }
            // zkolo is the 123rd check, and only five types remain after it. A value still
            // unmatched here is either one of those five or falls through to the end with nothing
            // written.
            if (value.GetType() == typeof(zkolo)) {
                zvfwf.djtan(writer, (zkolo)(object)value);
                return;
            }
            if (value.GetType() == typeof(xqmga)) {
                tktpo.mldtr(writer, (xqmga)(object)value);
                return;
            }
            if (value.GetType() == typeof(uvsyo)) {
                ptikk.qsmen(writer, (uvsyo)(object)value);
                return;
            }
            if (value.GetType() == typeof(bsbgg)) {
                udoon.fqmpz(writer, (bsbgg)(object)value);
                return;
            }
            if (value.GetType() == typeof(nnesx)) {
                alhak.jsgzg(writer, (nnesx)(object)value);
                return;
            }
            // dengg is the 128th and final check, so a dengg value pays for 128 GetType calls, the
            // most of any type in the chain.
            if (value.GetType() == typeof(dengg)) {
                // This return does not change the result, because the method ends right after the
                // block. Control that reaches past this block means no check matched, and the
                // method ends without calling any routine or touching the writer.
                mlsrg.emzmf(writer, (dengg)(object)value);
                return;
            }
        }
    }
}
