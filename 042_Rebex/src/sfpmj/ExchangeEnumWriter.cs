/*
 * Writes a boxed enum value to an XmlWriter by finding which enum type it is and passing it, cast
 * back to that type, to the static method paired with that type. WriteEnum is a single chain of
 * exact type tests. The first test that matches makes the call and returns, so at most one paired
 * method runs per call. The class keeps no state and nothing has to be called first. A value whose
 * type is in no test is ignored: nothing is written and no exception is raised.
 */
using System;

namespace sfpmj
{
    /// <summary>
    /// Holds no fields and only one static method, so it is never instantiated to be used.
    /// </summary>
    internal class ExchangeEnumWriter
    {
        /// <summary>
        /// Takes the value as System.Enum, so any enum reaches this method boxed. If enum_ is null,
        /// the first GetType() call throws NullReferenceException. A boxed Nullable&lt;T&gt; of an
        /// enum arrives either as the plain enum (when it has a value) or as null (when it does
        /// not), so nullable fields need no test of their own. The writer is passed on untouched to
        /// whichever paired method is chosen.
        /// </summary>
        public static void WriteEnum(System.Xml.XmlWriter writer, Enum enum_)
        {
            // Uses == on Type objects, which is an exact match. Enum types are sealed, so this
            // matches exactly the values that an `is` test would. GetType() is evaluated again in
            // every test, and it returns the same Type object each time for the same value.
            if (enum_.GetType() == typeof(ydpfv))
            {
                // The cast unboxes enum_ back to its own enum type, which cannot fail because the
                // test above just confirmed that type. Without the return below, control would go
                // on through every remaining test before leaving.
                nltra.dcemn(writer, (ydpfv)enum_);
                // Returning here makes the chain behave like a switch. If the same type were ever
                // tested twice, only the first matching block would run.
                return;
            }
            if (enum_.GetType() == typeof(oqila))
            {
                ybahr.npweo(writer, (oqila)enum_);
                return;
            }
            if (enum_.GetType() == typeof(zlvql))
            {
                lfbcr.uonyx(writer, (zlvql)enum_);
                return;
            }
            if (enum_.GetType() == typeof(jgwxt))
            {
                rvvuw.cvkuu(writer, (jgwxt)enum_);
                return;
            }
            if (enum_.GetType() == typeof(yilfc))
            {
                pzujr.zmgsm(writer, (yilfc)enum_);
                return;
            }
            if (enum_.GetType() == typeof(lzezj))
            {
                zfjxw.ocqnr(writer, (lzezj)enum_);
                return;
            }
            if (enum_.GetType() == typeof(uvhkh))
            {
                pbneo.mmywc(writer, (uvhkh)enum_);
                return;
            }
            if (enum_.GetType() == typeof(cxybo))
            {
                ugevf.izusb(writer, (cxybo)enum_);
                return;
            }
            if (enum_.GetType() == typeof(kduzg))
            {
                vkslv.razzz(writer, (kduzg)enum_);
                return;
            }
            // Tests run in source order, so the position of a type only affects how many
            // comparisons it costs. A twied value, for example, is found on the tenth test, after
            // nine failed comparisons.
            if (enum_.GetType() == typeof(twied))
            {
                padjy.zqlmu(writer, (twied)enum_);
                return;
            }
            if (enum_.GetType() == typeof(voucn))
            {
                ypkbs.hzofe(writer, (voucn)enum_);
                return;
            }
            if (enum_.GetType() == typeof(zvkwd))
            {
                ebdar.hxnah(writer, (zvkwd)enum_);
                return;
            }
            if (enum_.GetType() == typeof(zhhcx))
            {
                xjiyd.mhbft(writer, (zhhcx)enum_);
                return;
            }
            if (enum_.GetType() == typeof(asfqv))
            {
                bffiq.hxkzr(writer, (asfqv)enum_);
                return;
            }
            if (enum_.GetType() == typeof(froth))
            {
                sltxd.xexvp(writer, (froth)enum_);
                return;
            }
            if (enum_.GetType() == typeof(wrhch))
            {
                htvjv.sxtis(writer, (wrhch)enum_);
                return;
            }
            if (enum_.GetType() == typeof(jexwr))
            {
                gljlk.mflsa(writer, (jexwr)enum_);
                return;
            }
            if (enum_.GetType() == typeof(chtrl))
            {
                sdrdk.spgmm(writer, (chtrl)enum_);
                return;
            }
            if (enum_.GetType() == typeof(vjpso))
            {
                qwlvj.ngukw(writer, (vjpso)enum_);
                return;
            }
            // Rebex.Exchange.SensitivityChoicesType is the one type in the chain written with a
            // full namespace. It is matched and unboxed in the same way as the others. As the
            // twentieth test, it is reached after nineteen failed comparisons.
            if (enum_.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType))
            {
                // As in every block, the cast type and the paired method's parameter type must
                // agree. A mismatch here would be a compile error, not a runtime failure.
                tmsod.huosc(writer, (Rebex.Exchange.SensitivityChoicesType)enum_);
                return;
            }
            if (enum_.GetType() == typeof(dnzzs))
            {
                towyl.eabhm(writer, (dnzzs)enum_);
                return;
            }
            if (enum_.GetType() == typeof(tcddu))
            {
                xkmgp.brovv(writer, (tcddu)enum_);
                return;
            }
            if (enum_.GetType() == typeof(ytscz))
            {
                inrxv.ccxiy(writer, (ytscz)enum_);
                return;
            }
            if (enum_.GetType() == typeof(zgtvu))
            {
                zpqkd.blpdk(writer, (zgtvu)enum_);
                return;
            }
            if (enum_.GetType() == typeof(tcuxc))
            {
                qfbqc.yhpzb(writer, (tcuxc)enum_);
                return;
            }
            if (enum_.GetType() == typeof(auoud))
            {
                qorrs.kldip(writer, (auoud)enum_);
                return;
            }
            if (enum_.GetType() == typeof(tcghe))
            {
                vlwsx.aoohv(writer, (tcghe)enum_);
                return;
            }
            if (enum_.GetType() == typeof(xfnsa))
            {
                byuad.vuspx(writer, (xfnsa)enum_);
                return;
            }
            if (enum_.GetType() == typeof(xxdhr))
            {
                jlfzx.ybzqa(writer, (xxdhr)enum_);
                return;
            }
            if (enum_.GetType() == typeof(ycfrb))
            {
                bknlt.mtiku(writer, (ycfrb)enum_);
                return;
            }
            if (enum_.GetType() == typeof(bcxar))
            {
                ugzua.fwptp(writer, (bcxar)enum_);
                return;
            }
            if (enum_.GetType() == typeof(bmlxz))
            {
                oopfg.pvpqr(writer, (bmlxz)enum_);
                return;
            }
            if (enum_.GetType() == typeof(ladha))
            {
                fjalk.pxmls(writer, (ladha)enum_);
                return;
            }
            if (enum_.GetType() == typeof(jbcwl))
            {
                hprpa.kpats(writer, (jbcwl)enum_);
                return;
            }
            if (enum_.GetType() == typeof(oldup))
            {
                turwp.wanxa(writer, (oldup)enum_);
                return;
            }
            if (enum_.GetType() == typeof(tguaj))
            {
                momje.wjbkv(writer, (tguaj)enum_);
                return;
            }
            if (enum_.GetType() == typeof(swmcy))
            {
                qkzid.ujpom(writer, (swmcy)enum_);
                return;
            }
            if (enum_.GetType() == typeof(ggcwc))
            {
                dvsav.aeiir(writer, (ggcwc)enum_);
                return;
            }
            if (enum_.GetType() == typeof(dtrfx))
            {
                rnacm.ftbrb(writer, (dtrfx)enum_);
                return;
            }
            // Adding an enum type to the output means adding another block of this shape. The new
            // block needs a type test, a cast to the same type, a call to that type's writer, and
            // a return.
            if (enum_.GetType() == typeof(lcede))
            {
                leqmo.hoifn(writer, (lcede)enum_);
                return;
            }
            if (enum_.GetType() == typeof(onofh))
            {
                hbvrd.wmjzy(writer, (onofh)enum_);
                return;
            }
            if (enum_.GetType() == typeof(mmsgh))
            {
                lgzqb.pqyng(writer, (mmsgh)enum_);
                return;
            }
            if (enum_.GetType() == typeof(vuwro))
            {
                huxco.wquoc(writer, (vuwro)enum_);
                return;
            }
            if (enum_.GetType() == typeof(aqqjk))
            {
                fwyzv.isirf(writer, (aqqjk)enum_);
                return;
            }
            if (enum_.GetType() == typeof(mzmqb))
            {
                zyfon.kivdx(writer, (mzmqb)enum_);
                return;
            }
            if (enum_.GetType() == typeof(ssztx))
            {
                cdbsg.gypcz(writer, (ssztx)enum_);
                return;
            }
            if (enum_.GetType() == typeof(jlkyn))
            {
                oghdf.otuug(writer, (jlkyn)enum_);
                return;
            }
            if (enum_.GetType() == typeof(twcrm))
            {
                rmpmw.woxgc(writer, (twcrm)enum_);
                return;
            }
            if (enum_.GetType() == typeof(qqqiw))
            {
                qkkzv.peclq(writer, (qqqiw)enum_);
                return;
            }
            if (enum_.GetType() == typeof(jhrrj))
            {
                lmpjl.xpcel(writer, (jhrrj)enum_);
                return;
            }
            if (enum_.GetType() == typeof(bcpia))
            {
                azwmi.wjcpt(writer, (bcpia)enum_);
                return;
            }
            if (enum_.GetType() == typeof(kdphg))
            {
                ioxzn.eorsw(writer, (kdphg)enum_);
                return;
            }
            if (enum_.GetType() == typeof(onpro))
            {
                elswv.pjrjd(writer, (onpro)enum_);
                return;
            }
            if (enum_.GetType() == typeof(yhppf))
            {
                ybacx.zpcxb(writer, (yhppf)enum_);
                return;
            }
            if (enum_.GetType() == typeof(dwcuu))
            {
                wzuge.itfml(writer, (dwcuu)enum_);
                return;
            }
            if (enum_.GetType() == typeof(twepk))
            {
                bxsnv.qtbvz(writer, (twepk)enum_);
                return;
            }
            if (enum_.GetType() == typeof(rwugv))
            {
                nkind.nzegp(writer, (rwugv)enum_);
                return;
            }
            if (enum_.GetType() == typeof(slrtq))
            {
                oyppg.alyli(writer, (slrtq)enum_);
                return;
            }
            if (enum_.GetType() == typeof(nbyxx))
            {
                kfjuy.khkfe(writer, (nbyxx)enum_);
                return;
            }
            if (enum_.GetType() == typeof(qwbxz))
            {
                nyjuj.liztk(writer, (qwbxz)enum_);
                return;
            }
            if (enum_.GetType() == typeof(ftkgh))
            {
                xumxv.nemvu(writer, (ftkgh)enum_);
                return;
            }
            if (enum_.GetType() == typeof(xdsph))
            {
                vgznp.zljfd(writer, (xdsph)enum_);
                return;
            }
            if (enum_.GetType() == typeof(lvcfv))
            {
                afico.iyvyi(writer, (lvcfv)enum_);
                return;
            }
            // Halfway down, a zyksk value is matched only on the sixty-fourth test, after
            // sixty-three GetType() comparisons have failed. Values of types near the end of the
            // chain cost the most to dispatch.
            if (enum_.GetType() == typeof(zyksk))
            {
                bbawe.gweuw(writer, (zyksk)enum_);
                return;
            }
            if (enum_.GetType() == typeof(diqrc))
            {
                shhdd.wcsbr(writer, (diqrc)enum_);
                return;
            }
            if (enum_.GetType() == typeof(itxsx))
            {
                ulrqu.yxsaj(writer, (itxsx)enum_);
                return;
            }
            if (enum_.GetType() == typeof(nispt))
            {
                xvaic.pozql(writer, (nispt)enum_);
                return;
            }
            if (enum_.GetType() == typeof(vvdys))
            {
                cigrr.myscu(writer, (vvdys)enum_);
                return;
            }
            if (enum_.GetType() == typeof(hmmoa))
            {
                rbxzt.lnerr(writer, (hmmoa)enum_);
                return;
            }
            if (enum_.GetType() == typeof(ykppf))
            {
                skpki.fidsh(writer, (ykppf)enum_);
                return;
            }
            if (enum_.GetType() == typeof(ysxfx))
            {
                fduef.mgtti(writer, (ysxfx)enum_);
                return;
            }
            if (enum_.GetType() == typeof(jkmrl))
            {
                fuhte.axcbu(writer, (jkmrl)enum_);
                return;
            }
            if (enum_.GetType() == typeof(voggw))
            {
                lnsky.kkkep(writer, (voggw)enum_);
                return;
            }
            if (enum_.GetType() == typeof(deicc))
            {
                hlabm.fsnby(writer, (deicc)enum_);
                return;
            }
            if (enum_.GetType() == typeof(jlafj))
            {
                uapew.lirxv(writer, (jlafj)enum_);
                return;
            }
            if (enum_.GetType() == typeof(hjrzo))
            {
                zmqvl.tsmod(writer, (hjrzo)enum_);
                return;
            }
            if (enum_.GetType() == typeof(zwqpy))
            {
                ugjns.cuaey(writer, (zwqpy)enum_);
                return;
            }
            if (enum_.GetType() == typeof(gqcfo))
            {
                zxnqx.rxpkk(writer, (gqcfo)enum_);
                return;
            }
            if (enum_.GetType() == typeof(brubb))
            {
                kdekz.tjems(writer, (brubb)enum_);
                return;
            }
            if (enum_.GetType() == typeof(rvbth))
            {
                lindo.bflid(writer, (rvbth)enum_);
                return;
            }
            if (enum_.GetType() == typeof(cmxbn))
            {
                tegwo.oovsm(writer, (cmxbn)enum_);
                return;
            }
            if (enum_.GetType() == typeof(xxxby))
            {
                jlzwh.xqryg(writer, (xxxby)enum_);
                return;
            }
            if (enum_.GetType() == typeof(kbumg))
            {
                hpkde.ocrds(writer, (kbumg)enum_);
                return;
            }
            if (enum_.GetType() == typeof(aqord))
            {
                wqiia.wthap(writer, (aqord)enum_);
                return;
            }
            if (enum_.GetType() == typeof(qtqoa))
            {
                sfwml.dfshr(writer, (qtqoa)enum_);
                return;
            }
            if (enum_.GetType() == typeof(jzivk))
            {
                cshjc.dwvza(writer, (jzivk)enum_);
                return;
            }
            if (enum_.GetType() == typeof(pqrrm))
            {
                bbccz.txmzz(writer, (pqrrm)enum_);
                return;
            }
            if (enum_.GetType() == typeof(wvfqd))
            {
                epzph.lufwq(writer, (wvfqd)enum_);
                return;
            }
            if (enum_.GetType() == typeof(diaan))
            {
                xykrh.djmjb(writer, (diaan)enum_);
                return;
            }
            if (enum_.GetType() == typeof(mdqfe))
            {
                ymozr.yyusb(writer, (mdqfe)enum_);
                return;
            }
            if (enum_.GetType() == typeof(ooytg))
            {
                qkuvp.jfewo(writer, (ooytg)enum_);
                return;
            }
            if (enum_.GetType() == typeof(fkvez))
            {
                ksyhq.ulcrz(writer, (fkvez)enum_);
                return;
            }
            if (enum_.GetType() == typeof(dmtgm))
            {
                bdtxm.uymak(writer, (dmtgm)enum_);
                return;
            }
            if (enum_.GetType() == typeof(rmcbm))
            {
                itrlo.yjjlp(writer, (rmcbm)enum_);
                return;
            }
            if (enum_.GetType() == typeof(vnkqu))
            {
                zmomv.vvvqz(writer, (vnkqu)enum_);
                return;
            }
            // Order carries no meaning beyond cost, because each test compares against a different
            // exact type. Reordering blocks changes only how many comparisons are made before a
            // match.
            if (enum_.GetType() == typeof(fbsso))
            {
                wjqrm.buuxo(writer, (fbsso)enum_);
                return;
            }
            if (enum_.GetType() == typeof(halct))
            {
                gnwrp.vivlm(writer, (halct)enum_);
                return;
            }
            if (enum_.GetType() == typeof(pprdk))
            {
                ufyjt.bafcu(writer, (pprdk)enum_);
                return;
            }
            if (enum_.GetType() == typeof(ztvss))
            {
                deqeq.equpp(writer, (ztvss)enum_);
                return;
            }
            if (enum_.GetType() == typeof(opper))
            {
                hmkgk.rjfuu(writer, (opper)enum_);
                return;
            }
            if (enum_.GetType() == typeof(mrren))
            {
                qqgdw.cfokb(writer, (mrren)enum_);
                return;
            }
            if (enum_.GetType() == typeof(dyzmc))
            {
                yjzfd.qppou(writer, (dyzmc)enum_);
                return;
            }
            if (enum_.GetType() == typeof(dslwe))
            {
                hmxkk.ybjzo(writer, (dslwe)enum_);
                return;
            }
            if (enum_.GetType() == typeof(ljbzh))
            {
                dnuej.gvyuh(writer, (ljbzh)enum_);
                return;
            }
            if (enum_.GetType() == typeof(zhnia))
            {
                wfznx.jzpkh(writer, (zhnia)enum_);
                return;
            }
            if (enum_.GetType() == typeof(vyynt))
            {
                kjbit.tafec(writer, (vyynt)enum_);
                return;
            }
            if (enum_.GetType() == typeof(cqtxb))
            {
                uotmi.xhaka(writer, (cqtxb)enum_);
                return;
            }
            if (enum_.GetType() == typeof(fcgix))
            {
                mhhtm.vhisb(writer, (fcgix)enum_);
                return;
            }
            if (enum_.GetType() == typeof(wgipo))
            {
                dxuea.fqiox(writer, (wgipo)enum_);
                return;
            }
            if (enum_.GetType() == typeof(ywnao))
            {
                jfrjv.gqwmu(writer, (ywnao)enum_);
                return;
            }
            if (enum_.GetType() == typeof(skkba))
            {
                cbiku.eqube(writer, (skkba)enum_);
                return;
            }
            if (enum_.GetType() == typeof(sshsu))
            {
                azhyx.tzlko(writer, (sshsu)enum_);
                return;
            }
            if (enum_.GetType() == typeof(blngt))
            {
                kxfbc.mlwsn(writer, (blngt)enum_);
                return;
            }
            if (enum_.GetType() == typeof(vsqvl))
            {
                opsgy.yzbwk(writer, (vsqvl)enum_);
                return;
            }
            if (enum_.GetType() == typeof(wsjel))
            {
                rzplp.ioflj(writer, (wsjel)enum_);
                return;
            }
            if (enum_.GetType() == typeof(ivdyq))
            {
                ffthf.lkyko(writer, (ivdyq)enum_);
                return;
            }
            if (enum_.GetType() == typeof(kvoew))
            {
                ywsll.fpxdf(writer, (kvoew)enum_);
                return;
            }
            if (enum_.GetType() == typeof(ziwme))
            {
                rjjzg.fzvob(writer, (ziwme)enum_);
                return;
            }
            if (enum_.GetType() == typeof(nbcyv))
            {
                cgjev.vzojv(writer, (nbcyv)enum_);
                return;
            }
            if (enum_.GetType() == typeof(ccpqy))
            {
                qncom.lyiyz(writer, (ccpqy)enum_);
                return;
            }
            if (enum_.GetType() == typeof(pbpoj))
            {
                badwf.rglrm(writer, (pbpoj)enum_);
                return;
            }
            if (enum_.GetType() == typeof(zdzvv))
            {
                hznhv.adiut(writer, (zdzvv)enum_);
                return;
            }
            if (enum_.GetType() == typeof(rulpb))
            {
                suaen.byndi(writer, (rulpb)enum_);
                return;
            }
            if (enum_.GetType() == typeof(cqpwl))
            {
                qveci.qglqk(writer, (cqpwl)enum_);
                return;
            }
            if (enum_.GetType() == typeof(wucle))
            {
                cgdzz.wrqqs(writer, (wucle)enum_);
                return;
            }
            if (enum_.GetType() == typeof(sxqbu))
            {
                lnnlq.jqkri(writer, (sxqbu)enum_);
                return;
            }
            if (enum_.GetType() == typeof(ycyir))
            {
                wevmv.aznsw(writer, (ycyir)enum_);
                return;
            }
            // This is the last test in the chain. A ktkqj value is found only after 127 earlier
            // comparisons fail.
            if (enum_.GetType() == typeof(ktkqj))
            {
                // No return follows this call because the method ends right after this block
                // anyway. When this test also fails, the method falls out of the chain and returns
                // with nothing written to the writer and no error raised. A caller passing an enum
                // type missing from the chain cannot tell from this method that its value was
                // skipped.
                hxfqb.ybecf(writer, (ktkqj)enum_);
            }
        }
    }
}
