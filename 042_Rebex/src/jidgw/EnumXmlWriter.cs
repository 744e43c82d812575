/*
 * Writes an enum value to an XmlWriter by finding its concrete enum type in a fixed chain of type
 * comparisons and handing the writer and the unboxed value to a per-type helper call. The class
 * holds no state, and WriteEnum writes nothing of its own, so what lands in the XML, and in what
 * form, is decided by the helper the value is routed to. A value whose type appears in none of the
 * comparisons passes through the whole chain and returns without writing anything or raising an
 * error.
 */
using System;
using System.Xml;
using Rebex;
using Rebex.Exchange;
namespace jidgw {
    /// <summary>
    /// Has no fields and no instance members, so callers use the static WriteEnum directly.
    /// Concurrent calls share nothing at this level beyond whatever the helpers and the writer
    /// passed in share.
    /// </summary>
    internal class EnumXmlWriter {
        /// <summary>
        /// Takes the value as System.Enum, so a caller holding a typed enum boxes it on the way in,
        /// and each branch unboxes it again with a cast. The writer is neither checked nor moved
        /// here; it reaches the helper exactly as the caller left it, so any element the caller has
        /// open at that point receives the helper's output. A null value fails at the first GetType
        /// call with a NullReferenceException before any branch is chosen. The method returns void,
        /// so the caller cannot tell whether anything was written.
        /// </summary>
        public static void WriteEnum(XmlWriter writer, Enum value) {
            // Comparison is by exact runtime type rather than an is-test; because enum types
            // cannot be derived from, the two give the same answer here. GetType is called again
            // for every branch, so a value of a type listed late pays one call and one comparison
            // for each branch before its own. The first matching branch wins and ends the chain.
            if (value.GetType() == typeof(hzxgo)) {
                // The cast unboxes to the exact type that was just matched, so it cannot fail. The
                // helper receives a strongly typed value and the same writer instance.
                polrg.uaiyt(writer, (hzxgo)value);
            } else if (value.GetType() == typeof(brbfx)) {
                yjosl.pwiwh(writer, (brbfx)value);
            } else if (value.GetType() == typeof(twarn)) {
                wnyzl.nlryh(writer, (twarn)value);
            } else if (value.GetType() == typeof(aqbig)) {
                tcgds.zzvof(writer, (aqbig)value);
            } else if (value.GetType() == typeof(hwwhr)) {
                jglrm.rbkke(writer, (hwwhr)value);
            } else if (value.GetType() == typeof(qzfvs)) {
                ivhsb.drxoj(writer, (qzfvs)value);
            } else if (value.GetType() == typeof(rlagy)) {
                uwzeh.lykfq(writer, (rlagy)value);
            } else if (value.GetType() == typeof(xldxk)) {
                bqclr.hiwyy(writer, (xldxk)value);
            } else if (value.GetType() == typeof(akzkl)) {
                knsjt.sfvnu(writer, (akzkl)value);
            } else if (value.GetType() == typeof(yitlx)) {
                codpb.smeaw(writer, (yitlx)value);
            } else if (value.GetType() == typeof(fvopy)) {
                kxcue.nkjpq(writer, (fvopy)value);
            } else if (value.GetType() == typeof(riiry)) {
                szhhy.ukfav(writer, (riiry)value);
            } else if (value.GetType() == typeof(hbrrk)) {
                dvzgs.kbebc(writer, (hbrrk)value);
            } else if (value.GetType() == typeof(orcuu)) {
                ympxx.ximlk(writer, (orcuu)value);
            } else if (value.GetType() == typeof(fivtl)) {
                lkpmq.bcolv(writer, (fivtl)value);
            } else if (value.GetType() == typeof(dujpy)) {
                iawzc.pwxpq(writer, (dujpy)value);
            } else if (value.GetType() == typeof(huvzu)) {
                lfise.mcsfp(writer, (huvzu)value);
            } else if (value.GetType() == typeof(cqbfw)) {
                mctyc.glxiy(writer, (cqbfw)value);
            } else if (value.GetType() == typeof(wxses)) {
                idcsz.umixh(writer, (wxses)value);
            } else if (value.GetType() == typeof(SensitivityChoicesType)) {
                // Like the other branches, this one adds nothing around the helper call. Changing
                // how this type is written therefore means changing the helper, not this method.
                qtdec.lifnu(writer, (SensitivityChoicesType)value);
            } else if (value.GetType() == typeof(vsybo)) {
                chnlw.yjkgl(writer, (vsybo)value);
            } else if (value.GetType() == typeof(nvovk)) {
                vawtp.rrbcj(writer, (nvovk)value);
            } else if (value.GetType() == typeof(lcdmr)) {
                htjas.wwuse(writer, (lcdmr)value);
            } else if (value.GetType() == typeof(fezur)) {
                xnarc.ukkzf(writer, (fezur)value);
            } else if (value.GetType() == typeof(huqbm)) {
                fmpxf.xouke(writer, (huqbm)value);
            } else if (value.GetType() == typeof(krloj)) {
                oydih.iuknf(writer, (krloj)value);
            } else if (value.GetType() == typeof(pynvz)) {
                bhuqt.ueteg(writer, (pynvz)value);
            } else if (value.GetType() == typeof(qzojs)) {
                rfyay.dogqe(writer, (qzojs)value);
            } else if (value.GetType() == typeof(lydnt)) {
                bcrnb.iejoi(writer, (lydnt)value);
            } else if (value.GetType() == typeof(ckaxl)) {
                ouvjt.dhwxu(writer, (ckaxl)value);
            } else if (value.GetType() == typeof(szyer)) {
                dieoy.hdkty(writer, (szyer)value);
            } else if (value.GetType() == typeof(qqsqo)) {
                coiov.cpjpg(writer, (qqsqo)value);
            } else if (value.GetType() == typeof(iwetc)) {
                ydmef.jnrtx(writer, (iwetc)value);
            } else if (value.GetType() == typeof(tlwyg)) {
                txuwo.wzyoh(writer, (tlwyg)value);
            } else if (value.GetType() == typeof(xmhxa)) {
                ralridex.jzcrp(writer, (xmhxa)value);
            } else if (value.GetType() == typeof(odyye)) {
                zxwwx.fgqnn(writer, (odyye)value);
            } else if (value.GetType() == typeof(ftzsx)) {
                ehewl.jlgny(writer, (ftzsx)value);
            } else if (value.GetType() == typeof(mrvik)) {
                xgvnx.qfnrn(writer, (mrvik)value);
            } else if (value.GetType() == typeof(qtcbf)) {
                nuhkd.bebtf(writer, (qtcbf)value);
            } else if (value.GetType() == typeof(lcemf)) {
                ezpms.foazd(writer, (lcemf)value);
            } else if (value.GetType() == typeof(eueeq)) {
                szxwa.sisbv(writer, (eueeq)value);
            } else if (value.GetType() == typeof(rwffc)) {
                bmnmv.aneul(writer, (rwffc)value);
            } else if (value.GetType() == typeof(tocce)) {
                mdgfx.nufii(writer, (tocce)value);
            } else if (value.GetType() == typeof(pgdgg)) {
                uganm.ufonm(writer, (pgdgg)value);
            } else if (value.GetType() == typeof(uimub)) {
                acwtt.rpwdj(writer, (uimub)value);
            } else if (value.GetType() == typeof(utzke)) {
                dvuum.uwtxt(writer, (utzke)value);
            } else if (value.GetType() == typeof(gpxnm)) {
                zpzmq.btwkh(writer, (gpxnm)value);
            } else if (value.GetType() == typeof(faqfc)) {
                zhfbd.jlkww(writer, (faqfc)value);
            } else if (value.GetType() == typeof(juauf)) {
                idwoe.bubji(writer, (juauf)value);
            } else if (value.GetType() == typeof(vnwsy)) {
                lpmyy.isdyc(writer, (vnwsy)value);
            } else if (value.GetType() == typeof(sfhiw)) {
                sqfpv.imtmy(writer, (sfhiw)value);
            } else if (value.GetType() == typeof(iaefb)) {
                csulp.dlgwq(writer, (iaefb)value);
            } else if (value.GetType() == typeof(padac)) {
                kscto.ndwnx(writer, (padac)value);
            } else if (value.GetType() == typeof(uhqfg)) {
                wqidd.jnrjn(writer, (uhqfg)value);
            } else if (value.GetType() == typeof(ipybf)) {
                chqyt.qqtjh(writer, (ipybf)value);
            } else if (value.GetType() == typeof(evpkr)) {
                sxpsv.wcjyk(writer, (evpkr)value);
            } else if (value.GetType() == typeof(xrptj)) {
                miasq.ogdie(writer, (xrptj)value);
            } else if (value.GetType() == typeof(aoyzy)) {
                zycxg.bhmaq(writer, (aoyzy)value);
            } else if (value.GetType() == typeof(tjbnx)) {
                vcgdk.rixxf(writer, (tjbnx)value);
            } else if (value.GetType() == typeof(pafdb)) {
                cbwaw.pbfis(writer, (pafdb)value);
            } else if (value.GetType() == typeof(xiqbo)) {
                vnafw.hkvsw(writer, (xiqbo)value);
            } else if (value.GetType() == typeof(glmev)) {
                lnisc.zafhs(writer, (glmev)value);
            } else if (value.GetType() == typeof(tngnf)) {
                nydmf.bubxt(writer, (tngnf)value);
            } else if (value.GetType() == typeof(xdkxm)) {
                qcxmz.cduhs(writer, (xdkxm)value);
            } else if (value.GetType() == typeof(bsaze)) {
                xdokh.ytcnq(writer, (bsaze)value);
            } else if (value.GetType() == typeof(bktae)) {
                cuisv.foilw(writer, (bktae)value);
            } else if (value.GetType() == typeof(ngvpu)) {
                tlgmm.wtlyg(writer, (ngvpu)value);
            } else if (value.GetType() == typeof(dnftl)) {
                qqriv.ifzqp(writer, (dnftl)value);
            } else if (value.GetType() == typeof(uygse)) {
                tpqom.tiobb(writer, (uygse)value);
            } else if (value.GetType() == typeof(spmii)) {
                gforp.deqbl(writer, (spmii)value);
            } else if (value.GetType() == typeof(smfgu)) {
                nwxah.wxlfe(writer, (smfgu)value);
            } else if (value.GetType() == typeof(mhvzj)) {
                qffkm.csrwx(writer, (mhvzj)value);
            } else if (value.GetType() == typeof(wbggh)) {
                plzil.bgzec(writer, (wbggh)value);
            } else if (value.GetType() == typeof(ntfjt)) {
                jkuqk.plsoe(writer, (ntfjt)value);
            } else if (value.GetType() == typeof(mjjnw)) {
                bxhsl.popdd(writer, (mjjnw)value);
            } else if (value.GetType() == typeof(tjrzf)) {
                xkgtc.dgxcb(writer, (tjrzf)value);
            } else if (value.GetType() == typeof(lljro)) {
                bnzea.jguai(writer, (lljro)value);
            } else if (value.GetType() == typeof(yywhv)) {
                ziyjr.erajk(writer, (yywhv)value);
            } else if (value.GetType() == typeof(josxj)) {
                hlolq.xgqmw(writer, (josxj)value);
            } else if (value.GetType() == typeof(iwsyo)) {
                pzhmu.ikxve(writer, (iwsyo)value);
            } else if (value.GetType() == typeof(ygpod)) {
                fjljr.hbufa(writer, (ygpod)value);
            } else if (value.GetType() == typeof(yfxel)) {
                mvixe.ntciu(writer, (yfxel)value);
            } else if (value.GetType() == typeof(zdkdz)) {
                vlkbg.nutkk(writer, (zdkdz)value);
            } else if (value.GetType() == typeof(cpkpq)) {
                wqbhy.rurjl(writer, (cpkpq)value);
            } else if (value.GetType() == typeof(ezjkp)) {
                mdgbs.qhovi(writer, (ezjkp)value);
            } else if (value.GetType() == typeof(fweux)) {
                nqobn.ytrwh(writer, (fweux)value);
            } else if (value.GetType() == typeof(lymmn)) {
                viabw.nmslj(writer, (lymmn)value);
            } else if (value.GetType() == typeof(jmenq)) {
                gtocn.oqqci(writer, (jmenq)value);
            } else if (value.GetType() == typeof(yjpyi)) {
                doazp.kmxak(writer, (yjpyi)value);
            } else if (value.GetType() == typeof(cgulc)) {
                xqefs.intgs(writer, (cgulc)value);
            } else if (value.GetType() == typeof(bjqga)) {
                kjjtc.iafvl(writer, (bjqga)value);
            } else if (value.GetType() == typeof(opvyc)) {
                gfqyd.yvwmk(writer, (opvyc)value);
            } else if (value.GetType() == typeof(yfjpm)) {
                mjnaq.eiorl(writer, (yfjpm)value);
            } else if (value.GetType() == typeof(swrya)) {
                esxsr.dhrhy(writer, (swrya)value);
            } else if (value.GetType() == typeof(uqzym)) {
                vcztz.phydr(writer, (uqzym)value);
            } else if (value.GetType() == typeof(xajgq)) {
                // A new enum type needs its own branch with a matching helper somewhere in this
                // chain. Without one, values of that type reach the end unmatched and are dropped
                // silently.
                wfpth.fyjre(writer, (xajgq)value);
            } else if (value.GetType() == typeof(phiuq)) {
                uvppl.pifef(writer, (phiuq)value);
            } else if (value.GetType() == typeof(zdwmz)) {
                qdgwm.oaqff(writer, (zdwmz)value);
            } else if (value.GetType() == typeof(llkto)) {
                lhgnc.pinnt(writer, (llkto)value);
            } else if (value.GetType() == typeof(cdcyy)) {
                uxyot.zacxb(writer, (cdcyy)value);
            } else if (value.GetType() == typeof(brclg)) {
                utyno.nescr(writer, (brclg)value);
            } else if (value.GetType() == typeof(rpqtg)) {
                qzlro.buiqh(writer, (rpqtg)value);
            } else if (value.GetType() == typeof(tnzzd)) {
                csnft.rckei(writer, (tnzzd)value);
            } else if (value.GetType() == typeof(qgftx)) {
                nxbgl.kmcii(writer, (qgftx)value);
            } else if (value.GetType() == typeof(agxev)) {
                usdyt.colfw(writer, (agxev)value);
            } else if (value.GetType() == typeof(xjbiq)) {
                jymfu.qzafu(writer, (xjbiq)value);
            } else if (value.GetType() == typeof(ayyvi)) {
                iovtn.rikob(writer, (ayyvi)value);
            } else if (value.GetType() == typeof(elsra)) {
                nynng.jmila(writer, (elsra)value);
            } else if (value.GetType() == typeof(vjwfj)) {
                huypn.vavdj(writer, (vjwfj)value);
            } else if (value.GetType() == typeof(tujdf)) {
                ryguo.oswyb(writer, (tujdf)value);
            } else if (value.GetType() == typeof(ytsfu)) {
                mlpio.eisnd(writer, (ytsfu)value);
            } else if (value.GetType() == typeof(wjbzf)) {
                lcggu.kzxuw(writer, (wjbzf)value);
            } else if (value.GetType() == typeof(ensxc)) {
                qshfn.tmxbk(writer, (ensxc)value);
            } else if (value.GetType() == typeof(skvoq)) {
                sgpov.tpbuj(writer, (skvoq)value);
            } else if (value.GetType() == typeof(wcwua)) {
                xmtem.pwzlp(writer, (wcwua)value);
            } else if (value.GetType() == typeof(qhvih)) {
                vxdii.uqhly(writer, (qhvih)value);
            } else if (value.GetType() == typeof(qbcwp)) {
                hxbou.pjwve(writer, (qbcwp)value);
            } else if (value.GetType() == typeof(uowvt)) {
                vxzzi.tacjv(writer, (uowvt)value);
            } else if (value.GetType() == typeof(jwbsx)) {
                pvqhf.ngpiy(writer, (jwbsx)value);
            } else if (value.GetType() == typeof(kpzhy)) {
                eqord.ibdmz(writer, (kpzhy)value);
            } else if (value.GetType() == typeof(lskny)) {
                vvzcb.bcfbl(writer, (lskny)value);
            } else if (value.GetType() == typeof(dtrxj)) {
                inrgh.cdaml(writer, (dtrxj)value);
            } else if (value.GetType() == typeof(kwxcj)) {
                uxdde.jvqel(writer, (kwxcj)value);
            } else if (value.GetType() == typeof(zapyp)) {
                artqg.taust(writer, (zapyp)value);
            } else if (value.GetType() == typeof(hpaiy)) {
                hcmiq.sacon(writer, (hpaiy)value);
            } else if (value.GetType() == typeof(iwujj)) {
                tmfpn.gpsad(writer, (iwujj)value);
            } else if (value.GetType() == typeof(gkfos)) {
                rlwjz.nnhxt(writer, (gkfos)value);
            } else if (value.GetType() == typeof(qcayf)) {
                // This is the final possible dispatch. There is no trailing else, so no exception
                // or fallback output marks an unrecognised type, and a caller that needs every
                // value written must make sure its type is listed above.
                ipuek.xjgfi(writer, (qcayf)value);
            }
        }
    }
}
