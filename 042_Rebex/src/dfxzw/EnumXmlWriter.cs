/*
 * Routes a boxed enum value to a writer method made for its type. WriteEnum takes an XmlWriter and
 * a System.Enum and finds the branch whose enum type equals the value's exact runtime type. It
 * unboxes the value to that type and passes it, with the writer, to one static method on a helper
 * class in dfxzw. The class keeps no state, so the callee writes at whatever position the writer
 * is in when WriteEnum is called. The chain tests 128 types in a fixed order and stops at the
 * first match. If no branch matches, nothing is written and no error is raised.
 */
using System;

namespace dfxzw
{
    /// <summary>
    /// Has no fields or instance members, so nothing carries over from one call to the next.
    /// </summary>
    internal class EnumXmlWriter
    {
        /// <summary>
        /// The value parameter is typed as System.Enum, so callers pass a boxed enum. A null value
        /// throws NullReferenceException at the first GetType call, before the writer is touched.
        /// The writer is not checked here, so a null writer goes on to whichever helper matches.
        /// </summary>
        public static void WriteEnum(global::System.Xml.XmlWriter writer, global::System.Enum value)
        {
            // Compares Type objects for exact equality, and only the value's type counts, not its
            // numeric value. An undefined number or a combination of flags of type ogtul still
            // takes this branch. Enums cannot be derived from, so exact equality acts as a plain
            // type test.
            if (value.GetType() == (typeof(ogtul)))
            {
                // The cast unboxes the value back to ogtul. It cannot fail here because the
                // comparison above proved the boxed type is exactly ogtul. The global:: prefix
                // resolves the name from the root namespace, so no nearer type or namespace named
                // dfxzw can capture the call.
                global::dfxzw.hdnyq.odmxz(writer, (ogtul)value);
            }
            else if (value.GetType() == typeof(ggoxb))
            {
                // The same pattern repeats in every branch. The helper class and method differ for
                // each enum, but each gets the same writer and the value unboxed to its own type,
                // so the helper's parameter type fixes which enum it accepts.
                global::dfxzw.howoh.pkejj(writer, (ggoxb)value);
            }
            else if (value.GetType() == typeof(fslbp))
            {
                global::dfxzw.tkpvo.kysqz(writer, (fslbp)value);
            }
            else if (value.GetType() == typeof(aubsm))
            {
                global::dfxzw.stjap.ampwz(writer, (aubsm)value);
            }
            else if (value.GetType() == typeof(xkfpw))
            {
                // Any exception thrown by a helper goes straight to the caller, because nothing
                // here catches it. The writer may then hold whatever the helper had written before
                // it failed.
                global::dfxzw.ufyno.lrbsa(writer, (xkfpw)value);
            }
            else if (value.GetType() == typeof(ahztz))
            {
                global::dfxzw.gmgax.nqaho(writer, (ahztz)value);
            }
            else if (value.GetType() == typeof(nkwhq))
            {
                // The helper gets the caller's own XmlWriter instance, so what it writes follows,
                // in order, whatever the caller wrote before calling WriteEnum.
                global::dfxzw.dclbb.amhky(writer, (nkwhq)value);
            }
            else if (value.GetType() == typeof(qraud))
            {
                global::dfxzw.cnrbw.aands(writer, (qraud)value);
            }
            else if (value.GetType() == typeof(rqury))
            {
                global::dfxzw.ovhok.uzyri(writer, (rqury)value);
            }
            else if (value.GetType() == typeof(rguaf))
            {
                global::dfxzw.iycsa.cmwgj(writer, (rguaf)value);
            }
            else if (value.GetType() == typeof(elyew))
            {
                global::dfxzw.rbsaj.oczjq(writer, (elyew)value);
            }
            else if (value.GetType() == typeof(mjydk))
            {
                global::dfxzw.qaewc.sqnbs(writer, (mjydk)value);
            }
            else if (value.GetType() == typeof(yvtgf))
            {
                global::dfxzw.qrfwg.blfyh(writer, (yvtgf)value);
            }
            else if (value.GetType() == typeof(lnpix))
            {
                global::dfxzw.gjwpq.kwvtk(writer, (lnpix)value);
            }
            else if (value.GetType() == typeof(ezqty))
            {
                global::dfxzw.mhxjd.wfcnc(writer, (ezqty)value);
            }
            else if (value.GetType() == typeof(folgh))
            {
                global::dfxzw.vgyxy.aevws(writer, (folgh)value);
            }
            else if (value.GetType() == typeof(zsdnn))
            {
                global::dfxzw.nfqld.hhdra(writer, (zsdnn)value);
            }
            else if (value.GetType() == typeof(xgtus))
            {
                global::dfxzw.qgccf.xaugi(writer, (xgtus)value);
            }
            else if (value.GetType() == typeof(wjusu))
            {
                global::dfxzw.ntisp.yaefg(writer, (wjusu)value);
            }
            else if (value.GetType() == typeof(global::Rebex.Exchange.SensitivityChoicesType))
            {
                // The value is unboxed to the Rebex.Exchange type but still goes to a helper in
                // dfxzw, tmzvt.sldsf, like the other branches.
                global::dfxzw.tmzvt.sldsf(writer, (global::Rebex.Exchange.SensitivityChoicesType)value);
            }
            else if (value.GetType() == typeof(coqck))
            {
                global::dfxzw.rdqra.sygnh(writer, (coqck)value);
            }
            else if (value.GetType() == typeof(cjinz))
            {
                global::dfxzw.dvjum.icdnl(writer, (cjinz)value);
            }
            else if (value.GetType() == typeof(slxmp))
            {
                global::dfxzw.ogpdp.buomj(writer, (slxmp)value);
            }
            else if (value.GetType() == typeof(icflh))
            {
                global::dfxzw.pbkje.xffbe(writer, (icflh)value);
            }
            else if (value.GetType() == typeof(txiqq))
            {
                global::dfxzw.krcwr.osavu(writer, (txiqq)value);
            }
            else if (value.GetType() == typeof(dhboq))
            {
                global::dfxzw.gpczv.yjluc(writer, (dhboq)value);
            }
            else if (value.GetType() == typeof(dvjyf))
            {
                global::dfxzw.wcqom.dwwtn(writer, (dvjyf)value);
            }
            else if (value.GetType() == typeof(ciyrj))
            {
                global::dfxzw.uwdew.wrgsp(writer, (ciyrj)value);
            }
            else if (value.GetType() == typeof(efqpn))
            {
                global::dfxzw.fsfzl.amzmv(writer, (efqpn)value);
            }
            else if (value.GetType() == typeof(dctzg))
            {
                global::dfxzw.cmxai.gsnud(writer, (dctzg)value);
            }
            else if (value.GetType() == typeof(zxlqy))
            {
                // Unboxing gives the helper its own copy of the enum value, so nothing the helper
                // does to its parameter can change the boxed value the caller passed in.
                global::dfxzw.zsuji.xbkhs(writer, (zxlqy)value);
            }
            else if (value.GetType() == typeof(ppclb))
            {
                global::dfxzw.jhjky.opuwi(writer, (ppclb)value);
            }
            else if (value.GetType() == typeof(ljcad))
            {
                global::dfxzw.qdvoe.kewep(writer, (ljcad)value);
            }
            else if (value.GetType() == typeof(sgrqr))
            {
                global::dfxzw.kfvro.nzsbr(writer, (sgrqr)value);
            }
            else if (value.GetType() == typeof(dccbl))
            {
                global::dfxzw.lupdy.iqkwk(writer, (dccbl)value);
            }
            else if (value.GetType() == typeof(aeqxx))
            {
                global::dfxzw.ijfft.udymn(writer, (aeqxx)value);
            }
            else if (value.GetType() == typeof(zgsop))
            {
                global::dfxzw.qvmbc.gcpge(writer, (zgsop)value);
            }
            else if (value.GetType() == typeof(wnqkv))
            {
                global::dfxzw.ihpsm.bzjdu(writer, (wnqkv)value);
            }
            else if (value.GetType() == typeof(ldsvh))
            {
                global::dfxzw.sxoko.unzfh(writer, (ldsvh)value);
            }
            else if (value.GetType() == typeof(tlrrx))
            {
                global::dfxzw.vneyd.ylngs(writer, (tlrrx)value);
            }
            else if (value.GetType() == typeof(bncth))
            {
                global::dfxzw.pdeow.bkpuq(writer, (bncth)value);
            }
            else if (value.GetType() == typeof(yqfpf))
            {
                // The method returns void and has no fallback branch, so a caller cannot tell a
                // handled type from an ignored one.
                global::dfxzw.hmkju.xoyai(writer, (yqfpf)value);
            }
            else if (value.GetType() == typeof(hxbzt))
            {
                global::dfxzw.ukqxq.khwsa(writer, (hxbzt)value);
            }
            else if (value.GetType() == typeof(rzxlw))
            {
                global::dfxzw.xtjhk.jpego(writer, (rzxlw)value);
            }
            else if (value.GetType() == typeof(hjxgr))
            {
                global::dfxzw.rjtrc.tllwz(writer, (hjxgr)value);
            }
            else if (value.GetType() == typeof(dsbqc))
            {
                global::dfxzw.baeui.gybai(writer, (dsbqc)value);
            }
            else if (value.GetType() == typeof(xokoo))
            {
                global::dfxzw.vfnqx.xtfhw(writer, (xokoo)value);
            }
            else if (value.GetType() == typeof(kwaup))
            {
                // The type test, the cast and the helper's parameter must name the same enum. If
                // typeof were changed to another type while the cast stayed kwaup, a matching
                // value would throw InvalidCastException when it is unboxed.
                global::dfxzw.dzhdi.upxhp(writer, (kwaup)value);
            }
            else if (value.GetType() == typeof(lbpyc))
            {
                global::dfxzw.ykzjz.bpcfk(writer, (lbpyc)value);
            }
            else if (value.GetType() == typeof(yxzrx))
            {
                global::dfxzw.occqi.wqqdl(writer, (yxzrx)value);
            }
            else if (value.GetType() == typeof(tvfvt))
            {
                global::dfxzw.nxhnu.tytry(writer, (tvfvt)value);
            }
            else if (value.GetType() == typeof(qkmse))
            {
                global::dfxzw.dbnyg.fgllm(writer, (qkmse)value);
            }
            else if (value.GetType() == typeof(envha))
            {
                global::dfxzw.zqtdm.swgch(writer, (envha)value);
            }
            else if (value.GetType() == typeof(rbfil))
            {
                global::dfxzw.ywshk.nnnem(writer, (rbfil)value);
            }
            else if (value.GetType() == typeof(psgfc))
            {
                global::dfxzw.yrkcs.ahcum(writer, (psgfc)value);
            }
            else if (value.GetType() == typeof(btatc))
            {
                global::dfxzw.kobzl.maofp(writer, (btatc)value);
            }
            else if (value.GetType() == typeof(rmzgx))
            {
                global::dfxzw.jxmrs.bqnuc(writer, (rmzgx)value);
            }
            else if (value.GetType() == typeof(fxctw))
            {
                global::dfxzw.vszkd.nbpfg(writer, (fxctw)value);
            }
            else if (value.GetType() == typeof(pwtaz))
            {
                global::dfxzw.fsoys.ollgg(writer, (pwtaz)value);
            }
            else if (value.GetType() == typeof(qxuor))
            {
                global::dfxzw.llbze.itduw(writer, (qxuor)value);
            }
            else if (value.GetType() == typeof(gjlnf))
            {
                global::dfxzw.lmkfi.gtgly(writer, (gjlnf)value);
            }
            else if (value.GetType() == typeof(kweyy))
            {
                global::dfxzw.kjndd.wieza(writer, (kweyy)value);
            }
            else if (value.GetType() == typeof(ubzer))
            {
                global::dfxzw.ubmft.dphmv(writer, (ubzer)value);
            }
            else if (value.GetType() == typeof(gvjcx))
            {
                global::dfxzw.whxcf.wwpzz(writer, (gvjcx)value);
            }
            else if (value.GetType() == typeof(neiua))
            {
                global::dfxzw.mrydg.dqhvb(writer, (neiua)value);
            }
            else if (value.GetType() == typeof(vqqib))
            {
                global::dfxzw.fdnnj.psdzl(writer, (vqqib)value);
            }
            else if (value.GetType() == typeof(mutov))
            {
                global::dfxzw.pqqbz.kxydu(writer, (mutov)value);
            }
            else if (value.GetType() == typeof(fhmmf))
            {
                global::dfxzw.lcboa.aiopm(writer, (fhmmf)value);
            }
            else if (value.GetType() == typeof(cwoqv))
            {
                global::dfxzw.uxnew.xucub(writer, (cwoqv)value);
            }
            else if (value.GetType() == typeof(byldw))
            {
                global::dfxzw.wzeuz.orcqx(writer, (byldw)value);
            }
            else if (value.GetType() == typeof(oimkj))
            {
                global::dfxzw.vchro.nvfna(writer, (oimkj)value);
            }
            else if (value.GetType() == typeof(jypyq))
            {
                global::dfxzw.dasxs.uqqzb(writer, (jypyq)value);
            }
            else if (value.GetType() == typeof(cojha))
            {
                global::dfxzw.gqalj.brcvz(writer, (cojha)value);
            }
            else if (value.GetType() == typeof(vqowu))
            {
                global::dfxzw.nrrmm.ukeuu(writer, (vqowu)value);
            }
            else if (value.GetType() == typeof(tolbd))
            {
                global::dfxzw.simum.zjqub(writer, (tolbd)value);
            }
            else if (value.GetType() == typeof(napjs))
            {
                global::dfxzw.ixgmq.fcppo(writer, (napjs)value);
            }
            else if (value.GetType() == typeof(zxcvu))
            {
                global::dfxzw.pmmzz.peumn(writer, (zxcvu)value);
            }
            else if (value.GetType() == typeof(oerho))
            {
                global::dfxzw.ebwcd.iupmk(writer, (oerho)value);
            }
            else if (value.GetType() == typeof(lbqfp))
            {
                global::dfxzw.hcobr.ctwoq(writer, (lbqfp)value);
            }
            else if (value.GetType() == typeof(fisgy))
            {
                global::dfxzw.vsorx.xqhyc(writer, (fisgy)value);
            }
            else if (value.GetType() == typeof(oxdpy))
            {
                global::dfxzw.rmtak.uxfrj(writer, (oxdpy)value);
            }
            else if (value.GetType() == typeof(stqfc))
            {
                global::dfxzw.puhmm.fgjvu(writer, (stqfc)value);
            }
            else if (value.GetType() == typeof(caueo))
            {
                global::dfxzw.vaxzd.oqpim(writer, (caueo)value);
            }
            else if (value.GetType() == typeof(jxykr))
            {
                global::dfxzw.bdatp.lkxgz(writer, (jxykr)value);
            }
            else if (value.GetType() == typeof(fxsnn))
            {
                global::dfxzw.gkdly.ncfhb(writer, (fxsnn)value);
            }
            else if (value.GetType() == typeof(aguwq))
            {
                global::dfxzw.cucpm.fbepr(writer, (aguwq)value);
            }
            else if (value.GetType() == typeof(dpefs))
            {
                global::dfxzw.vhgbr.hcfqz(writer, (dpefs)value);
            }
            else if (value.GetType() == typeof(aihui))
            {
                global::dfxzw.lcncs.lbrdk(writer, (aihui)value);
            }
            else if (value.GetType() == typeof(wvbtk))
            {
                global::dfxzw.otijl.yctjk(writer, (wvbtk)value);
            }
            else if (value.GetType() == typeof(ulxbl))
            {
                global::dfxzw.lytys.sszkh(writer, (ulxbl)value);
            }
            else if (value.GetType() == typeof(hxmja))
            {
                global::dfxzw.wbnbi.zwpor(writer, (hxmja)value);
            }
            else if (value.GetType() == typeof(xadyc))
            {
                global::dfxzw.stkac.zbbby(writer, (xadyc)value);
            }
            else if (value.GetType() == typeof(vnyfl))
            {
                global::dfxzw.hbwwc.cxfvm(writer, (vnyfl)value);
            }
            else if (value.GetType() == typeof(bnoky))
            {
                global::dfxzw.xawyx.vmsop(writer, (bnoky)value);
            }
            else if (value.GetType() == typeof(wanop))
            {
                global::dfxzw.gicfs.vpgtc(writer, (wanop)value);
            }
            else if (value.GetType() == typeof(xjjdi))
            {
                global::dfxzw.puxli.olfpx(writer, (xjjdi)value);
            }
            else if (value.GetType() == typeof(ppiju))
            {
                global::dfxzw.uectd.tsvlt(writer, (ppiju)value);
            }
            else if (value.GetType() == typeof(gsbxh))
            {
                global::dfxzw.vslhl.dpnjp(writer, (gsbxh)value);
            }
            else if (value.GetType() == typeof(hikml))
            {
                global::dfxzw.mbvlv.xdehe(writer, (hikml)value);
            }
            else if (value.GetType() == typeof(vkabl))
            {
                global::dfxzw.zzlgl.agczp(writer, (vkabl)value);
            }
            else if (value.GetType() == typeof(vrrwh))
            {
                global::dfxzw.fmgkl.qygsb(writer, (vrrwh)value);
            }
            else if (value.GetType() == typeof(jqnzk))
            {
                global::dfxzw.cyvny.ctqqe(writer, (jqnzk)value);
            }
            else if (value.GetType() == typeof(mxydi))
            {
                global::dfxzw.eyiep.zseeu(writer, (mxydi)value);
            }
            else if (value.GetType() == typeof(vzmwk))
            {
                global::dfxzw.myfqf.jkljo(writer, (vzmwk)value);
            }
            else if (value.GetType() == typeof(qwfho))
            {
                global::dfxzw.qkgbn.otxow(writer, (qwfho)value);
            }
            else if (value.GetType() == typeof(lcnsk))
            {
                global::dfxzw.kqzfc.jcoda(writer, (lcnsk)value);
            }
            else if (value.GetType() == typeof(xwgal))
            {
                global::dfxzw.kwtoq.gsxea(writer, (xwgal)value);
            }
            else if (value.GetType() == typeof(foyus))
            {
                global::dfxzw.bxphu.uaemg(writer, (foyus)value);
            }
            else if (value.GetType() == typeof(josmt))
            {
                global::dfxzw.xvlyx.vrwkt(writer, (josmt)value);
            }
            else if (value.GetType() == typeof(ofxxw))
            {
                global::dfxzw.uyyms.aajdm(writer, (ofxxw)value);
            }
            else if (value.GetType() == typeof(cmpwn))
            {
                global::dfxzw.illne.ftsbj(writer, (cmpwn)value);
            }
            else if (value.GetType() == typeof(golvn))
            {
                global::dfxzw.fcumw.rztts(writer, (golvn)value);
            }
            else if (value.GetType() == typeof(zkwcd))
            {
                global::dfxzw.xyfya.kcntl(writer, (zkwcd)value);
            }
            else if (value.GetType() == typeof(qerky))
            {
                global::dfxzw.ghkya.gvxsl(writer, (qerky)value);
            }
            else if (value.GetType() == typeof(azmtx))
            {
                global::dfxzw.nddxj.fxwtm(writer, (azmtx)value);
            }
            else if (value.GetType() == typeof(xjoyk))
            {
                global::dfxzw.menje.mhpwf(writer, (xjoyk)value);
            }
            else if (value.GetType() == typeof(pwilg))
            {
                global::dfxzw.hitxm.xddbx(writer, (pwilg)value);
            }
            else if (value.GetType() == typeof(izgts))
            {
                global::dfxzw.jplio.dsnst(writer, (izgts)value);
            }
            else if (value.GetType() == typeof(xgrkf))
            {
                global::dfxzw.spijk.ceaae(writer, (xgrkf)value);
            }
            else if (value.GetType() == typeof(kjdqu))
            {
                global::dfxzw.ughzz.dhvsx(writer, (kjdqu)value);
            }
            else if (value.GetType() == typeof(kasge))
            {
                global::dfxzw.wclap.yqqow(writer, (kasge)value);
            }
            else if (value.GetType() == typeof(ruzvt))
            {
                global::dfxzw.hpcxg.nwncj(writer, (ruzvt)value);
            }
            else if (value.GetType() == typeof(ytrir))
            {
                global::dfxzw.pjhhp.ythzp(writer, (ytrir)value);
            }
            else if (value.GetType() == typeof(zufnd))
            {
                global::dfxzw.ubqim.gikws(writer, (zufnd)value);
            }
            else if (value.GetType() == typeof(moncs))
            {
                global::dfxzw.bzluj.tuxcr(writer, (moncs)value);
            }
            else if (value.GetType() == typeof(tzoyl))
            {
                global::dfxzw.bqatz.zgryf(writer, (tzoyl)value);
            }
            else if (value.GetType() == typeof(ijcqn))
            {
                global::dfxzw.tiuas.yxpnj(writer, (ijcqn)value);
            }
            else if (value.GetType() == typeof(flncp))
            {
                // After this call, or when no branch matched, the method returns without writing,
                // flushing or closing anything, and the writer stays open for the caller.
                global::dfxzw.fspon.gdarn(writer, (flncp)value);
            }
        }
    }
}
