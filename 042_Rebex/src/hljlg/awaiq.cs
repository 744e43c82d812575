/*
 * Routes a boxed enumeration value to the one writer method that handles its exact runtime type,
 * passing the caller's XmlWriter along unchanged. The single static method walks a fixed chain of
 * 128 type comparisons from top to bottom. The first comparison that matches unboxes the value to
 * that enum type, hands it with the writer to the paired static method on another class, and
 * returns at once. A value whose type is in none of the comparisons reaches the end, and the
 * method returns without calling anything. The class has no fields, so calls share no state beyond
 * the writer they are given.
 */
namespace hljlg { internal class awaiq
{
/// <summary>
/// The value must not be null, because the first comparison calls value.GetType(), and a null
/// reference throws NullReferenceException there before any branch runs. A nullable enum holding
/// null boxes to null and fails the same way. One holding a value boxes to the plain enum type and
/// dispatches normally. The writer is not checked here, only forwarded, and this method never
/// writes, flushes or disposes it. The caller keeps ownership and decides where in the document the
/// handler's output lands.
/// </summary>
public static void ufmic(global::System.Xml.XmlWriter writer, global::System.Enum value)
{
    // Comparison is by exact Type equality, not assignability, which suits enums because no type
    // can derive from an enum. Matching depends only on the type, never on the numeric value. A
    // value outside the declared members, or a combination of flag bits, still carries its enum
    // type and reaches the same handler unchanged. Each branch calls GetType() again, so a value
    // matched at the n-th branch costs n calls and n comparisons.
    if (value.GetType() == typeof(global::hljlg.xdxot))
    {
        // The cast unboxes from System.Enum to the exact type just compared, so it cannot throw
        // InvalidCastException here. The typeof above and this cast must name the same type for
        // that to hold.
        global::hljlg.bifzh.qexee(writer, (global::hljlg.xdxot)value);
        // Returning right after the handler limits each call to one handler. Without the return,
        // control would fall into the remaining comparisons and could reach a second handler if
        // the same type were listed again further down.
        return;
    }
    if (value.GetType() == typeof(global::hljlg.eyuqr))
    {
        // Worked example: an eyuqr value fails the xdxot comparison above and matches here on the
        // second comparison. It is passed to sjqaw.edcze after two GetType() calls in total.
        global::hljlg.sjqaw.edcze(writer, (global::hljlg.eyuqr)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.dqgsm))
    {
        global::hljlg.llvcs.pdsot(writer, (global::hljlg.dqgsm)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.kxbjm))
    {
        global::hljlg.olpuu.fguti(writer, (global::hljlg.kxbjm)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.taaqs))
    {
        global::hljlg.wrwom.egtaj(writer, (global::hljlg.taaqs)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.jqubb))
    {
        global::hljlg.nuuwv.hhoim(writer, (global::hljlg.jqubb)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.cltfa))
    {
        global::hljlg.ajtcq.rchtg(writer, (global::hljlg.cltfa)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.yelki))
    {
        global::hljlg.qlpqb.ssfuc(writer, (global::hljlg.yelki)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.rqgow))
    {
        global::hljlg.stbzt.oqwzm(writer, (global::hljlg.rqgow)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.kvjhl))
    {
        global::hljlg.yziga.rybun(writer, (global::hljlg.kvjhl)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.zlkts))
    {
        global::hljlg.kofrc.epzcp(writer, (global::hljlg.zlkts)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.cvdzh))
    {
        global::hljlg.kmrnt.ctefc(writer, (global::hljlg.cvdzh)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.rouof))
    {
        global::hljlg.yptev.gxdvk(writer, (global::hljlg.rouof)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.qyfwc))
    {
        global::hljlg.crsmc.ijyta(writer, (global::hljlg.qyfwc)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.rjlki))
    {
        global::hljlg.dwytc.wygcs(writer, (global::hljlg.rjlki)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.zzijv))
    {
        global::hljlg.cpwuo.wstkf(writer, (global::hljlg.zzijv)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.zdjdz))
    {
        global::hljlg.omnvl.yqmfv(writer, (global::hljlg.zdjdz)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.wzywv))
    {
        global::hljlg.mecaf.jmyjm(writer, (global::hljlg.wzywv)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.stpxp))
    {
        global::hljlg.etbwd.zuttd(writer, (global::hljlg.stpxp)value);
        return;
    }
    // This branch differs from its neighbours only in that its enum type lives in the
    // Rebex.Exchange namespace rather than hljlg. The rule is the same exact-type match, and the
    // handler is still a method in hljlg. It is the 20th comparison, so a SensitivityChoicesType
    // value costs 20 GetType() calls before it is handed on.
    if (value.GetType() == typeof(global::Rebex.Exchange.SensitivityChoicesType))
    {
        global::hljlg.daxer.moboy(writer, (global::Rebex.Exchange.SensitivityChoicesType)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.raqsh))
    {
        global::hljlg.ggwew.bjqnd(writer, (global::hljlg.raqsh)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.nzozr))
    {
        global::hljlg.nploz.qlaew(writer, (global::hljlg.nzozr)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.gtceh))
    {
        global::hljlg.vpwyf.chxmr(writer, (global::hljlg.gtceh)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.npohe))
    {
        global::hljlg.mbxti.vptdl(writer, (global::hljlg.npohe)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.wzwpe))
    {
        global::hljlg.xosgx.whpqb(writer, (global::hljlg.wzwpe)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.ijiap))
    {
        global::hljlg.jucpz.iszbx(writer, (global::hljlg.ijiap)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.shbia))
    {
        global::hljlg.crrdh.zkyrb(writer, (global::hljlg.shbia)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.oethq))
    {
        global::hljlg.hpizx.aqcii(writer, (global::hljlg.oethq)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.lscqs))
    {
        global::hljlg.xsoak.hosqx(writer, (global::hljlg.lscqs)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.ltppv))
    {
        global::hljlg.oxdrr.ezjit(writer, (global::hljlg.ltppv)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.qgbqq))
    {
        global::hljlg.bcdvt.hrdmu(writer, (global::hljlg.qgbqq)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.ktlfu))
    {
        global::hljlg.soqgn.cftfa(writer, (global::hljlg.ktlfu)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.rbsmr))
    {
        global::hljlg.snwpx.lbrbb(writer, (global::hljlg.rbsmr)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.hcdqo))
    {
        global::hljlg.dytry.muski(writer, (global::hljlg.hcdqo)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.lzrtf))
    {
        global::hljlg.wtywk.mzycp(writer, (global::hljlg.lzrtf)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.njoyx))
    {
        global::hljlg.farwj.uadpo(writer, (global::hljlg.njoyx)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.xwnhy))
    {
        global::hljlg.mrkxy.lwbwq(writer, (global::hljlg.xwnhy)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.mldbe))
    {
        global::hljlg.zovjp.allom(writer, (global::hljlg.mldbe)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.wnxpi))
    {
        global::hljlg.szcle.uclhc(writer, (global::hljlg.wnxpi)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.oefpp))
    {
        global::hljlg.kvycg.pivdt(writer, (global::hljlg.oefpp)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.yxyci))
    {
        global::hljlg.qelsv.mxgxh(writer, (global::hljlg.yxyci)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.ywvjw))
    {
        global::hljlg.idhlo.dlpiy(writer, (global::hljlg.ywvjw)value);
        return;
    }
    // Branch order sets only cost, not outcome, as long as each type is listed once. A dsoff value
    // is the 43rd comparison, so it pays 43 GetType() calls. Moving a type higher in the chain
    // would cut that without changing which handler receives it.
    if (value.GetType() == typeof(global::hljlg.dsoff))
    {
        global::hljlg.rwtxb.rknvu(writer, (global::hljlg.dsoff)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.rtidk))
    {
        global::hljlg.bcyrx.oacfp(writer, (global::hljlg.rtidk)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.vyarv))
    {
        global::hljlg.pcjbf.wbzty(writer, (global::hljlg.vyarv)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.bkoug))
    {
        global::hljlg.wqmrz.fdhgp(writer, (global::hljlg.bkoug)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.ibdji))
    {
        global::hljlg.jbpqt.rguhn(writer, (global::hljlg.ibdji)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.vxury))
    {
        global::hljlg.hfscp.mxuaj(writer, (global::hljlg.vxury)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.lhmlk))
    {
        global::hljlg.wgkvx.xedjq(writer, (global::hljlg.lhmlk)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.ctlbb))
    {
        global::hljlg.vgfkd.mkkjb(writer, (global::hljlg.ctlbb)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.awoul))
    {
        global::hljlg.ixheq.ujtdy(writer, (global::hljlg.awoul)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.mldlt))
    {
        global::hljlg.oukny.qqons(writer, (global::hljlg.mldlt)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.cexlw))
    {
        global::hljlg.rqqlf.koueo(writer, (global::hljlg.cexlw)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.mgfgg))
    {
        global::hljlg.phddt.kspcv(writer, (global::hljlg.mgfgg)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.yvtiu))
    {
        global::hljlg.vkwbb.amxpx(writer, (global::hljlg.yvtiu)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.crohf))
    {
        global::hljlg.jroek.nuabk(writer, (global::hljlg.crohf)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.hggqc))
    {
        global::hljlg.qlbor.vyhep(writer, (global::hljlg.hggqc)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.spdfz))
    {
        global::hljlg.mukzf.ccbjc(writer, (global::hljlg.spdfz)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.qmrnu))
    {
        global::hljlg.nveey.gpukf(writer, (global::hljlg.qmrnu)value);
        return;
    }
    // Each enum type is paired with its own class and method. Renaming or moving a handler
    // therefore means editing only the single call inside its branch; the comparison and the unbox
    // do not depend on where the handler lives.
    if (value.GetType() == typeof(global::hljlg.qpake))
    {
        global::hljlg.fqzph.ywknm(writer, (global::hljlg.qpake)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.txffi))
    {
        global::hljlg.ocbri.vjfml(writer, (global::hljlg.txffi)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.sjfpp))
    {
        global::hljlg.yafch.plhxq(writer, (global::hljlg.sjfpp)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.hyuyd))
    {
        global::hljlg.wgfdh.fnudg(writer, (global::hljlg.hyuyd)value);
        return;
    }
    // Past the midpoint, xrqzh is checked 64th of 128. Every value matched from here on runs at
    // least half the chain, and an unmatched enum runs all 128 comparisons.
    if (value.GetType() == typeof(global::hljlg.xrqzh))
    {
        global::hljlg.gocts.tyehw(writer, (global::hljlg.xrqzh)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.zwaiz))
    {
        global::hljlg.vweyf.xaney(writer, (global::hljlg.zwaiz)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.wygtt))
    {
        global::hljlg.zfsdw.xhsbt(writer, (global::hljlg.wygtt)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.gtnfc))
    {
        global::hljlg.ssywv.tduzt(writer, (global::hljlg.gtnfc)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.ogpea))
    {
        global::hljlg.okkfs.xwyfb(writer, (global::hljlg.ogpea)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.efsmo))
    {
        global::hljlg.lohri.rerrc(writer, (global::hljlg.efsmo)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.ydzat))
    {
        global::hljlg.hqbws.igbsa(writer, (global::hljlg.ydzat)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.jyoce))
    {
        global::hljlg.qofwm.fomdh(writer, (global::hljlg.jyoce)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.lvxat))
    {
        global::hljlg.syclj.hyymo(writer, (global::hljlg.lvxat)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.ajkzf))
    {
        global::hljlg.ticgo.lemlk(writer, (global::hljlg.ajkzf)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.noijh))
    {
        global::hljlg.ehjht.alfxn(writer, (global::hljlg.noijh)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.jzqqt))
    {
        global::hljlg.vewbh.dsdzh(writer, (global::hljlg.jzqqt)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.oxhov))
    {
        global::hljlg.homqy.hbrdv(writer, (global::hljlg.oxhov)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.fjtum))
    {
        global::hljlg.jdvlf.fcgrn(writer, (global::hljlg.fjtum)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.hcvul))
    {
        global::hljlg.embkd.xytvd(writer, (global::hljlg.hcvul)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.hlrod))
    {
        global::hljlg.phywz.igbva(writer, (global::hljlg.hlrod)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.cngly))
    {
        global::hljlg.dlace.zqvsv(writer, (global::hljlg.cngly)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.chfuz))
    {
        global::hljlg.agudw.rgosm(writer, (global::hljlg.chfuz)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.hmuic))
    {
        global::hljlg.lrepf.bqxsi(writer, (global::hljlg.hmuic)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.cafdz))
    {
        global::hljlg.dllnz.bqzom(writer, (global::hljlg.cafdz)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.yozcz))
    {
        global::hljlg.qmrbk.hoari(writer, (global::hljlg.yozcz)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.dlifj))
    {
        global::hljlg.rfzed.qybzk(writer, (global::hljlg.dlifj)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.kxdcf))
    {
        global::hljlg.ogzcd.zauwk(writer, (global::hljlg.kxdcf)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.mkvcj))
    {
        global::hljlg.vnkmy.ghvxv(writer, (global::hljlg.mkvcj)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.fwnkp))
    {
        global::hljlg.cispt.gsday(writer, (global::hljlg.fwnkp)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.pxlmz))
    {
        global::hljlg.nimfz.ozqcd(writer, (global::hljlg.pxlmz)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.adzut))
    {
        global::hljlg.ewlwi.urddk(writer, (global::hljlg.adzut)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.gdbvw))
    {
        global::hljlg.quzsm.tmueq(writer, (global::hljlg.gdbvw)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.eojhc))
    {
        global::hljlg.uhpzh.lhwbq(writer, (global::hljlg.eojhc)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.zbbmd))
    {
        global::hljlg.fsclj.skzcl(writer, (global::hljlg.zbbmd)value);
        return;
    }
    // A new enum type is added by inserting another compare, unbox, call and return group of this
    // same shape anywhere above the final comparison. The type in typeof, the cast and the
    // handler's parameter type must all agree. Otherwise the group either never matches its values
    // or does not compile, since an enum does not convert implicitly to another enum.
    if (value.GetType() == typeof(global::hljlg.hudtq))
    {
        global::hljlg.pazox.zmvhj(writer, (global::hljlg.hudtq)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.lqfew))
    {
        global::hljlg.htbhx.jahyv(writer, (global::hljlg.lqfew)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.ezbqw))
    {
        global::hljlg.jstez.skipe(writer, (global::hljlg.ezbqw)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.rqzrg))
    {
        global::hljlg.svctm.rxeii(writer, (global::hljlg.rqzrg)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.hdjwc))
    {
        global::hljlg.ansad.begxe(writer, (global::hljlg.hdjwc)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.wsgrz))
    {
        global::hljlg.ussho.tnnlw(writer, (global::hljlg.wsgrz)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.juhuo))
    {
        global::hljlg.ufavk.onskf(writer, (global::hljlg.juhuo)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.jegkb))
    {
        global::hljlg.dwwzb.cgjxc(writer, (global::hljlg.jegkb)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.qpvwf))
    {
        global::hljlg.xssvc.fllwh(writer, (global::hljlg.qpvwf)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.bporv))
    {
        global::hljlg.bnlap.wfmrz(writer, (global::hljlg.bporv)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.satdh))
    {
        global::hljlg.jpiyj.xelkv(writer, (global::hljlg.satdh)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.dusjn))
    {
        global::hljlg.bizkc.krvrv(writer, (global::hljlg.dusjn)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.gjolc))
    {
        global::hljlg.obusc.ccnwz(writer, (global::hljlg.gjolc)value);
        return;
    }
    // The same writer instance reaches whichever handler matches. Nothing here swaps, wraps or
    // resets it, so whatever settings and position the caller gave the writer apply unchanged to
    // the handler's output.
    if (value.GetType() == typeof(global::hljlg.dyutz))
    {
        global::hljlg.esytv.bitso(writer, (global::hljlg.dyutz)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.itgbs))
    {
        global::hljlg.vydsp.aujdi(writer, (global::hljlg.itgbs)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.ofqld))
    {
        global::hljlg.hvxxc.mqtqq(writer, (global::hljlg.ofqld)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.fnque))
    {
        global::hljlg.ghsre.ulrug(writer, (global::hljlg.fnque)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.ekhav))
    {
        global::hljlg.fxcmi.cavia(writer, (global::hljlg.ekhav)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.tqbvm))
    {
        global::hljlg.vxlxm.lywac(writer, (global::hljlg.tqbvm)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.rrrvx))
    {
        global::hljlg.vyasy.jlpbz(writer, (global::hljlg.rrrvx)value);
        return;
    }
    // Every handler is a static method called with the same two arguments in the same order, the
    // writer first and the typed value second. This method reads nothing back from the call. Any
    // exception thrown inside a handler propagates straight to the caller, because nothing here
    // catches it.
    if (value.GetType() == typeof(global::hljlg.mtpbv))
    {
        global::hljlg.jpreu.hisbu(writer, (global::hljlg.mtpbv)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.nbcij))
    {
        global::hljlg.llqib.bhcqn(writer, (global::hljlg.nbcij)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.cqndz))
    {
        global::hljlg.glbiv.nuajl(writer, (global::hljlg.cqndz)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.shmpk))
    {
        global::hljlg.hjdnw.fdngn(writer, (global::hljlg.shmpk)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.pzypk))
    {
        global::hljlg.gplla.qemur(writer, (global::hljlg.pzypk)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.cnsky))
    {
        global::hljlg.ymggu.alwbs(writer, (global::hljlg.cnsky)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.xajwv))
    {
        global::hljlg.juezs.aabfc(writer, (global::hljlg.xajwv)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.dbtpt))
    {
        global::hljlg.rpnxt.ptkce(writer, (global::hljlg.dbtpt)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.rjsws))
    {
        global::hljlg.ugtlc.ilfek(writer, (global::hljlg.rjsws)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.qwndv))
    {
        global::hljlg.kvdbe.wxfdp(writer, (global::hljlg.qwndv)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.wqomo))
    {
        global::hljlg.mvmwr.inwfp(writer, (global::hljlg.wqomo)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.ttkuu))
    {
        global::hljlg.tegev.ebqgu(writer, (global::hljlg.ttkuu)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.omxsy))
    {
        global::hljlg.yfkor.qhhbn(writer, (global::hljlg.omxsy)value);
        return;
    }
    if (value.GetType() == typeof(global::hljlg.oqbpx))
    {
        global::hljlg.mgcpe.gaoya(writer, (global::hljlg.oqbpx)value);
        return;
    }
    // The last type is tested the other way round: an unmatched type returns here, and only ntupj
    // continues to the call below. Because both paths end in a return, any branch placed after
    // this point is unreachable, so new comparisons must go above it. Example: a System.DayOfWeek
    // value fails the 127 earlier comparisons and this one. That is 128 GetType() calls, after
    // which the method returns without writing anything or reporting the unknown type.
    if (value.GetType() != typeof(global::hljlg.ntupj))
    {
        // The silent return means a caller cannot tell from this method whether a value was
        // handled. A caller that needs to know must check the type itself before calling.
        return;
    }
    // Reached only when the runtime type is exactly ntupj, so the unbox cannot fail. This is the
    // 128th and final comparison, the most expensive match in the chain.
    global::hljlg.rvftc.tnpex(writer, (global::hljlg.ntupj)value);
    return;
}
}
}
