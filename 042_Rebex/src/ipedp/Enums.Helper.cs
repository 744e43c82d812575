/*
 * Routes an enum value, received as System.Enum, to the static routine for its concrete enum type,
 * passing an XmlWriter along with it. The one method reads the runtime type of the boxed value and
 * tests it against 128 enum types in a fixed order. The first exact match unboxes the value, calls
 * one static method of another class with the writer and the typed value, and returns. A value
 * whose type matches none of the tests falls through, and the method returns without doing
 * anything else. No state is kept between calls; all output state lives in the writer the caller
 * supplies.
 */
using System;
using System.Xml;
using Rebex;
using Rebex.Exchange;

namespace ipedp
{
    /// <summary>
    /// Has no fields and is never instantiated here. Its single static method is a lookup chain, so
    /// supporting another enum type means adding one more exact-type test and its call.
    /// </summary>
    internal class EnumUtil
    {
        /// <summary>
        /// Dispatch depends on the runtime type, never the numeric value. A flags combination or an
        /// undefined number such as (jdpek)999 still reaches the jdpek handler. A null value throws
        /// NullReferenceException at GetType before any handler runs. A boxed Nullable&lt;T&gt;
        /// that has a value arrives as T and dispatches as T; one without a value arrives as null.
        /// </summary>
        public static void WriteValue(XmlWriter xw, Enum value)
        {
            // GetType is read once and reused by every comparison below. It yields the concrete
            // enum type even though the parameter is declared as System.Enum.
            Type type = value.GetType();
            // == on Type matches only the exact type, and enums cannot be derived from, so no
            // base-type check is needed. Tests run top to bottom: a value of this first type costs
            // one comparison, while one of the last type costs 128.
            if (type == typeof(jdpek))
            {
                // The cast unboxes into the type just confirmed, so it cannot throw here. The
                // handler receives the same writer the caller passed in, positioned wherever the
                // caller left it.
                tlnpr.aynyw(xw, (jdpek)(object)value);
                // Returning right after the call stops the remaining tests from running. Without
                // it, results for distinct types would not change, but every later comparison
                // would still be paid.
                return;
            }
            if (type == typeof(yybaw))
            {
                ojtci.pvvwe(xw, (yybaw)(object)value);
                return;
            }
            // Each branch pairs one enum type with one handler method. If a handler's parameters
            // change, it must still accept the writer followed by the typed enum, or this call no
            // longer compiles.
            if (type == typeof(ukyqg))
            {
                gacvk.ytfmf(xw, (ukyqg)(object)value);
                return;
            }
            if (type == typeof(zpalk))
            {
                xsxsu.oiack(xw, (zpalk)(object)value);
                return;
            }
            if (type == typeof(cronr))
            {
                ddbxh.nzgys(xw, (cronr)(object)value);
                return;
            }
            if (type == typeof(euqwg))
            {
                afmhk.gqiwk(xw, (euqwg)(object)value);
                return;
            }
            if (type == typeof(dwtnl))
            {
                wsdfh.zyurt(xw, (dwtnl)(object)value);
                return;
            }
            if (type == typeof(oozpx))
            {
                jokjm.mencn(xw, (oozpx)(object)value);
                return;
            }
            // If the same type were listed twice, only the earlier branch would ever run, because
            // its return ends the method first.
            if (type == typeof(nzpjx))
            {
                yrwpu.bxzmw(xw, (nzpjx)(object)value);
                return;
            }
            if (type == typeof(byqgb))
            {
                ifflz.ntlpb(xw, (byqgb)(object)value);
                return;
            }
            if (type == typeof(ngroh))
            {
                gtqjb.djfym(xw, (ngroh)(object)value);
                return;
            }
            if (type == typeof(srxvu))
            {
                xhdqf.clina(xw, (srxvu)(object)value);
                return;
            }
            if (type == typeof(trpdg))
            {
                dfsjg.uytms(xw, (trpdg)(object)value);
                return;
            }
            if (type == typeof(thbcw))
            {
                cnjwh.fnigw(xw, (thbcw)(object)value);
                return;
            }
            if (type == typeof(bldnb))
            {
                qmyrn.qucas(xw, (bldnb)(object)value);
                return;
            }
            if (type == typeof(trlyz))
            {
                kuwxu.mmpmg(xw, (trlyz)(object)value);
                return;
            }
            if (type == typeof(pqyid))
            {
                dnwyy.hiztj(xw, (pqyid)(object)value);
                return;
            }
            if (type == typeof(fsndo))
            {
                sohpm.oiqlc(xw, (fsndo)(object)value);
                return;
            }
            if (type == typeof(cdoni))
            {
                ycalh.spdxw(xw, (cdoni)(object)value);
                return;
            }
            // Handled like its neighbours: the chain compares Type objects, never type names, so
            // the readable name here has no effect on dispatch.
            if (type == typeof(SensitivityChoicesType))
            {
                pkxta.ddjyf(xw, (SensitivityChoicesType)(object)value);
                return;
            }
            if (type == typeof(adnpb))
            {
                eefij.voshe(xw, (adnpb)(object)value);
                return;
            }
            if (type == typeof(agsfc))
            {
                njmjb.xejij(xw, (agsfc)(object)value);
                return;
            }
            if (type == typeof(recai))
            {
                qvtgu.icegx(xw, (recai)(object)value);
                return;
            }
            if (type == typeof(pdquz))
            {
                eepkk.bmbkl(xw, (pdquz)(object)value);
                return;
            }
            if (type == typeof(mzosk))
            {
                jbqqc.hjjwv(xw, (mzosk)(object)value);
                return;
            }
            if (type == typeof(qkxbn))
            {
                pzxbh.cogss(xw, (qkxbn)(object)value);
                return;
            }
            if (type == typeof(gcyhm))
            {
                hcujk.fpfcc(xw, (gcyhm)(object)value);
                return;
            }
            // Values that share an underlying number but belong to different enum types never
            // cross over. A kejvc value only ever reaches this call, whatever its numeric value.
            if (type == typeof(kejvc))
            {
                lorrelor.evame(xw, (kejvc)(object)value);
                return;
            }
            if (type == typeof(rosax))
            {
                nsswg.hjadx(xw, (rosax)(object)value);
                return;
            }
            if (type == typeof(zoaue))
            {
                digvj.mmhwm(xw, (zoaue)(object)value);
                return;
            }
            if (type == typeof(xzrji))
            {
                lepxl.crtef(xw, (xzrji)(object)value);
                return;
            }
            if (type == typeof(jnoqf))
            {
                cpgvq.ndtmj(xw, (jnoqf)(object)value);
                return;
            }
            if (type == typeof(yrvkk))
            {
                wwirz.mxgvf(xw, (yrvkk)(object)value);
                return;
            }
            if (type == typeof(ddyoc))
            {
                lqcvm.vsdvj(xw, (ddyoc)(object)value);
                return;
            }
            if (type == typeof(wbzry))
            {
                msgyb.vqmva(xw, (wbzry)(object)value);
                return;
            }
            if (type == typeof(nusor))
            {
                ovrga.mrbcb(xw, (nusor)(object)value);
                return;
            }
            if (type == typeof(fikus))
            {
                agkqi.kmzdx(xw, (fikus)(object)value);
                return;
            }
            // No branch catches exceptions. Anything a handler throws, including exceptions raised
            // by the writer, propagates straight to the caller of WriteValue.
            if (type == typeof(spojd))
            {
                pvsbe.aqyqk(xw, (spojd)(object)value);
                return;
            }
            if (type == typeof(wglxu))
            {
                rrwkr.vepzo(xw, (wglxu)(object)value);
                return;
            }
            if (type == typeof(hyknn))
            {
                yjaoe.ehkuj(xw, (hyknn)(object)value);
                return;
            }
            if (type == typeof(liiuf))
            {
                oimft.rwkvi(xw, (liiuf)(object)value);
                return;
            }
            if (type == typeof(bndwv))
            {
                ydhmf.yhyjp(xw, (bndwv)(object)value);
                return;
            }
            if (type == typeof(yoprx))
            {
                wytzr.djghb(xw, (yoprx)(object)value);
                return;
            }
            if (type == typeof(ijhwr))
            {
                terok.lvtuo(xw, (ijhwr)(object)value);
                return;
            }
            if (type == typeof(qaexs))
            {
                gwjbl.eiqoe(xw, (qaexs)(object)value);
                return;
            }
            if (type == typeof(zhatc))
            {
                uoeji.yjgpn(xw, (zhatc)(object)value);
                return;
            }
            if (type == typeof(cpjqw))
            {
                amiqt.ucboz(xw, (cpjqw)(object)value);
                return;
            }
            if (type == typeof(yghxo))
            {
                vwvjn.kcgww(xw, (yghxo)(object)value);
                return;
            }
            if (type == typeof(pvsgq))
            {
                qxlbr.vvjlm(xw, (pvsgq)(object)value);
                return;
            }
            if (type == typeof(jhrqu))
            {
                nhuxb.dqyvb(xw, (jhrqu)(object)value);
                return;
            }
            if (type == typeof(afnqz))
            {
                kkbjl.kyicf(xw, (afnqz)(object)value);
                return;
            }
            if (type == typeof(fvlcb))
            {
                foqsc.voadv(xw, (fvlcb)(object)value);
                return;
            }
            if (type == typeof(jepwy))
            {
                wvpmh.hrsjf(xw, (jepwy)(object)value);
                return;
            }
            if (type == typeof(emvzf))
            {
                hexbt.wmttk(xw, (emvzf)(object)value);
                return;
            }
            if (type == typeof(gvgrz))
            {
                wcbpl.vdasx(xw, (gvgrz)(object)value);
                return;
            }
            if (type == typeof(mcwbo))
            {
                djfhk.muiwj(xw, (mcwbo)(object)value);
                return;
            }
            if (type == typeof(wvikt))
            {
                pvrsm.fqijj(xw, (wvikt)(object)value);
                return;
            }
            if (type == typeof(kskpn))
            {
                wvknm.hhejl(xw, (kskpn)(object)value);
                return;
            }
            if (type == typeof(kjnqj))
            {
                hwgxn.mgclw(xw, (kjnqj)(object)value);
                return;
            }
            if (type == typeof(cdcxv))
            {
                pqizy.sevby(xw, (cdcxv)(object)value);
                return;
            }
            if (type == typeof(rwixt))
            {
                pbyme.xvdpm(xw, (rwixt)(object)value);
                return;
            }
            if (type == typeof(sydsa))
            {
                jnggq.alrwr(xw, (sydsa)(object)value);
                return;
            }
            if (type == typeof(nftxb))
            {
                ppomt.hfkxt(xw, (nftxb)(object)value);
                return;
            }
            if (type == typeof(fivdl))
            {
                beqrc.snjlf(xw, (fivdl)(object)value);
                return;
            }
            // Reaching this test means 64 earlier comparisons have failed. Branch position is the
            // only cost difference between types, so frequently passed types placed earlier run
            // faster.
            if (type == typeof(qruqm))
            {
                lmgim.ahbjn(xw, (qruqm)(object)value);
                return;
            }
            if (type == typeof(ukfat))
            {
                uwakx.tvsil(xw, (ukfat)(object)value);
                return;
            }
            if (type == typeof(wvwfv))
            {
                naetq.bgyek(xw, (wvwfv)(object)value);
                return;
            }
            if (type == typeof(srdkt))
            {
                kqena.zannc(xw, (srdkt)(object)value);
                return;
            }
            if (type == typeof(ukvfw))
            {
                kebyr.lprqp(xw, (ukvfw)(object)value);
                return;
            }
            if (type == typeof(xbxil))
            {
                pjkhn.dvirl(xw, (xbxil)(object)value);
                return;
            }
            if (type == typeof(sydhr))
            {
                cmwlv.hcyrq(xw, (sydhr)(object)value);
                return;
            }
            if (type == typeof(otpeg))
            {
                jjlna.qyeeo(xw, (otpeg)(object)value);
                return;
            }
            if (type == typeof(eqbkw))
            {
                rkjot.gyylg(xw, (eqbkw)(object)value);
                return;
            }
            if (type == typeof(lacxh))
            {
                imuvb.acpaa(xw, (lacxh)(object)value);
                return;
            }
            if (type == typeof(qumol))
            {
                bpncd.gelqz(xw, (qumol)(object)value);
                return;
            }
            if (type == typeof(ioypr))
            {
                jazie.lozsj(xw, (ioypr)(object)value);
                return;
            }
            if (type == typeof(cyyiu))
            {
                kkael.totql(xw, (cyyiu)(object)value);
                return;
            }
            if (type == typeof(mhiej))
            {
                iqilb.gxqqh(xw, (mhiej)(object)value);
                return;
            }
            // typeof yields the same Type object for the same type every time, so each test is a
            // cheap comparison with no reflection lookup beyond the single GetType call.
            if (type == typeof(vhmte))
            {
                hcoix.urdsp(xw, (vhmte)(object)value);
                return;
            }
            if (type == typeof(nybsn))
            {
                bgnll.kkovb(xw, (nybsn)(object)value);
                return;
            }
            if (type == typeof(pegfm))
            {
                gaeba.hlipt(xw, (pegfm)(object)value);
                return;
            }
            if (type == typeof(jczly))
            {
                acmgn.vctmx(xw, (jczly)(object)value);
                return;
            }
            if (type == typeof(yllna))
            {
                ftkss.yhlhf(xw, (yllna)(object)value);
                return;
            }
            if (type == typeof(ffoos))
            {
                nxwmp.mnuur(xw, (ffoos)(object)value);
                return;
            }
            if (type == typeof(qfspi))
            {
                mypwb.jzuyx(xw, (qfspi)(object)value);
                return;
            }
            if (type == typeof(mxwys))
            {
                ksuxp.qbwaa(xw, (mxwys)(object)value);
                return;
            }
            if (type == typeof(vlbbz))
            {
                tlkxn.bdcer(xw, (vlbbz)(object)value);
                return;
            }
            if (type == typeof(foyna))
            {
                sqhmb.zcwwb(xw, (foyna)(object)value);
                return;
            }
            if (type == typeof(bcfzl))
            {
                phqsq.fdcei(xw, (bcfzl)(object)value);
                return;
            }
            if (type == typeof(hwdvm))
            {
                rviue.hwehp(xw, (hwdvm)(object)value);
                return;
            }
            if (type == typeof(xrbgl))
            {
                vtald.hmwan(xw, (xrbgl)(object)value);
                return;
            }
            if (type == typeof(zequk))
            {
                nkcah.iaktr(xw, (zequk)(object)value);
                return;
            }
            if (type == typeof(fbprz))
            {
                szjhn.yythz(xw, (fbprz)(object)value);
                return;
            }
            if (type == typeof(xpfor))
            {
                rbalg.henhh(xw, (xpfor)(object)value);
                return;
            }
            if (type == typeof(fqdkx))
            {
                myjia.eohuf(xw, (fqdkx)(object)value);
                return;
            }
            if (type == typeof(vapdq))
            {
                xguja.bwjuu(xw, (vapdq)(object)value);
                return;
            }
            if (type == typeof(zppbv))
            {
                sdbqk.dtnix(xw, (zppbv)(object)value);
                return;
            }
            if (type == typeof(movoi))
            {
                fngun.jxdlr(xw, (movoi)(object)value);
                return;
            }
            if (type == typeof(jnfkg))
            {
                pdkym.kvocg(xw, (jnfkg)(object)value);
                return;
            }
            if (type == typeof(nrpnb))
            {
                pakua.sfiix(xw, (nrpnb)(object)value);
                return;
            }
            if (type == typeof(iuonc))
            {
                piikt.fmyus(xw, (iuonc)(object)value);
                return;
            }
            if (type == typeof(qjlzc))
            {
                pvhju.cywtx(xw, (qjlzc)(object)value);
                return;
            }
            // This is branch 103 of 128, so a value of this type is compared 103 times before its
            // handler runs.
            if (type == typeof(cpara))
            {
                madwj.ihcsm(xw, (cpara)(object)value);
                return;
            }
            if (type == typeof(znnpu))
            {
                etewf.lyqwk(xw, (znnpu)(object)value);
                return;
            }
            if (type == typeof(xmavu))
            {
                tbgcc.qzezf(xw, (xmavu)(object)value);
                return;
            }
            if (type == typeof(tbyli))
            {
                cywwj.beuiu(xw, (tbyli)(object)value);
                return;
            }
            if (type == typeof(yzfkl))
            {
                nspmv.ufard(xw, (yzfkl)(object)value);
                return;
            }
            if (type == typeof(tncgj))
            {
                nxzeu.xrhmd(xw, (tncgj)(object)value);
                return;
            }
            if (type == typeof(xmtsy))
            {
                sdfjc.nmxol(xw, (xmtsy)(object)value);
                return;
            }
            if (type == typeof(zekzb))
            {
                rtukz.mhpsj(xw, (zekzb)(object)value);
                return;
            }
            if (type == typeof(tzlnx))
            {
                xrbse.fnnlg(xw, (tzlnx)(object)value);
                return;
            }
            if (type == typeof(htjzj))
            {
                dkudw.krzui(xw, (htjzj)(object)value);
                return;
            }
            if (type == typeof(vvual))
            {
                cpjnf.pjriy(xw, (vvual)(object)value);
                return;
            }
            if (type == typeof(fboio))
            {
                moszs.aywmc(xw, (fboio)(object)value);
                return;
            }
            if (type == typeof(nbafu))
            {
                ubiyr.jgjbj(xw, (nbafu)(object)value);
                return;
            }
            if (type == typeof(xzcru))
            {
                atedn.szwbt(xw, (xzcru)(object)value);
                return;
            }
            if (type == typeof(tnikc))
            {
                eeaag.mlchb(xw, (tnikc)(object)value);
                return;
            }
            // Removing a branch does not cause a compile error or a runtime error. Values of that
            // type simply fall through to the end and the method returns without calling any
            // handler.
            if (type == typeof(ngwiw))
            {
                kcvnb.nfkcj(xw, (ngwiw)(object)value);
                return;
            }
            if (type == typeof(estyd))
            {
                xrjag.cirgr(xw, (estyd)(object)value);
                return;
            }
            if (type == typeof(zgbod))
            {
                utwpl.imynq(xw, (zgbod)(object)value);
                return;
            }
            if (type == typeof(yvkhl))
            {
                yhbzm.avbae(xw, (yvkhl)(object)value);
                return;
            }
            if (type == typeof(attrm))
            {
                vlugj.obrsh(xw, (attrm)(object)value);
                return;
            }
            if (type == typeof(tkhqx))
            {
                vvvtw.hnklo(xw, (tkhqx)(object)value);
                return;
            }
            if (type == typeof(ejdhy))
            {
                honoq.xqqoc(xw, (ejdhy)(object)value);
                return;
            }
            if (type == typeof(ydxbt))
            {
                vmoaf.hardw(xw, (ydxbt)(object)value);
                return;
            }
            if (type == typeof(maczy))
            {
                bhzqv.mhuyu(xw, (maczy)(object)value);
                return;
            }
            if (type == typeof(gqybf))
            {
                dwypd.lgqgv(xw, (gqybf)(object)value);
                return;
            }
            // Last test. A value of an unlisted type reaches here after 127 failed comparisons,
            // fails this one too, and the method returns without calling a handler or raising an
            // error.
            if (type == typeof(injpu))
            {
                gyywl.lcdmn(xw, (injpu)(object)value);
                // This return is at the end of the method anyway; it keeps this branch in the same
                // shape as all the others.
                return;
            }
        }
    }
}
