/*
 * Routes a boxed enum value to the static writer routine made for that enum's exact runtime type,
 * handing over the same XmlWriter. The static method fafgy is the only entry point. It compares
 * value.GetType() against each enum type in turn and stops at the first match. That routine gets
 * the writer and the value cast back to its concrete type. The class holds no state, so calls are
 * independent and need no set order.
 */
using Rebex.Mail;
using Rebex.Exchange;
using System;
using System.Xml;
using Rebex;

namespace kdvxj {
    /// <summary>
    /// Stateless holder for the single dispatch method. Supporting another enum type means adding
    /// one more typeof branch paired with its own writer routine in fafgy.
    /// </summary>
    internal class oqacl {
        /// <summary>
        /// WriteValue
        /// </summary>
        public static void fafgy(XmlWriter writer, Enum value) {
            // Each test is an exact Type equality, not an is-check. Enum types are sealed and a
            // boxed enum reports its own enum type, so at most one branch can match and the order
            // of branches never changes which routine runs. Order only affects how many
            // comparisons happen before the match, since the chain runs top to bottom. The value
            // must be non-null, because GetType on a null reference throws NullReferenceException
            // here before any writing. If no listed type matches, the chain ends without calling
            // anything, so nothing is written and no exception is raised. The cast in each branch
            // unboxes to the matched type, so it cannot fail once the type test has passed.
            if (value.GetType() == typeof(evfor))
                fdvff.blgsd(writer, (evfor)value);
            else if (value.GetType() == typeof(mzhoo))
                zyofi.sheyv(writer, (mzhoo)value);
            else if (value.GetType() == typeof(rpwig))
                efkml.prlun(writer, (rpwig)value);
            else if (value.GetType() == typeof(afany))
                xjmon.icqzr(writer, (afany)value);
            else if (value.GetType() == typeof(kmyku))
                sqtob.ufnyk(writer, (kmyku)value);
            else if (value.GetType() == typeof(qnawz))
                acfnh.ueyyt(writer, (qnawz)value);
            else if (value.GetType() == typeof(selfu))
                ngrxo.oftxl(writer, (selfu)value);
            else if (value.GetType() == typeof(tyvtm))
                jnbae.ioiwj(writer, (tyvtm)value);
            else if (value.GetType() == typeof(bkhbz))
                ivajv.uaojl(writer, (bkhbz)value);
            else if (value.GetType() == typeof(enzrv))
                tduci.ehtus(writer, (enzrv)value);
            else if (value.GetType() == typeof(fvtpu))
                jvuph.yqrgy(writer, (fvtpu)value);
            else if (value.GetType() == typeof(wnxae))
                pqhlb.umana(writer, (wnxae)value);
            else if (value.GetType() == typeof(kzidp))
                qtkqx.jokdc(writer, (kzidp)value);
            else if (value.GetType() == typeof(rotlu))
                vzvxg.xwpbd(writer, (rotlu)value);
            else if (value.GetType() == typeof(rqikc))
                fhomx.lzxxn(writer, (rqikc)value);
            else if (value.GetType() == typeof(dnkzz))
                pxsau.ktojy(writer, (dnkzz)value);
            else if (value.GetType() == typeof(mvojq))
                zoosd.wgpkp(writer, (mvojq)value);
            else if (value.GetType() == typeof(bfkyc))
                ltvkh.jthqx(writer, (bfkyc)value);
            else if (value.GetType() == typeof(gmero))
                qbluf.zhmmq(writer, (gmero)value);
            else if (value.GetType() == typeof(SensitivityChoicesType))
                jwiej.rwqql(writer, (SensitivityChoicesType)value);
            else if (value.GetType() == typeof(oevwt))
                itioe.gjdov(writer, (oevwt)value);
            else if (value.GetType() == typeof(alztu))
                bqiqv.xcqwf(writer, (alztu)value);
            else if (value.GetType() == typeof(uddiz))
                hziww.bhfma(writer, (uddiz)value);
            else if (value.GetType() == typeof(dxhnz))
                nefry.rrdvn(writer, (dxhnz)value);
            else if (value.GetType() == typeof(dzjjq))
                ymzaf.vuznx(writer, (dzjjq)value);
            else if (value.GetType() == typeof(jhbtk))
                yruow.puchw(writer, (jhbtk)value);
            else if (value.GetType() == typeof(flmfs))
                uukti.snmwm(writer, (flmfs)value);
            else if (value.GetType() == typeof(obebj))
                wnups.vixrt(writer, (obebj)value);
            else if (value.GetType() == typeof(zmcmo))
                yatsm.wnogg(writer, (zmcmo)value);
            else if (value.GetType() == typeof(pvzkj))
                zyfcy.mkyfp(writer, (pvzkj)value);
            else if (value.GetType() == typeof(kspxp))
                syfab.bonov(writer, (kspxp)value);
            else if (value.GetType() == typeof(kvtod))
                ldlht.zlwib(writer, (kvtod)value);
            else if (value.GetType() == typeof(uzhcy))
                sbadi.nbxho(writer, (uzhcy)value);
            else if (value.GetType() == typeof(femzu))
                fvinl.sgjmf(writer, (femzu)value);
            else if (value.GetType() == typeof(mbcoh))
                iuvrn.kbwgu(writer, (mbcoh)value);
            else if (value.GetType() == typeof(afzaw))
                pvley.acnca(writer, (afzaw)value);
            else if (value.GetType() == typeof(joxwl))
                pfktp.mzemq(writer, (joxwl)value);
            else if (value.GetType() == typeof(teolu))
                dthgy.tqzsk(writer, (teolu)value);
            else if (value.GetType() == typeof(yznzo))
                zbimw.nurmm(writer, (yznzo)value);
            else if (value.GetType() == typeof(fueld))
                wcewg.ichdb(writer, (fueld)value);
            else if (value.GetType() == typeof(pzmok))
                tynqd.falcf(writer, (pzmok)value);
            else if (value.GetType() == typeof(kgkqq))
                vhgfv.fzefd(writer, (kgkqq)value);
            else if (value.GetType() == typeof(peenf))
                pqflw.oflbb(writer, (peenf)value);
            else if (value.GetType() == typeof(psmer))
                svtjn.nuitl(writer, (psmer)value);
            else if (value.GetType() == typeof(nuljr))
                lwfpr.mieqr(writer, (nuljr)value);
            else if (value.GetType() == typeof(kudzu))
                fnzwm.pmoot(writer, (kudzu)value);
            else if (value.GetType() == typeof(rosdk))
                wzklx.xnfhv(writer, (rosdk)value);
            else if (value.GetType() == typeof(ojmuq))
                vzfru.gtemi(writer, (ojmuq)value);
            else if (value.GetType() == typeof(becdv))
                smdpl.xuvyw(writer, (becdv)value);
            else if (value.GetType() == typeof(vlfio))
                ebdap.mljcx(writer, (vlfio)value);
            else if (value.GetType() == typeof(sgfzy))
                gajss.evafm(writer, (sgfzy)value);
            else if (value.GetType() == typeof(oprmm))
                tgsqv.entxe(writer, (oprmm)value);
            else if (value.GetType() == typeof(zmrvw))
                niwud.blrhc(writer, (zmrvw)value);
            else if (value.GetType() == typeof(lzlmk))
                bayin.lxgmp(writer, (lzlmk)value);
            else if (value.GetType() == typeof(jwpuj))
                auisd.vpzrx(writer, (jwpuj)value);
            else if (value.GetType() == typeof(vnafg))
                zmziw.bbijt(writer, (vnafg)value);
            else if (value.GetType() == typeof(cmjon))
                cbotq.zzboq(writer, (cmjon)value);
            else if (value.GetType() == typeof(lqqqw))
                iejrp.edrrz(writer, (lqqqw)value);
            else if (value.GetType() == typeof(nrxqg))
                xcvnp.ocyrj(writer, (nrxqg)value);
            else if (value.GetType() == typeof(nzkdr))
                cozlg.nuvbu(writer, (nzkdr)value);
            else if (value.GetType() == typeof(slwhy))
                gfysl.phqtm(writer, (slwhy)value);
            else if (value.GetType() == typeof(oqrbm))
                fldgb.pbdci(writer, (oqrbm)value);
            else if (value.GetType() == typeof(clkej))
                atydc.sdgxk(writer, (clkej)value);
            else if (value.GetType() == typeof(iwoom))
                lucxm.vwqhz(writer, (iwoom)value);
            else if (value.GetType() == typeof(pwyki))
                rdpmc.wneyb(writer, (pwyki)value);
            else if (value.GetType() == typeof(skzjh))
                dqkbi.ygrgy(writer, (skzjh)value);
            else if (value.GetType() == typeof(rtsjl))
                cpuqg.drmtk(writer, (rtsjl)value);
            else if (value.GetType() == typeof(uakum))
                iwshp.yxnpw(writer, (uakum)value);
            else if (value.GetType() == typeof(dhynw))
                trpwc.hrdby(writer, (dhynw)value);
            else if (value.GetType() == typeof(htdug))
                bacsb.tctus(writer, (htdug)value);
            else if (value.GetType() == typeof(ufeot))
                jzfvk.ydwoh(writer, (ufeot)value);
            else if (value.GetType() == typeof(haqkd))
                hcelx.frwuy(writer, (haqkd)value);
            else if (value.GetType() == typeof(pggxp))
                myoxf.lxhvj(writer, (pggxp)value);
            else if (value.GetType() == typeof(vpvzz))
                zurvm.jcvuq(writer, (vpvzz)value);
            else if (value.GetType() == typeof(vxpic))
                pqbuk.syzeh(writer, (vxpic)value);
            else if (value.GetType() == typeof(nbtqf))
                mgafu.lnpdl(writer, (nbtqf)value);
            else if (value.GetType() == typeof(adwom))
                aotdm.dhaiq(writer, (adwom)value);
            else if (value.GetType() == typeof(xtxsu))
                rxgji.gtzux(writer, (xtxsu)value);
            else if (value.GetType() == typeof(cqrft))
                vcesl.exvow(writer, (cqrft)value);
            else if (value.GetType() == typeof(xbayg))
                ppbhs.ljldv(writer, (xbayg)value);
            else if (value.GetType() == typeof(jqhil))
                kqfrg.fzvcr(writer, (jqhil)value);
            else if (value.GetType() == typeof(pnklc))
                lucdq.lsjsn(writer, (pnklc)value);
            else if (value.GetType() == typeof(mbsuo))
                emreq.ezqdf(writer, (mbsuo)value);
            else if (value.GetType() == typeof(uxtno))
                juxym.lxomx(writer, (uxtno)value);
            else if (value.GetType() == typeof(jftbm))
                ookic.durrm(writer, (jftbm)value);
            else if (value.GetType() == typeof(oarzm))
                ahmxk.ydfdc(writer, (oarzm)value);
            else if (value.GetType() == typeof(jbmwa))
                gzjpu.kggwl(writer, (jbmwa)value);
            else if (value.GetType() == typeof(emozj))
                kbhnw.holhv(writer, (emozj)value);
            else if (value.GetType() == typeof(exmgh))
                bumde.wzqzo(writer, (exmgh)value);
            else if (value.GetType() == typeof(faebd))
                wppkr.lofut(writer, (faebd)value);
            else if (value.GetType() == typeof(kenbt))
                lnyed.heffo(writer, (kenbt)value);
            else if (value.GetType() == typeof(pmfkk))
                hcmzo.yngnt(writer, (pmfkk)value);
            else if (value.GetType() == typeof(ortlr))
                kjmdo.ispag(writer, (ortlr)value);
            else if (value.GetType() == typeof(rwckk))
                zxkry.vdpwz(writer, (rwckk)value);
            else if (value.GetType() == typeof(vxvgu))
                cjcew.qhube(writer, (vxvgu)value);
            else if (value.GetType() == typeof(nsssq))
                vlgnn.oxhwb(writer, (nsssq)value);
            else if (value.GetType() == typeof(vmhxc))
                fldfk.itzrn(writer, (vmhxc)value);
            else if (value.GetType() == typeof(kzbdr))
                sqpwf.ixlvm(writer, (kzbdr)value);
            else if (value.GetType() == typeof(cdscx))
                cjrdt.llihl(writer, (cdscx)value);
            else if (value.GetType() == typeof(mdzii))
                oiljb.seiew(writer, (mdzii)value);
            else if (value.GetType() == typeof(spsqj))
                hlbjq.crpet(writer, (spsqj)value);
            else if (value.GetType() == typeof(qhbwc))
                eoflg.ilhsf(writer, (qhbwc)value);
            else if (value.GetType() == typeof(grzih))
                izbfl.ibkrr(writer, (grzih)value);
            else if (value.GetType() == typeof(mdcdw))
                btdon.wzntk(writer, (mdcdw)value);
            else if (value.GetType() == typeof(yigfd))
                gbedx.jfbft(writer, (yigfd)value);
            else if (value.GetType() == typeof(yfdte))
                gcusg.vhyfk(writer, (yfdte)value);
            else if (value.GetType() == typeof(cwego))
                rsown.gizej(writer, (cwego)value);
            else if (value.GetType() == typeof(ievts))
                heedl.pwheb(writer, (ievts)value);
            else if (value.GetType() == typeof(jnvvn))
                xuuiy.qqqfw(writer, (jnvvn)value);
            else if (value.GetType() == typeof(dedsy))
                iaiap.orawf(writer, (dedsy)value);
            else if (value.GetType() == typeof(kxjgl))
                wocep.eiixk(writer, (kxjgl)value);
            else if (value.GetType() == typeof(lrjun))
                elmgs.uqlgw(writer, (lrjun)value);
            else if (value.GetType() == typeof(adtmv))
                oedza.jvslh(writer, (adtmv)value);
            else if (value.GetType() == typeof(pfaxn))
                rtjux.juqkm(writer, (pfaxn)value);
            else if (value.GetType() == typeof(qatak))
                tjrxb.zpvms(writer, (qatak)value);
            else if (value.GetType() == typeof(acxcz))
                cjfyo.brfmv(writer, (acxcz)value);
            else if (value.GetType() == typeof(ktjfg))
                olqye.myqla(writer, (ktjfg)value);
            else if (value.GetType() == typeof(kpffg))
                ncddf.vdpyo(writer, (kpffg)value);
            else if (value.GetType() == typeof(bzbek))
                oelpc.rzbdy(writer, (bzbek)value);
            else if (value.GetType() == typeof(gtdlu))
                fgyel.suzjt(writer, (gtdlu)value);
            else if (value.GetType() == typeof(mrezw))
                pojrw.ouxkh(writer, (mrezw)value);
            else if (value.GetType() == typeof(amxxj))
                qyusg.ovwgx(writer, (amxxj)value);
            else if (value.GetType() == typeof(sripm))
                nqtrw.sabru(writer, (sripm)value);
            else if (value.GetType() == typeof(bktht))
                mdajc.geiln(writer, (bktht)value);
            else if (value.GetType() == typeof(srkgo))
                kjzzg.eatam(writer, (srkgo)value);
            else if (value.GetType() == typeof(rdedy))
                puxza.ppjxx(writer, (rdedy)value);
            else if (value.GetType() == typeof(farye))
                mkmvb.lhaeg(writer, (farye)value);
            else if (value.GetType() == typeof(wdxcf))
                hiwrd.vmebj(writer, (wdxcf)value);
        }
    }
}
