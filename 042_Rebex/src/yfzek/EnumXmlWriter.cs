/*
 * Writes one enum value to an XmlWriter by matching its exact runtime type against a chain of 128
 * enum types and handing the writer and the unboxed value to the static method paired with that
 * type. Nothing is written here, so the XML text and where it lands in the open element depend on
 * the matched handler. The tests run from top to bottom and the first match wins. A value whose
 * type is in none of the branches falls through and writes nothing. The writer is passed on
 * untouched, so the caller must already have it positioned where the handler's output belongs.
 */
using System;
using System.Xml;
namespace yfzek
{
    /// <summary>
    /// Has no fields and only a static method, so it keeps no state of its own between calls. Any
    /// state that changes during a call lives in the writer passed in or in the handlers.
    /// </summary>
    internal class EnumXmlWriter
    {
        /// <summary>
        /// The runtime type of member alone picks the handler. If member is null, the first GetType
        /// call throws NullReferenceException before any output is produced. The writer is not
        /// checked here: a null writer is handed as is to whichever handler matches.
        /// </summary>
        public static void WriteEnum(XmlWriter writer, Enum member)
        {
            // The test is exact type equality, not an is-check. Enum types cannot be derived from,
            // so this amounts to asking whether the value belongs to that very enum. For example,
            // a System.DayOfWeek value passed as Enum fails all 128 tests, and the method returns
            // without writing or throwing.
            if (member.GetType() == typeof(dqbfx))
            {
                // The cast first converts to object, a reference conversion that keeps the same
                // boxed instance, and then unboxes to dqbfx, copying out the value. It cannot fail
                // here because the test above has already confirmed the runtime type. Every branch
                // below repeats this pattern with its own type and handler.
                buegy.gfbeh(writer, (dqbfx)(object)member);
            }
            else if (member.GetType() == typeof(euvix))
            {
                // Because the chain uses else-if, this call is reached only after the dqbfx test
                // has failed. Once this handler returns, no later branch is tested, so exactly one
                // handler runs for a matched value.
                dejbt.tsdvw(writer, (euvix)(object)member);
            }
            else if (member.GetType() == typeof(kgnff))
            {
                // Nothing is caught here, so any exception a handler throws reaches the caller
                // unchanged. The writer may then be left partway through whatever the handler had
                // started, and the caller must not assume the element is complete.
                ozbiz.tjfbm(writer, (kgnff)(object)member);
            }
            else if (member.GetType() == typeof(smvlq))
            {
                // The value passed on is the unboxed enum, not the original Enum reference. The
                // handler therefore gets its own copy, and nothing it does to the parameter can
                // affect the caller's boxed object.
                jgmgx.fdqvv(writer, (smvlq)(object)member);
            }
            else if (member.GetType() == typeof(jmrus))
            {
                kybjt.kxgfa(writer, (jmrus)(object)member);
            }
            else if (member.GetType() == typeof(gdvjz))
            {
                efhtx.eotlc(writer, (gdvjz)(object)member);
            }
            else if (member.GetType() == typeof(sofcm))
            {
                rcmsj.fuvwy(writer, (sofcm)(object)member);
            }
            else if (member.GetType() == typeof(bhxcm))
            {
                qutjv.vfsmn(writer, (bhxcm)(object)member);
            }
            else if (member.GetType() == typeof(ngvda))
            {
                ycuyw.cvhuz(writer, (ngvda)(object)member);
            }
            else if (member.GetType() == typeof(wlxnt))
            {
                ptsbw.zxzsr(writer, (wlxnt)(object)member);
            }
            else if (member.GetType() == typeof(mdlau))
            {
                mpxoz.frxiz(writer, (mdlau)(object)member);
            }
            else if (member.GetType() == typeof(bwmor))
            {
                frckq.srljm(writer, (bwmor)(object)member);
            }
            else if (member.GetType() == typeof(dybxw))
            {
                ymmxi.xfowf(writer, (dybxw)(object)member);
            }
            else if (member.GetType() == typeof(rsrzx))
            {
                kczae.yuoqi(writer, (rsrzx)(object)member);
            }
            else if (member.GetType() == typeof(jurqk))
            {
                kjukb.cnegi(writer, (jurqk)(object)member);
            }
            else if (member.GetType() == typeof(ulxsz))
            {
                kqeph.yfatn(writer, (ulxsz)(object)member);
            }
            else if (member.GetType() == typeof(xjimv))
            {
                dlvfd.ywxxv(writer, (xjimv)(object)member);
            }
            else if (member.GetType() == typeof(ipztj))
            {
                tnmzu.qzaha(writer, (ipztj)(object)member);
            }
            else if (member.GetType() == typeof(wcmwr))
            {
                upuui.dqwnn(writer, (wcmwr)(object)member);
            }
            else if (member.GetType() == typeof(global::Rebex.Exchange.SensitivityChoicesType))
            {
                // global:: makes the name resolve from the global namespace, so a type or
                // namespace called Rebex declared inside yfzek cannot take its place. This is the
                // only branch that names its type by a full namespace path. It is the 20th test:
                // (86 − 10) / 4 = 19 earlier tests fail first.
                dzyvd.hltdt(writer, (global::Rebex.Exchange.SensitivityChoicesType)(object)member);
            }
            else if (member.GetType() == typeof(eaxrz))
            {
                dwzdr.igosp(writer, (eaxrz)(object)member);
            }
            else if (member.GetType() == typeof(pgkzg))
            {
                fqtzs.fwjin(writer, (pgkzg)(object)member);
            }
            else if (member.GetType() == typeof(avsnm))
            {
                pbzgu.uffiy(writer, (avsnm)(object)member);
            }
            else if (member.GetType() == typeof(saewt))
            {
                llsav.nwbpt(writer, (saewt)(object)member);
            }
            else if (member.GetType() == typeof(vxbap))
            {
                ibiow.hrzlq(writer, (vxbap)(object)member);
            }
            else if (member.GetType() == typeof(awtxu))
            {
                hnwse.wjxex(writer, (awtxu)(object)member);
            }
            else if (member.GetType() == typeof(yzkde))
            {
                cytpe.lhoqu(writer, (yzkde)(object)member);
            }
            else if (member.GetType() == typeof(uiulu))
            {
                lmkji.tnajt(writer, (uiulu)(object)member);
            }
            else if (member.GetType() == typeof(xhymg))
            {
                joaii.sihrq(writer, (xhymg)(object)member);
            }
            else if (member.GetType() == typeof(smkqh))
            {
                gbwtp.wcumb(writer, (smkqh)(object)member);
            }
            else if (member.GetType() == typeof(wsjbo))
            {
                // A combined or undefined numeric value still has its enum's runtime type, so it
                // is routed by type alone. How such values appear in the XML is decided by the
                // handler, not by this dispatch.
                vossn.fewie(writer, (wsjbo)(object)member);
            }
            else if (member.GetType() == typeof(ojfdh))
            {
                vqdvs.clord(writer, (ojfdh)(object)member);
            }
            else if (member.GetType() == typeof(ikhzh))
            {
                ztwlp.irdoc(writer, (ikhzh)(object)member);
            }
            else if (member.GetType() == typeof(urnkd))
            {
                rztgq.lmmnw(writer, (urnkd)(object)member);
            }
            else if (member.GetType() == typeof(ldmon))
            {
                kicdc.iczyf(writer, (ldmon)(object)member);
            }
            else if (member.GetType() == typeof(dloer))
            {
                yinio.wrngb(writer, (dloer)(object)member);
            }
            else if (member.GetType() == typeof(bgupl))
            {
                fydmu.vlwqr(writer, (bgupl)(object)member);
            }
            else if (member.GetType() == typeof(ewdnp))
            {
                wbnii.lqoec(writer, (ewdnp)(object)member);
            }
            else if (member.GetType() == typeof(fpnel))
            {
                pmkms.hhuiy(writer, (fpnel)(object)member);
            }
            else if (member.GetType() == typeof(aoqkm))
            {
                aytwj.wiakp(writer, (aoqkm)(object)member);
            }
            else if (member.GetType() == typeof(dzldo))
            {
                gfxle.jqszp(writer, (dzldo)(object)member);
            }
            else if (member.GetType() == typeof(atbco))
            {
                fslrn.todxr(writer, (atbco)(object)member);
            }
            else if (member.GetType() == typeof(zlqiv))
            {
                sjcav.hodmb(writer, (zlqiv)(object)member);
            }
            else if (member.GetType() == typeof(soran))
            {
                dvwat.vumgs(writer, (soran)(object)member);
            }
            else if (member.GetType() == typeof(jiajn))
            {
                ktoyq.vwxyr(writer, (jiajn)(object)member);
            }
            else if (member.GetType() == typeof(hwcpc))
            {
                vinay.guoaq(writer, (hwcpc)(object)member);
            }
            else if (member.GetType() == typeof(ossjj))
            {
                jsuuk.ynmlm(writer, (ossjj)(object)member);
            }
            else if (member.GetType() == typeof(bbdkr))
            {
                // A nullable enum passed as Enum is boxed as the underlying enum when it has a
                // value, so it matches the same branch as the plain enum. A nullable without a
                // value arrives as null and fails at the first GetType call.
                awder.iaxso(writer, (bbdkr)(object)member);
            }
            else if (member.GetType() == typeof(ubhad))
            {
                bjsso.fhlbd(writer, (ubhad)(object)member);
            }
            else if (member.GetType() == typeof(ofalc))
            {
                fvluf.bzfjm(writer, (ofalc)(object)member);
            }
            else if (member.GetType() == typeof(dyghi))
            {
                htqen.cxypy(writer, (dyghi)(object)member);
            }
            else if (member.GetType() == typeof(eyqck))
            {
                njsji.olgha(writer, (eyqck)(object)member);
            }
            else if (member.GetType() == typeof(lndgr))
            {
                askdd.tgutg(writer, (lndgr)(object)member);
            }
            else if (member.GetType() == typeof(rhzhj))
            {
                tyxwy.shlib(writer, (rhzhj)(object)member);
            }
            else if (member.GetType() == typeof(jyyfo))
            {
                ewhak.zvdqj(writer, (jyyfo)(object)member);
            }
            else if (member.GetType() == typeof(weror))
            {
                gvxjd.tlukw(writer, (weror)(object)member);
            }
            else if (member.GetType() == typeof(ypfyc))
            {
                wosjm.dvrej(writer, (ypfyc)(object)member);
            }
            else if (member.GetType() == typeof(wqtxk))
            {
                psbig.ullai(writer, (wqtxk)(object)member);
            }
            else if (member.GetType() == typeof(lzvza))
            {
                xsiyk.zhfhh(writer, (lzvza)(object)member);
            }
            else if (member.GetType() == typeof(hyjlx))
            {
                tirov.fvqqg(writer, (hyjlx)(object)member);
            }
            else if (member.GetType() == typeof(hvfny))
            {
                jfbgt.twupc(writer, (hvfny)(object)member);
            }
            else if (member.GetType() == typeof(qtuzk))
            {
                oarvn.pxzlu(writer, (qtuzk)(object)member);
            }
            else if (member.GetType() == typeof(bzajb))
            {
                // Lookup cost grows with position in the chain. Each branch spans four lines
                // starting at the first test, so bzajb's test is the 63rd: (258 − 10) / 4 = 62
                // earlier comparisons fail before this handler is reached.
                gtbkw.vvbok(writer, (bzajb)(object)member);
            }
            else if (member.GetType() == typeof(tsdsh))
            {
                fvkes.rdzbi(writer, (tsdsh)(object)member);
            }
            else if (member.GetType() == typeof(xqimr))
            {
                bolec.qgwsi(writer, (xqimr)(object)member);
            }
            else if (member.GetType() == typeof(ikyci))
            {
                knczt.vudrk(writer, (ikyci)(object)member);
            }
            else if (member.GetType() == typeof(zgsiv))
            {
                qddkx.mkbug(writer, (zgsiv)(object)member);
            }
            else if (member.GetType() == typeof(jydat))
            {
                wjlcf.rdzfb(writer, (jydat)(object)member);
            }
            else if (member.GetType() == typeof(ycxub))
            {
                tlsdk.kpmer(writer, (ycxub)(object)member);
            }
            else if (member.GetType() == typeof(jtkqs))
            {
                nplyn.dhgmh(writer, (jtkqs)(object)member);
            }
            else if (member.GetType() == typeof(rjfut))
            {
                pihbn.bhzrs(writer, (rjfut)(object)member);
            }
            else if (member.GetType() == typeof(xwusr))
            {
                tqgsl.yrjtx(writer, (xwusr)(object)member);
            }
            else if (member.GetType() == typeof(gsqcs))
            {
                // Order decides only speed, never which handler runs, as long as each type appears
                // in just one test. If a type were listed twice, only its earlier branch could
                // ever be reached.
                rtfye.aeecm(writer, (gsqcs)(object)member);
            }
            else if (member.GetType() == typeof(kfgjd))
            {
                vyilp.dvxmy(writer, (kfgjd)(object)member);
            }
            else if (member.GetType() == typeof(zaqmd))
            {
                xbrsd.kxzmp(writer, (zaqmd)(object)member);
            }
            else if (member.GetType() == typeof(eagop))
            {
                zjkwc.lizkn(writer, (eagop)(object)member);
            }
            else if (member.GetType() == typeof(dxbok))
            {
                bnxiy.aeosf(writer, (dxbok)(object)member);
            }
            else if (member.GetType() == typeof(bglzb))
            {
                foxoq.ztsfi(writer, (bglzb)(object)member);
            }
            else if (member.GetType() == typeof(nwyhz))
            {
                sfmht.ujmkt(writer, (nwyhz)(object)member);
            }
            else if (member.GetType() == typeof(jjpqr))
            {
                zfsje.qvygt(writer, (jjpqr)(object)member);
            }
            else if (member.GetType() == typeof(lygtk))
            {
                fjeno.bsstj(writer, (lygtk)(object)member);
            }
            else if (member.GetType() == typeof(tczhi))
            {
                oyhsv.qxrif(writer, (tczhi)(object)member);
            }
            else if (member.GetType() == typeof(sxxlf))
            {
                kepdg.kywaz(writer, (sxxlf)(object)member);
            }
            else if (member.GetType() == typeof(mmxlh))
            {
                yleoo.vvbeo(writer, (mmxlh)(object)member);
            }
            else if (member.GetType() == typeof(uwrsf))
            {
                phxzf.avfdk(writer, (uwrsf)(object)member);
            }
            else if (member.GetType() == typeof(zclcm))
            {
                lnriv.xkvtk(writer, (zclcm)(object)member);
            }
            else if (member.GetType() == typeof(vrtuf))
            {
                mmohh.icazb(writer, (vrtuf)(object)member);
            }
            else if (member.GetType() == typeof(umzmg))
            {
                fhkkx.tynfe(writer, (umzmg)(object)member);
            }
            else if (member.GetType() == typeof(nwbxp))
            {
                anxhe.cndco(writer, (nwbxp)(object)member);
            }
            else if (member.GetType() == typeof(brwbo))
            {
                abuyy.qxirm(writer, (brwbo)(object)member);
            }
            else if (member.GetType() == typeof(aoeoy))
            {
                vyhna.pplxr(writer, (aoeoy)(object)member);
            }
            else if (member.GetType() == typeof(lzxtp))
            {
                qkhus.cakch(writer, (lzxtp)(object)member);
            }
            else if (member.GetType() == typeof(oaxij))
            {
                brpii.rthxg(writer, (oaxij)(object)member);
            }
            else if (member.GetType() == typeof(wytca))
            {
                knywr.rgwgq(writer, (wytca)(object)member);
            }
            else if (member.GetType() == typeof(ssxpf))
            {
                ohuar.nsscn(writer, (ssxpf)(object)member);
            }
            else if (member.GetType() == typeof(qqmvs))
            {
                // A new enum type with no branch here is dropped from the output without any
                // error. Values of it reach the end of the chain and the method returns normally,
                // so every enum that must appear in the XML needs a test and a handler call in
                // this chain.
                xhvys.hcwjc(writer, (qqmvs)(object)member);
            }
            else if (member.GetType() == typeof(ofxgb))
            {
                xxfra.ahigb(writer, (ofxgb)(object)member);
            }
            else if (member.GetType() == typeof(axwsu))
            {
                bfvjq.rchtk(writer, (axwsu)(object)member);
            }
            else if (member.GetType() == typeof(kkoyr))
            {
                vimme.xsyew(writer, (kkoyr)(object)member);
            }
            else if (member.GetType() == typeof(mvgam))
            {
                bwnxk.onrmw(writer, (mvgam)(object)member);
            }
            else if (member.GetType() == typeof(awzkl))
            {
                idlnk.kadhh(writer, (awzkl)(object)member);
            }
            else if (member.GetType() == typeof(eszgw))
            {
                sivjj.acfyy(writer, (eszgw)(object)member);
            }
            else if (member.GetType() == typeof(fzkye))
            {
                pgqjf.xlmsx(writer, (fzkye)(object)member);
            }
            else if (member.GetType() == typeof(rkmts))
            {
                qemfb.bfzro(writer, (rkmts)(object)member);
            }
            else if (member.GetType() == typeof(xpxjl))
            {
                lawtj.gcfbr(writer, (xpxjl)(object)member);
            }
            else if (member.GetType() == typeof(jbdcr))
            {
                hamsk.nvgtp(writer, (jbdcr)(object)member);
            }
            else if (member.GetType() == typeof(jtscv))
            {
                pqsrg.gweft(writer, (jtscv)(object)member);
            }
            else if (member.GetType() == typeof(btokd))
            {
                vaxen.cvtft(writer, (btokd)(object)member);
            }
            else if (member.GetType() == typeof(gvfgi))
            {
                lbaka.lndxb(writer, (gvfgi)(object)member);
            }
            else if (member.GetType() == typeof(tnaxz))
            {
                dvhns.rgnrs(writer, (tnaxz)(object)member);
            }
            else if (member.GetType() == typeof(kysff))
            {
                lslel.uthzd(writer, (kysff)(object)member);
            }
            else if (member.GetType() == typeof(hrnig))
            {
                // The runtime type is fetched afresh for every test. This has no effect on the
                // result, because a boxed value's type cannot change between comparisons.
                amaue.duiza(writer, (hrnig)(object)member);
            }
            else if (member.GetType() == typeof(gycmh))
            {
                rtfzu.acnyr(writer, (gycmh)(object)member);
            }
            else if (member.GetType() == typeof(vgfjg))
            {
                xhnoz.vxbtx(writer, (vgfjg)(object)member);
            }
            else if (member.GetType() == typeof(pcfqg))
            {
                necen.giexp(writer, (pcfqg)(object)member);
            }
            else if (member.GetType() == typeof(euwdb))
            {
                nkppk.vakzy(writer, (euwdb)(object)member);
            }
            else if (member.GetType() == typeof(tncvg))
            {
                ofzhh.cujai(writer, (tncvg)(object)member);
            }
            else if (member.GetType() == typeof(fkiak))
            {
                ckuqh.guvni(writer, (fkiak)(object)member);
            }
            else if (member.GetType() == typeof(avobl))
            {
                rlkrf.xzskr(writer, (avobl)(object)member);
            }
            else if (member.GetType() == typeof(mrjkm))
            {
                // Handlers are called directly and not through a lookup table. Each pairing
                // between an enum type and its writer method is therefore fixed at compile time,
                // and the cast in each branch must name the same type as its test.
                ugdoe.zikjf(writer, (mrjkm)(object)member);
            }
            else if (member.GetType() == typeof(kkjqa))
            {
                xhimp.wpayo(writer, (kkjqa)(object)member);
            }
            else if (member.GetType() == typeof(qudoh))
            {
                lghxq.eofcg(writer, (qudoh)(object)member);
            }
            else if (member.GetType() == typeof(qvtjl))
            {
                qgfrh.wpktj(writer, (qvtjl)(object)member);
            }
            else if (member.GetType() == typeof(gcdhn))
            {
                txrsf.dawgs(writer, (gcdhn)(object)member);
            }
            else if (member.GetType() == typeof(ydflf))
            {
                fmczd.sexeb(writer, (ydflf)(object)member);
            }
            else if (member.GetType() == typeof(hcvrh))
            {
                bxqfu.gyndk(writer, (hcvrh)(object)member);
            }
            else if (member.GetType() == typeof(gkyxg))
            {
                frozk.uytyy(writer, (gkyxg)(object)member);
            }
            else if (member.GetType() == typeof(aiyzp))
            {
                // This is the last of the 128 branches, so an aiyzp value pays for 127 failed
                // tests before being written. No else follows: an unmatched type makes the same
                // 128 comparisons and then leaves with nothing written.
                yxydp.txdws(writer, (aiyzp)(object)member);
            }
        }
    }
}
