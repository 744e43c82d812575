/*
 * Writes a boxed enum value to an XmlWriter by finding its exact runtime type in a fixed chain of
 * type tests and passing the writer and the unboxed value to the static method paired with that
 * type. Control enters through WriteEnum, runs the tests in written order and leaves at the first
 * match, and nothing else in the class runs or keeps state. The output itself comes entirely from
 * the paired methods, so this code only decides which one runs. A value whose type is not in the
 * chain fails every test and returns without anything being written.
 */
using System;
using System.Xml;

namespace rudkg
{
	/// <summary>
	/// Has no fields and no instance members, so it keeps no state between calls, and WriteEnum
	/// needs no instance. Concurrent calls on different writers share nothing in this code.
	/// </summary>
	internal class EnumXmlWriter
	{
        /// <summary>
        /// Preconditions: value must not be null, because the first test calls value.GetType() and
        /// would throw NullReferenceException before any branch is chosen. writer is not checked
        /// here and is handed unchanged to whichever method is chosen. The only result is a side
        /// effect on writer. Nothing is returned to say whether a branch matched, so a caller
        /// cannot tell a written value from a skipped one.
        /// </summary>
        public static void WriteEnum(XmlWriter writer, Enum value)
        {
            // Each test compares the exact runtime Type of the boxed value with one enum type.
            // Enums are sealed, so exact equality gives the same answer an is check would. A value
            // of a different enum with the same underlying integer type, such as two int-based
            // enums, still fails the test and moves on to the next one.
            if (value.GetType() == typeof(kzitp))
            {
                // The cast unboxes the value to its own enum type. The test above has just
                // confirmed that exact type, so the unboxing cannot throw InvalidCastException.
                // What gets written, including any element or attribute around the value, is
                // decided entirely by the called method, not here.
                ygpqw.uotbk(writer, (kzitp)value);
                // Returning here makes the first matching test the only branch that runs. It also
                // spares the value every later comparison. Without it, control would go on through
                // all the remaining tests after the value had already been written.
                return;
            }
            // Cost grows with position in the chain, because the tests run in written order with
            // no lookup table. A value of the first type is resolved after one comparison and a
            // value of this type after two. Each test calls GetType() again on the same boxed
            // value instead of reusing a stored Type.
            if (value.GetType() == typeof(pbxfo))
            {
                kxqkv.nkbrw(writer, (pbxfo)value);
                return;
            }
            if (value.GetType() == typeof(jdqqw))
            {
                aklwx.htlbn(writer, (jdqqw)value);
                return;
            }
            if (value.GetType() == typeof(aclig))
            {
                uupnk.frvuh(writer, (aclig)value);
                return;
            }
            if (value.GetType() == typeof(taotc))
            {
                lweso.whjoy(writer, (taotc)value);
                return;
            }
            if (value.GetType() == typeof(vmpkb))
            {
                knnro.ymnzv(writer, (vmpkb)value);
                return;
            }
            if (value.GetType() == typeof(iurgv))
            {
                hbsio.dqbqs(writer, (iurgv)value);
                return;
            }
            if (value.GetType() == typeof(auddl))
            {
                nsuhm.thtov(writer, (auddl)value);
                return;
            }
            if (value.GetType() == typeof(rxtxv))
            {
                gcnuf.qkrne(writer, (rxtxv)value);
                return;
            }
            if (value.GetType() == typeof(ufvpv))
            {
                nvxwa.nwdxk(writer, (ufvpv)value);
                return;
            }
            if (value.GetType() == typeof(izdjj))
            {
                ahqnu.zbuhx(writer, (izdjj)value);
                return;
            }
            if (value.GetType() == typeof(catfl))
            {
                tfsgv.dxaxd(writer, (catfl)value);
                return;
            }
            if (value.GetType() == typeof(gbcko))
            {
                gayhz.gmlaf(writer, (gbcko)value);
                return;
            }
            if (value.GetType() == typeof(gzwzy))
            {
                wuekv.unnzv(writer, (gzwzy)value);
                return;
            }
            if (value.GetType() == typeof(hkxns))
            {
                nngob.zrvht(writer, (hkxns)value);
                return;
            }
            if (value.GetType() == typeof(cavlw))
            {
                fyfgv.ifbpq(writer, (cavlw)value);
                return;
            }
            if (value.GetType() == typeof(qxume))
            {
                tixog.wdmwp(writer, (qxume)value);
                return;
            }
            if (value.GetType() == typeof(krnuq))
            {
                rszrw.bvrmq(writer, (krnuq)value);
                return;
            }
            if (value.GetType() == typeof(ouqnd))
            {
                dpsya.xavyn(writer, (ouqnd)value);
                return;
            }
            // This is the one test that names its enum with a full namespace path rather than a
            // short name. The matching rule is unchanged: only a value of exactly that type from
            // that namespace matches, and an enum with the same simple name in another namespace
            // would fail this test.
            if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType))
            {
                // The paired method receives the typed value, not the boxed Enum, exactly as in
                // the short-named branches around it.
                qgtjl.wrsfk(writer, (Rebex.Exchange.SensitivityChoicesType)value);
                return;
            }
            if (value.GetType() == typeof(eprtc))
            {
                fbxya.dngca(writer, (eprtc)value);
                return;
            }
            if (value.GetType() == typeof(ntzop))
            {
                bgmaf.hiafg(writer, (ntzop)value);
                return;
            }
            if (value.GetType() == typeof(pwigk))
            {
                rincd.fvybp(writer, (pwigk)value);
                return;
            }
            if (value.GetType() == typeof(epvvg))
            {
                sbguo.biuvx(writer, (epvvg)value);
                return;
            }
            if (value.GetType() == typeof(pfmbq))
            {
                qbuyd.ilsjx(writer, (pfmbq)value);
                return;
            }
            if (value.GetType() == typeof(bqcmj))
            {
                jwyrm.rnylt(writer, (bqcmj)value);
                return;
            }
            if (value.GetType() == typeof(kjhux))
            {
                zohmm.phawt(writer, (kjhux)value);
                return;
            }
            if (value.GetType() == typeof(thtzm))
            {
                jzghh.yelms(writer, (thtzm)value);
                return;
            }
            if (value.GetType() == typeof(wgfix))
            {
                wgclz.bscaw(writer, (wgfix)value);
                return;
            }
            if (value.GetType() == typeof(bnjcc))
            {
                kfmyz.kkfmv(writer, (bnjcc)value);
                return;
            }
            if (value.GetType() == typeof(kweif))
            {
                ooula.dlbtq(writer, (kweif)value);
                return;
            }
            if (value.GetType() == typeof(yrian))
            {
                yydei.rnjsy(writer, (yrian)value);
                return;
            }
            if (value.GetType() == typeof(aclyy))
            {
                gnzam.kdzbh(writer, (aclyy)value);
                return;
            }
            if (value.GetType() == typeof(zxpgb))
            {
                nfvnp.lxxtq(writer, (zxpgb)value);
                return;
            }
            if (value.GetType() == typeof(bbqst))
            {
                gwnzx.eoykr(writer, (bbqst)value);
                return;
            }
            if (value.GetType() == typeof(cjidh))
            {
                hiado.hiiou(writer, (cjidh)value);
                return;
            }
            if (value.GetType() == typeof(rouya))
            {
                npojx.zshoq(writer, (rouya)value);
                return;
            }
            if (value.GetType() == typeof(ksawf))
            {
                qhjyf.doiyu(writer, (ksawf)value);
                return;
            }
            if (value.GetType() == typeof(bbbjd))
            {
                wjczr.hrytm(writer, (bbbjd)value);
                return;
            }
            if (value.GetType() == typeof(feyig))
            {
                byrfu.lqagh(writer, (feyig)value);
                return;
            }
            if (value.GetType() == typeof(tarjc))
            {
                oqicr.aykgy(writer, (tarjc)value);
                return;
            }
            if (value.GetType() == typeof(ugclq))
            {
                enfos.vosjp(writer, (ugclq)value);
                return;
            }
            if (value.GetType() == typeof(wqdqq))
            {
                epvkq.htosq(writer, (wqdqq)value);
                return;
            }
            // The call passes the unboxed enum by value with no ref modifier. Whatever the paired
            // method does to its parameter cannot reach the caller's boxed value, and the caller's
            // value stays as it was after writing.
            if (value.GetType() == typeof(slxrx))
            {
                ikkdz.lpban(writer, (slxrx)value);
                return;
            }
            if (value.GetType() == typeof(zpbkd))
            {
                rlngg.gsjlx(writer, (zpbkd)value);
                return;
            }
            if (value.GetType() == typeof(fpdow))
            {
                sqifb.nzkmq(writer, (fpdow)value);
                return;
            }
            if (value.GetType() == typeof(higcb))
            {
                odwsm.mfxui(writer, (higcb)value);
                return;
            }
            if (value.GetType() == typeof(dkkbb))
            {
                qwcyb.rwpmp(writer, (dkkbb)value);
                return;
            }
            if (value.GetType() == typeof(clmdu))
            {
                mazis.nrgmj(writer, (clmdu)value);
                return;
            }
            if (value.GetType() == typeof(mfjmb))
            {
                yeyit.umlch(writer, (mfjmb)value);
                return;
            }
            if (value.GetType() == typeof(tdomp))
            {
                ylwmh.ngmwu(writer, (tdomp)value);
                return;
            }
            if (value.GetType() == typeof(xvbgo))
            {
                oevxz.lwewd(writer, (xvbgo)value);
                return;
            }
            if (value.GetType() == typeof(aocst))
            {
                euhoi.lkkye(writer, (aocst)value);
                return;
            }
            if (value.GetType() == typeof(pumbd))
            {
                letlm.ihmsp(writer, (pumbd)value);
                return;
            }
            if (value.GetType() == typeof(rxmcm))
            {
                oxpzq.bdwpd(writer, (rxmcm)value);
                return;
            }
            if (value.GetType() == typeof(gkhep))
            {
                xxzsx.cqmuu(writer, (gkhep)value);
                return;
            }
            if (value.GetType() == typeof(wbksq))
            {
                kasor.fzeja(writer, (wbksq)value);
                return;
            }
            if (value.GetType() == typeof(qimwn))
            {
                dumpo.qbons(writer, (qimwn)value);
                return;
            }
            if (value.GetType() == typeof(mqfxo))
            {
                drtiy.jijmk(writer, (mqfxo)value);
                return;
            }
            if (value.GetType() == typeof(azeiv))
            {
                wxlro.ckgvs(writer, (azeiv)value);
                return;
            }
            if (value.GetType() == typeof(gootj))
            {
                bogxz.xujvj(writer, (gootj)value);
                return;
            }
            if (value.GetType() == typeof(xtvgm))
            {
                yzejo.hyfnw(writer, (xtvgm)value);
                return;
            }
            if (value.GetType() == typeof(tapqd))
            {
                drqgo.xwdlp(writer, (tapqd)value);
                return;
            }
            // Type objects are compared with the == operator. A loaded runtime type has a single
            // Type instance, so this works as an identity check on the type and never looks at the
            // enum's member names or numeric values.
            if (value.GetType() == typeof(iztkn))
            {
                xwjiw.ssgjv(writer, (iztkn)value);
                return;
            }
            if (value.GetType() == typeof(nmzhf))
            {
                qwnzc.ublgf(writer, (nmzhf)value);
                return;
            }
            if (value.GetType() == typeof(zfnol))
            {
                zozbo.elbux(writer, (zfnol)value);
                return;
            }
            if (value.GetType() == typeof(owgxz))
            {
                cknml.rqsig(writer, (owgxz)value);
                return;
            }
            if (value.GetType() == typeof(cexap))
            {
                lyyhm.gcooy(writer, (cexap)value);
                return;
            }
            if (value.GetType() == typeof(mvqar))
            {
                ninrb.vlspq(writer, (mvqar)value);
                return;
            }
            if (value.GetType() == typeof(nqgjb))
            {
                nqbra.olvbq(writer, (nqgjb)value);
                return;
            }
            if (value.GetType() == typeof(dvnvp))
            {
                zbieu.cbgsl(writer, (dvnvp)value);
                return;
            }
            if (value.GetType() == typeof(qloqi))
            {
                iojhw.smaay(writer, (qloqi)value);
                return;
            }
            if (value.GetType() == typeof(rndcu))
            {
                qwzth.ikmau(writer, (rndcu)value);
                return;
            }
            if (value.GetType() == typeof(ktlrv))
            {
                aysjh.mydkk(writer, (ktlrv)value);
                return;
            }
            if (value.GetType() == typeof(unqxn))
            {
                lfvgb.dxwff(writer, (unqxn)value);
                return;
            }
            // The tests look only at the type, never at the numeric value. A value outside the
            // named members of its enum, or a combination of flag bits, is still unboxed and
            // passed to the paired method, which alone decides how to write it.
            if (value.GetType() == typeof(nzqva))
            {
                vieee.gwqya(writer, (nzqva)value);
                return;
            }
            if (value.GetType() == typeof(myxfl))
            {
                xwnyd.engad(writer, (myxfl)value);
                return;
            }
            if (value.GetType() == typeof(dvjks))
            {
                iyxmf.oxdvg(writer, (dvjks)value);
                return;
            }
            if (value.GetType() == typeof(iuytf))
            {
                vgcoz.ewlqw(writer, (iuytf)value);
                return;
            }
            if (value.GetType() == typeof(ulkbn))
            {
                nxxri.zumjo(writer, (ulkbn)value);
                return;
            }
            if (value.GetType() == typeof(debhm))
            {
                awjxf.xcrqn(writer, (debhm)value);
                return;
            }
            if (value.GetType() == typeof(hvkmo))
            {
                voibg.dzwrl(writer, (hvkmo)value);
                return;
            }
            if (value.GetType() == typeof(toacs))
            {
                kffkd.xhshi(writer, (toacs)value);
                return;
            }
            if (value.GetType() == typeof(hfzku))
            {
                fnccs.isuro(writer, (hfzku)value);
                return;
            }
            if (value.GetType() == typeof(wxqvl))
            {
                ingqj.calti(writer, (wxqvl)value);
                return;
            }
            if (value.GetType() == typeof(yaodd))
            {
                tpdxd.kvcxl(writer, (yaodd)value);
                return;
            }
            if (value.GetType() == typeof(bwofn))
            {
                yitmt.gegse(writer, (bwofn)value);
                return;
            }
            if (value.GetType() == typeof(hagxg))
            {
                nvtbg.hcety(writer, (hagxg)value);
                return;
            }
            if (value.GetType() == typeof(exzxa))
            {
                cdmgw.jyvyp(writer, (exzxa)value);
                return;
            }
            if (value.GetType() == typeof(fqxjb))
            {
                fdvbc.iiioi(writer, (fqxjb)value);
                return;
            }
            // Supporting another enum type means adding one more test with its unboxing cast, its
            // paired call and a return. A type left out of the chain raises no error. It falls
            // through every test and is skipped, as the final branch shows.
            if (value.GetType() == typeof(opbus))
            {
                wzkrx.xfruk(writer, (opbus)value);
                return;
            }
            if (value.GetType() == typeof(oglcb))
            {
                wprqi.ujoca(writer, (oglcb)value);
                return;
            }
            if (value.GetType() == typeof(fajrk))
            {
                mauwa.ejalw(writer, (fajrk)value);
                return;
            }
            if (value.GetType() == typeof(rzpay))
            {
                tmies.cineh(writer, (rzpay)value);
                return;
            }
            if (value.GetType() == typeof(qrcbp))
            {
                ivcjg.vbobv(writer, (qrcbp)value);
                return;
            }
            if (value.GetType() == typeof(dmahz))
            {
                dsqkb.eazie(writer, (dmahz)value);
                return;
            }
            if (value.GetType() == typeof(fweiu))
            {
                rhriw.qslca(writer, (fweiu)value);
                return;
            }
            if (value.GetType() == typeof(asuqr))
            {
                shboh.lritm(writer, (asuqr)value);
                return;
            }
            if (value.GetType() == typeof(tmoxn))
            {
                ujkfb.vcoor(writer, (tmoxn)value);
                return;
            }
            if (value.GetType() == typeof(zxbjz))
            {
                prdji.zprgf(writer, (zxbjz)value);
                return;
            }
            if (value.GetType() == typeof(nnksj))
            {
                apebd.udiyx(writer, (nnksj)value);
                return;
            }
            if (value.GetType() == typeof(vmquf))
            {
                qiytw.dluqi(writer, (vmquf)value);
                return;
            }
            if (value.GetType() == typeof(ckrgq))
            {
                bzdfe.hjlmx(writer, (ckrgq)value);
                return;
            }
            if (value.GetType() == typeof(fjztm))
            {
                wgagr.qyxhx(writer, (fjztm)value);
                return;
            }
            if (value.GetType() == typeof(zhmwd))
            {
                thwyj.oatpy(writer, (zhmwd)value);
                return;
            }
            // Position in the chain changes only how long the search takes, not which method
            // handles a given type. Reordering the tests, for example to bring frequently written
            // types earlier, changes speed but not output, provided every type keeps its own
            // paired call.
            if (value.GetType() == typeof(osbrh))
            {
                etmch.uvzkf(writer, (osbrh)value);
                return;
            }
            if (value.GetType() == typeof(ysajm))
            {
                zikuv.detbb(writer, (ysajm)value);
                return;
            }
            if (value.GetType() == typeof(kuldk))
            {
                gozwa.xokpm(writer, (kuldk)value);
                return;
            }
            if (value.GetType() == typeof(zhlen))
            {
                hxccc.btkvt(writer, (zhlen)value);
                return;
            }
            if (value.GetType() == typeof(qqmdl))
            {
                flcef.kruoy(writer, (qqmdl)value);
                return;
            }
            if (value.GetType() == typeof(oyumu))
            {
                egrzo.mawth(writer, (oyumu)value);
                return;
            }
            if (value.GetType() == typeof(onkgv))
            {
                xplkx.laaoe(writer, (onkgv)value);
                return;
            }
            if (value.GetType() == typeof(jcbdf))
            {
                tmwlz.ttdtj(writer, (jcbdf)value);
                return;
            }
            if (value.GetType() == typeof(dabrh))
            {
                xmyiv.jjred(writer, (dabrh)value);
                return;
            }
            if (value.GetType() == typeof(lrnhx))
            {
                zrzoo.xxpko(writer, (lrnhx)value);
                return;
            }
            if (value.GetType() == typeof(rreyx))
            {
                feeeh.zziwh(writer, (rreyx)value);
                return;
            }
            if (value.GetType() == typeof(emmci))
            {
                ijvxn.yrssj(writer, (emmci)value);
                return;
            }
            if (value.GetType() == typeof(fwmbf))
            {
                jdnly.hgvyu(writer, (fwmbf)value);
                return;
            }
            if (value.GetType() == typeof(mlumo))
            {
                shzhg.uekhi(writer, (mlumo)value);
                return;
            }
            if (value.GetType() == typeof(shtgx))
            {
                rhtqj.shlnr(writer, (shtgx)value);
                return;
            }
            if (value.GetType() == typeof(hdbko))
            {
                aktry.vzsmd(writer, (hdbko)value);
                return;
            }
            if (value.GetType() == typeof(ialhl))
            {
                jomlb.nngju(writer, (ialhl)value);
                return;
            }
            if (value.GetType() == typeof(kbezr))
            {
                ajato.akomr(writer, (kbezr)value);
                return;
            }
            if (value.GetType() == typeof(nrkin))
            {
                dnjpw.jxmpd(writer, (nrkin)value);
                return;
            }
            if (value.GetType() == typeof(uluzo))
            {
                ibuuz.filfv(writer, (uluzo)value);
                return;
            }
            if (value.GetType() == typeof(wrpnt))
            {
                vuijn.fvigz(writer, (wrpnt)value);
                return;
            }
            if (value.GetType() == typeof(dgcls))
            {
                youyk.zmyup(writer, (dgcls)value);
                return;
            }
            // This is the 128th and final test. A value of this type is handled only after 127
            // failed comparisons, while a value of the type at the top of the chain needed just
            // one.
            if (value.GetType() == typeof(wrhjp))
            {
                // Unlike the earlier branches, no return follows this call, because the method
                // ends straight after it either way. If this test also fails, control reaches the
                // closing brace with nothing written and no exception. The writer is left exactly
                // as the caller passed it.
                vdqts.onacy(writer, (wrhjp)value);
            }
        }
	}
}
