/*
 * Writes a boxed enumeration value to an XmlWriter. SerializeEnum finds the value's exact runtime
 * type and passes the writer and the unboxed value to the one static method paired with that type.
 * It is the only entry point and keeps no state. It only picks a branch: whatever reaches the
 * writer comes from the called method. Conditions are tested from top to bottom, so the first
 * equal type wins and the rest are skipped. A value whose type matches no branch passes every
 * condition, and the method returns without writing anything or raising an error.
 */
using System.Xml;
using System;

namespace jcgbt
{
    /// <summary>
    /// Class responsible for serializing typed object types that derive from System.Enum
    /// </summary>
    internal class EnumSerializer
    {
        /// <summary>
        /// Serializes an XML attribute that is an object that derives from System.Enum
        /// </summary>
        public static void SerializeEnum(XmlWriter writer, Enum typedEnum)
        {
            // A null typedEnum makes GetType throw NullReferenceException before any branch runs,
            // so callers must pass a real value. The test is exact type equality, not "is" or
            // IsAssignableFrom. Enums cannot be derived from, so this amounts to asking which enum
            // the boxed value belongs to. GetType is called again in every condition instead of
            // being stored once. Each call returns the same Type, so the outcome does not change;
            // only the repeated work grows with the depth of the matching branch.
            if (typedEnum.GetType() == typeof(jcgbt.qxgbl))
            {
                // The cast unboxes the value to its own enum type. It cannot fail here, because
                // the condition has just checked the runtime type. The writer is passed on as is,
                // so the callee writes at whatever position the caller left it.
                jcgbt.pakmx.lrnex(writer, ((jcgbt.qxgbl)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.cpmhh))
            {
                // Every branch has this shape: one enum type tested, then one static method called
                // with (XmlWriter, that enum). To support a new enum, add one more branch in the
                // same form. If none is added, values of that type match nothing and are silently
                // not written.
                jcgbt.ahipd.pdblp(writer, ((jcgbt.cpmhh)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.wdmsr))
            {
                // Branch order changes only how many comparisons run, not which method is chosen.
                // This holds because each type appears once in the chain. A value of the type
                // tested here is the third comparison, so two failed tests come before its call.
                jcgbt.hczcm.elkqq(writer, ((jcgbt.wdmsr)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.sreoo))
            {
                jcgbt.slshk.ylyqg(writer, ((jcgbt.sreoo)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.nxkyq))
            {
                jcgbt.ihfpi.ajbhw(writer, ((jcgbt.nxkyq)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.ailyt))
            {
                jcgbt.phrut.ebxix(writer, ((jcgbt.ailyt)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.epcwz))
            {
                jcgbt.npyvw.bqnfd(writer, ((jcgbt.epcwz)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.ipdru))
            {
                // A value of the type tested here needs eight GetType calls and eight type
                // comparisons before its call runs. That is, seven failed tests plus this one,
                // counting from the first branch at four lines per branch.
                jcgbt.znnop.jjykq(writer, ((jcgbt.ipdru)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.zjfit))
            {
                jcgbt.pwxha.sfxkc(writer, ((jcgbt.zjfit)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.ovekc))
            {
                jcgbt.waobw.ifzvc(writer, ((jcgbt.ovekc)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.nuwld))
            {
                jcgbt.ejbpp.hnhlj(writer, ((jcgbt.nuwld)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.arbhu))
            {
                jcgbt.gvszp.qvruy(writer, ((jcgbt.arbhu)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.wowns))
            {
                jcgbt.tqscv.cuqzy(writer, ((jcgbt.wowns)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.uktlw))
            {
                jcgbt.njtgo.hfwqv(writer, ((jcgbt.uktlw)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.ubdsk))
            {
                jcgbt.lksly.uomvl(writer, ((jcgbt.ubdsk)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.rymek))
            {
                jcgbt.qlybs.piwll(writer, ((jcgbt.rymek)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.njxpg))
            {
                jcgbt.goxon.cumic(writer, ((jcgbt.njxpg)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.hkvad))
            {
                jcgbt.rujjw.owqag(writer, ((jcgbt.hkvad)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.dvqnk))
            {
                jcgbt.dteyx.wrqdq(writer, ((jcgbt.dvqnk)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(global::Rebex.Exchange.SensitivityChoicesType))
            {
                // This is the one type in the chain from outside the jcgbt namespace. The global::
                // prefix makes name lookup start at the root namespace, so a jcgbt member named
                // Rebex could not capture the name. It is the twentieth comparison in the chain.
                // As with every other branch, only an exact SensitivityChoicesType value reaches
                // this call.
                jcgbt.fwwsd.ousik(writer, ((global::Rebex.Exchange.SensitivityChoicesType)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.kheta))
            {
                jcgbt.oeuyf.gztuu(writer, ((jcgbt.kheta)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.ffngf))
            {
                jcgbt.usrtg.sturq(writer, ((jcgbt.ffngf)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.jisdd))
            {
                jcgbt.xnyoq.inakc(writer, ((jcgbt.jisdd)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.hanla))
            {
                jcgbt.xnofc.bxefm(writer, ((jcgbt.hanla)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.stcli))
            {
                jcgbt.tlvbe.iilfj(writer, ((jcgbt.stcli)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.ndzqu))
            {
                jcgbt.jrbwr.svegf(writer, ((jcgbt.ndzqu)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.vadwu))
            {
                jcgbt.sdssc.tflgk(writer, ((jcgbt.vadwu)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.hvnlf))
            {
                jcgbt.qjrvb.jquql(writer, ((jcgbt.hvnlf)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.zisnb))
            {
                jcgbt.mbggj.apgnx(writer, ((jcgbt.zisnb)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.rrgdb))
            {
                jcgbt.olcrs.vejub(writer, ((jcgbt.rrgdb)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.uzfhd))
            {
                jcgbt.vtpav.zozfj(writer, ((jcgbt.uzfhd)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.hujmw))
            {
                // Matching depends only on type, not on the numeric value. An integer cast to this
                // enum that matches no named member still reaches this call. So does a bitwise
                // combination of members. How such values are written is decided by the called
                // method.
                jcgbt.gxzgz.liage(writer, ((jcgbt.hujmw)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.wncjf))
            {
                jcgbt.fqebi.ryczg(writer, ((jcgbt.wncjf)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.hdweo))
            {
                jcgbt.xzhcd.tcuhr(writer, ((jcgbt.hdweo)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.disfe))
            {
                jcgbt.cpxlo.gtyph(writer, ((jcgbt.disfe)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.eqsvg))
            {
                jcgbt.gheqq.krpzr(writer, ((jcgbt.eqsvg)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.nngya))
            {
                jcgbt.lojzr.pzujx(writer, ((jcgbt.nngya)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.srlid))
            {
                jcgbt.lcakk.rsofv(writer, ((jcgbt.srlid)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.brnyb))
            {
                jcgbt.duzgx.xctie(writer, ((jcgbt.brnyb)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.pwhxr))
            {
                jcgbt.cldwy.pfalo(writer, ((jcgbt.pwhxr)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.vsruf))
            {
                jcgbt.yschy.tatkj(writer, ((jcgbt.vsruf)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.kxzjy))
            {
                jcgbt.ivdao.jzuvj(writer, ((jcgbt.kxzjy)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.extmr))
            {
                jcgbt.tzuha.amnnx(writer, ((jcgbt.extmr)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.xakcv))
            {
                // The method has no try/catch. If a called method throws, the exception reaches
                // the caller of SerializeEnum directly, and the writer keeps whatever the callee
                // had already written before the failure.
                jcgbt.bsqyf.ajeko(writer, ((jcgbt.xakcv)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.taelc))
            {
                jcgbt.xpqwp.jqysi(writer, ((jcgbt.taelc)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.dotcr))
            {
                jcgbt.jpmcz.bvert(writer, ((jcgbt.dotcr)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.bkmzs))
            {
                jcgbt.vbjxa.antjv(writer, ((jcgbt.bkmzs)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.xzfhr))
            {
                jcgbt.qyrcc.uuiny(writer, ((jcgbt.xzfhr)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.dgihe))
            {
                jcgbt.eevzr.qwenf(writer, ((jcgbt.dgihe)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.myzbl))
            {
                jcgbt.udhnl.rlbxx(writer, ((jcgbt.myzbl)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.rapye))
            {
                jcgbt.vgasq.fyxco(writer, ((jcgbt.rapye)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.tuhkr))
            {
                jcgbt.gpzjx.phxkq(writer, ((jcgbt.tuhkr)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.nfcuu))
            {
                jcgbt.itwll.eofvv(writer, ((jcgbt.nfcuu)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.nmpfj))
            {
                jcgbt.mkruv.gtpbl(writer, ((jcgbt.nmpfj)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.efdss))
            {
                jcgbt.fuahy.sjoxh(writer, ((jcgbt.efdss)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.hadxd))
            {
                // Each call passes the concrete enum type, not its underlying integer. C# has no
                // implicit conversion between different enum types, so pairing an enum with a
                // method that takes another enum would not compile. The compiler therefore checks
                // each type-to-method pairing.
                jcgbt.tmyxt.wooxy(writer, ((jcgbt.hadxd)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.ttwof))
            {
                jcgbt.uqind.dsvcv(writer, ((jcgbt.ttwof)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.fwofo))
            {
                jcgbt.tbont.rrbso(writer, ((jcgbt.fwofo)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.lffpy))
            {
                jcgbt.adbtz.qkcqr(writer, ((jcgbt.lffpy)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.zebvd))
            {
                jcgbt.zbmvp.shfpr(writer, ((jcgbt.zebvd)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.rtvxb))
            {
                jcgbt.phnzu.uwstf(writer, ((jcgbt.rtvxb)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.ogofd))
            {
                jcgbt.mywkr.qqpmy(writer, ((jcgbt.ogofd)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.wjltj))
            {
                jcgbt.ojyoc.sitew(writer, ((jcgbt.wjltj)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.lmftp))
            {
                // This is the sixty-fourth comparison, the middle of the chain. A value of this
                // type pays for sixty-three failed GetType calls and type tests before its call
                // runs. Types placed near the top are dispatched with much less work.
                jcgbt.elfwk.hxcok(writer, ((jcgbt.lmftp)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.nkatx))
            {
                jcgbt.qivfz.csovw(writer, ((jcgbt.nkatx)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.yplpw))
            {
                jcgbt.ggrty.frnik(writer, ((jcgbt.yplpw)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.dpifn))
            {
                jcgbt.gikfl.jbwpa(writer, ((jcgbt.dpifn)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.wvbtk))
            {
                jcgbt.fulyl.wbden(writer, ((jcgbt.wvbtk)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.vegwj))
            {
                jcgbt.duwkf.tdnbw(writer, ((jcgbt.vegwj)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.zltsd))
            {
                jcgbt.qwcqt.pgdhu(writer, ((jcgbt.zltsd)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.xruav))
            {
                jcgbt.otuox.kxgpj(writer, ((jcgbt.xruav)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.gjgjq))
            {
                jcgbt.vlqzk.qwrqq(writer, ((jcgbt.gjgjq)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.jzovd))
            {
                jcgbt.ysibq.stjxp(writer, ((jcgbt.jzovd)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.drtsc))
            {
                jcgbt.phzys.gvmtc(writer, ((jcgbt.drtsc)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.gfsuq))
            {
                jcgbt.bzicj.dvwil(writer, ((jcgbt.gfsuq)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.vnvzy))
            {
                // Each call is the last action of its branch, and nothing follows the chain. The
                // method returns void, so a caller cannot tell whether a branch matched or whether
                // anything was written.
                jcgbt.sbdfz.jmtnr(writer, ((jcgbt.vnvzy)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.bktyz))
            {
                jcgbt.ubric.sqjwh(writer, ((jcgbt.bktyz)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.pjseg))
            {
                jcgbt.tmuil.ikndn(writer, ((jcgbt.pjseg)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.mjzjo))
            {
                jcgbt.hjnie.kmctx(writer, ((jcgbt.mjzjo)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.vnrih))
            {
                jcgbt.wlnlm.quevb(writer, ((jcgbt.vnrih)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.uewzy))
            {
                jcgbt.ukodt.fagfo(writer, ((jcgbt.uewzy)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.wyjvq))
            {
                jcgbt.tvige.oiaao(writer, ((jcgbt.wyjvq)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.nuuzx))
            {
                jcgbt.diihb.heper(writer, ((jcgbt.nuuzx)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.vqcph))
            {
                jcgbt.awmbm.tdqcn(writer, ((jcgbt.vqcph)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.ewspe))
            {
                jcgbt.cvaby.ekjyh(writer, ((jcgbt.ewspe)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.jybqb))
            {
                jcgbt.zbwtm.vklkc(writer, ((jcgbt.jybqb)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.kolxv))
            {
                jcgbt.fkfqb.ogabb(writer, ((jcgbt.kolxv)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.mymzx))
            {
                // The enum is passed by value after unboxing. The called method gets its own copy
                // and cannot change the boxed object or any variable the caller used to produce
                // it.
                jcgbt.rjsat.osdkw(writer, ((jcgbt.mymzx)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.mdbyn))
            {
                jcgbt.ascll.vyqle(writer, ((jcgbt.mdbyn)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.dbwkc))
            {
                jcgbt.psius.jhqhe(writer, ((jcgbt.dbwkc)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.ncvrw))
            {
                jcgbt.bvydj.lkjox(writer, ((jcgbt.ncvrw)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.utcti))
            {
                jcgbt.edfym.cmrzx(writer, ((jcgbt.utcti)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.lanhg))
            {
                jcgbt.yotrf.afygo(writer, ((jcgbt.lanhg)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.rqfsq))
            {
                jcgbt.beduj.smchs(writer, ((jcgbt.rqfsq)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.mkmho))
            {
                jcgbt.khaet.qlytv(writer, ((jcgbt.mkmho)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.tkjni))
            {
                jcgbt.ipdti.bknwn(writer, ((jcgbt.tkjni)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.vnugt))
            {
                jcgbt.vtpda.oaecu(writer, ((jcgbt.vnugt)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.zvehr))
            {
                jcgbt.fcyev.qsrbj(writer, ((jcgbt.zvehr)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.wuqox))
            {
                jcgbt.gjsdx.ubynh(writer, ((jcgbt.wuqox)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.esisp))
            {
                // A nullable enum with a value boxes to the plain enum type, so it reaches the
                // same branch as a non-nullable value of that enum. A nullable enum without a
                // value boxes to null and fails at the first GetType call, before any branch is
                // checked.
                jcgbt.hgzjw.ofqjw(writer, ((jcgbt.esisp)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.ilure))
            {
                jcgbt.aydpv.ahqkg(writer, ((jcgbt.ilure)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.saryw))
            {
                jcgbt.eecja.vuvch(writer, ((jcgbt.saryw)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.jphuh))
            {
                jcgbt.magmg.xsbht(writer, ((jcgbt.jphuh)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.xgikl))
            {
                jcgbt.mkoqj.vyplm(writer, ((jcgbt.xgikl)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.mbiwe))
            {
                jcgbt.iopvf.ekvmy(writer, ((jcgbt.mbiwe)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.aezyh))
            {
                jcgbt.hpvip.jybtp(writer, ((jcgbt.aezyh)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.afuey))
            {
                jcgbt.kfcrr.zrqyk(writer, ((jcgbt.afuey)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.iyzxa))
            {
                jcgbt.kdmhm.xchrg(writer, ((jcgbt.iyzxa)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.apymk))
            {
                jcgbt.sxnmn.opcgy(writer, ((jcgbt.apymk)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.hjykb))
            {
                jcgbt.znjmx.lsnpe(writer, ((jcgbt.hjykb)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.sumnv))
            {
                jcgbt.ffjiq.askzl(writer, ((jcgbt.sumnv)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.suvnr))
            {
                // The parameter is declared as System.Enum, so every value arrives boxed. The cast
                // in each branch copies the value out of the box into the typed argument that the
                // called method expects.
                jcgbt.qymgt.pzgne(writer, ((jcgbt.suvnr)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.vwinx))
            {
                jcgbt.drgpk.iruzp(writer, ((jcgbt.vwinx)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.vjoge))
            {
                jcgbt.lxory.wgnzl(writer, ((jcgbt.vjoge)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.onetc))
            {
                jcgbt.kddkb.fdwkf(writer, ((jcgbt.onetc)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.aexwr))
            {
                jcgbt.jdqfu.tyrqb(writer, ((jcgbt.aexwr)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.kynet))
            {
                jcgbt.fhadl.atdye(writer, ((jcgbt.kynet)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.dnvva))
            {
                jcgbt.ggibp.mslgt(writer, ((jcgbt.dnvva)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.tsusr))
            {
                jcgbt.tlxqu.xchxn(writer, ((jcgbt.tsusr)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.dfshx))
            {
                jcgbt.yvjzj.gngii(writer, ((jcgbt.dfshx)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.blmem))
            {
                // If the same enum type were tested in two branches, the later one could never
                // run, because the first equal type ends the chain. Adding or reordering branches
                // should keep every type listed once.
                jcgbt.kflpi.kcqtf(writer, ((jcgbt.blmem)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.tztkn))
            {
                jcgbt.vifqj.xppkp(writer, ((jcgbt.tztkn)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.vcayw))
            {
                jcgbt.igned.veenm(writer, ((jcgbt.vcayw)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.yetxx))
            {
                jcgbt.ocgbr.uiowt(writer, ((jcgbt.yetxx)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.dfebo))
            {
                jcgbt.vdmdv.ncdgn(writer, ((jcgbt.dfebo)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.ycmfn))
            {
                jcgbt.pkrwv.ecbru(writer, ((jcgbt.ycmfn)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.vtpul))
            {
                // This is the second-to-last test. Only a value that failed the 126 comparisons
                // above it gets this far.
                jcgbt.wymfv.vkyqy(writer, ((jcgbt.vtpul)typedEnum));
            }
            else if (typedEnum.GetType() == typeof(jcgbt.dnpmw))
            {
                // This is the last of the 128 branches. A value of this type costs 128 GetType
                // calls and comparisons. A value of any unlisted enum type also makes all 128
                // comparisons, then leaves the method with nothing written and no sign of the
                // miss.
                jcgbt.erhwg.gyzmv(writer, ((jcgbt.dnpmw)typedEnum));
            }
        }
    }
}
