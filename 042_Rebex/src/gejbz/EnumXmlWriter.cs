/*
 * Routes a boxed enumeration value to the XML writing routine for its exact runtime type. The one
 * static method tests the value's type against 128 enum types in a fixed sequence. On the first
 * match it unboxes the value to that type and passes it, with the caller's XmlWriter, to the
 * method named in that branch, then returns at once. The dispatcher keeps no state and writes
 * nothing itself, so all output comes from the called routine. A value whose type matches no test
 * leaves the writer untouched.
 */
using Rebex.Exchange;
using System.Xml;
using System;

namespace gejbz
{
    /// <summary>
    /// Writes enumeration values to XML by dispatching to the writer for their type.
    /// </summary>
    internal class EnumXmlWriter
    {
        /// <summary>
        /// Writes the enumeration value using the writer that matches its type.
        /// Values of unknown types are not written.
        /// </summary>
        /// <param name="writer">The XML writer.</param>
        /// <param name="value">The enumeration value to write.</param>
        public static void WriteEnum(XmlWriter writer, Enum value)
        {
            // The value must not be null: calling GetType on a null reference throws
            // NullReferenceException here, before any branch runs or the writer is used. The test
            // is exact type identity, and enum types are sealed, so it gives the same answer as an
            // is check would.
            if (value.GetType() == typeof(ywqor))
            {
                // Casting through object unboxes the value. Because the type test just above has
                // matched, this unbox cannot throw InvalidCastException. The callee receives a
                // copy of the underlying value, not the boxed object.
                fgogs.uqubf(writer, (ywqor)(object)value);
                // This return ends the dispatch. Without it, control would go on to test the
                // remaining 127 types after a successful write.
                return;
            }
            if (value.GetType() == typeof(voifh))
            {
                iwvxu.jaiec(writer, (voifh)(object)value);
                return;
            }
            // Example: a qhlkm value fails the ywqor and voifh tests and matches here on the third
            // test. It is unboxed and passed with the writer to msado.ewuyz, and the method
            // returns after three GetType calls.
            if (value.GetType() == typeof(qhlkm))
            {
                msado.ewuyz(writer, (qhlkm)(object)value);
                return;
            }
            if (value.GetType() == typeof(metwg))
            {
                ryrqm.rwhmm(writer, (metwg)(object)value);
                return;
            }
            if (value.GetType() == typeof(djiny))
            {
                ypkvb.jnfpb(writer, (djiny)(object)value);
                return;
            }
            // The branches share no state. Each test reads only the value, and each call receives
            // the writer exactly as the method got it. Moving a branch therefore changes only how
            // many tests run before it.
            if (value.GetType() == typeof(mahda))
            {
                arnxf.qkufo(writer, (mahda)(object)value);
                return;
            }
            if (value.GetType() == typeof(wqpvz))
            {
                obyfd.hteko(writer, (wqpvz)(object)value);
                return;
            }
            if (value.GetType() == typeof(lxwfz))
            {
                zwxms.jaiwf(writer, (lxwfz)(object)value);
                return;
            }
            // Each test calls GetType again, but for a given value it returns the same Type object
            // every time, so the outcome cannot change between tests. A value matched at this
            // ninth test has made nine GetType calls.
            if (value.GetType() == typeof(exswx))
            {
                gxohu.odhef(writer, (exswx)(object)value);
                return;
            }
            if (value.GetType() == typeof(xyagd))
            {
                hmeue.mjlox(writer, (xyagd)(object)value);
                return;
            }
            if (value.GetType() == typeof(xtzlb))
            {
                avkbw.rxnxd(writer, (xtzlb)(object)value);
                return;
            }
            if (value.GetType() == typeof(exrbt))
            {
                ogjal.xtwxt(writer, (exrbt)(object)value);
                return;
            }
            if (value.GetType() == typeof(nufef))
            {
                iujtd.jujpg(writer, (nufef)(object)value);
                return;
            }
            // A match needs this exact enum type, not a related number. A value of some other enum
            // type whose members share names or numeric values with this one still fails this test
            // and goes on down the chain.
            if (value.GetType() == typeof(wvvll))
            {
                qazsj.gnvjn(writer, (wvvll)(object)value);
                return;
            }
            if (value.GetType() == typeof(heqpg))
            {
                xgioc.gdpsd(writer, (heqpg)(object)value);
                return;
            }
            if (value.GetType() == typeof(gccdy))
            {
                zlkec.hjjkm(writer, (gccdy)(object)value);
                return;
            }
            if (value.GetType() == typeof(duxjc))
            {
                gzajb.myohq(writer, (duxjc)(object)value);
                return;
            }
            if (value.GetType() == typeof(qkgfj))
            {
                blxiy.ybqqc(writer, (qkgfj)(object)value);
                return;
            }
            if (value.GetType() == typeof(vnidc))
            {
                fyzcb.fntzm(writer, (vnidc)(object)value);
                return;
            }
            // A value need not be a named member of its enum. A combined or out-of-range number
            // still has this runtime type, so it is routed to this twentieth branch, and the
            // called method alone decides what is written for it.
            if (value.GetType() == typeof(SensitivityChoicesType))
            {
                // As in every branch, the cast target is the type tested just above, which is what
                // keeps the unbox from failing. If the cast named a different enum type, this
                // value would throw InvalidCastException instead of being written.
                axnrz.sqmzp(writer, (SensitivityChoicesType)(object)value);
                return;
            }
            if (value.GetType() == typeof(vialm))
            {
                zrput.repbf(writer, (vialm)(object)value);
                return;
            }
            if (value.GetType() == typeof(obefi))
            {
                qgpnb.nynzp(writer, (obefi)(object)value);
                return;
            }
            if (value.GetType() == typeof(roaeo))
            {
                btobv.zieaj(writer, (roaeo)(object)value);
                return;
            }
            if (value.GetType() == typeof(ggwgh))
            {
                jaiwc.efzle(writer, (ggwgh)(object)value);
                return;
            }
            if (value.GetType() == typeof(tsxhe))
            {
                kprii.ttfqj(writer, (tsxhe)(object)value);
                return;
            }
            if (value.GetType() == typeof(uudbz))
            {
                pwxwu.cgriv(writer, (uudbz)(object)value);
                return;
            }
            if (value.GetType() == typeof(gbccc))
            {
                wuazo.ptgsd(writer, (gbccc)(object)value);
                return;
            }
            if (value.GetType() == typeof(luofh))
            {
                kzreg.plfow(writer, (luofh)(object)value);
                return;
            }
            if (value.GetType() == typeof(rguam))
            {
                zdbpe.swjlm(writer, (rguam)(object)value);
                return;
            }
            // The writer is never checked anywhere in the chain and is forwarded as given. How a
            // null or closed writer is handled rests wholly on the called routine, reached here
            // after 30 tests.
            if (value.GetType() == typeof(crbfn))
            {
                cujou.jhxaz(writer, (crbfn)(object)value);
                return;
            }
            if (value.GetType() == typeof(qoqxb))
            {
                unhrn.sumjg(writer, (qoqxb)(object)value);
                return;
            }
            if (value.GetType() == typeof(zjjgo))
            {
                qsjne.zkoec(writer, (zjjgo)(object)value);
                return;
            }
            if (value.GetType() == typeof(uxjzl))
            {
                ssgqt.xwexw(writer, (uxjzl)(object)value);
                return;
            }
            if (value.GetType() == typeof(rjtye))
            {
                mhwkj.cutyt(writer, (rjtye)(object)value);
                return;
            }
            if (value.GetType() == typeof(jwgdj))
            {
                tqcce.ayjra(writer, (jwgdj)(object)value);
                return;
            }
            if (value.GetType() == typeof(joigm))
            {
                hkibi.eytaw(writer, (joigm)(object)value);
                return;
            }
            if (value.GetType() == typeof(kkhbn))
            {
                qcdfj.tgmpj(writer, (kkhbn)(object)value);
                return;
            }
            // A value of this type matches only after 37 failed tests, so 38 GetType calls and
            // comparisons run before gjlkq.kpxny is called.
            if (value.GetType() == typeof(wutzu))
            {
                gjlkq.kpxny(writer, (wutzu)(object)value);
                return;
            }
            if (value.GetType() == typeof(bxxkn))
            {
                ycflh.wolwm(writer, (bxxkn)(object)value);
                return;
            }
            if (value.GetType() == typeof(izkgc))
            {
                gewth.dyaae(writer, (izkgc)(object)value);
                return;
            }
            if (value.GetType() == typeof(chlcr))
            {
                dpyvq.pyxop(writer, (chlcr)(object)value);
                return;
            }
            if (value.GetType() == typeof(tjvco))
            {
                jqego.oxthk(writer, (tjvco)(object)value);
                return;
            }
            if (value.GetType() == typeof(tuzxp))
            {
                ptwup.ijvxj(writer, (tuzxp)(object)value);
                return;
            }
            if (value.GetType() == typeof(xegzj))
            {
                hileg.ojtaf(writer, (xegzj)(object)value);
                return;
            }
            if (value.GetType() == typeof(xrsdy))
            {
                xdqcw.fnqcs(writer, (xrsdy)(object)value);
                return;
            }
            if (value.GetType() == typeof(zjspt))
            {
                ovzbs.qmcnx(writer, (zjspt)(object)value);
                return;
            }
            if (value.GetType() == typeof(jwsbx))
            {
                wjfqk.xdczq(writer, (jwsbx)(object)value);
                return;
            }
            if (value.GetType() == typeof(mbdtz))
            {
                satyn.nxsxi(writer, (mbdtz)(object)value);
                return;
            }
            if (value.GetType() == typeof(jhitn))
            {
                fgnvf.ssbui(writer, (jhitn)(object)value);
                return;
            }
            if (value.GetType() == typeof(qwqcp))
            {
                // No branch catches exceptions. Anything thrown by a called routine, such as
                // aarde.zneig here, propagates out of WriteEnum unchanged, and no later branch is
                // tried.
                aarde.zneig(writer, (qwqcp)(object)value);
                return;
            }
            if (value.GetType() == typeof(xieng))
            {
                kayde.igaxe(writer, (xieng)(object)value);
                return;
            }
            if (value.GetType() == typeof(aatsz))
            {
                lqwzo.mjcts(writer, (aatsz)(object)value);
                return;
            }
            if (value.GetType() == typeof(jcgcb))
            {
                arhat.kwxwe(writer, (jcgcb)(object)value);
                return;
            }
            if (value.GetType() == typeof(gxlcz))
            {
                qmgxi.ustfw(writer, (gxlcz)(object)value);
                return;
            }
            if (value.GetType() == typeof(xejga))
            {
                tsgsq.rikum(writer, (xejga)(object)value);
                return;
            }
            if (value.GetType() == typeof(lwdmz))
            {
                vnqhu.uxydm(writer, (lwdmz)(object)value);
                return;
            }
            if (value.GetType() == typeof(jymyd))
            {
                olsul.rjfmt(writer, (jymyd)(object)value);
                return;
            }
            if (value.GetType() == typeof(toycy))
            {
                optch.bvuhy(writer, (toycy)(object)value);
                return;
            }
            if (value.GetType() == typeof(cwowe))
            {
                yjqof.tacch(writer, (cwowe)(object)value);
                return;
            }
            if (value.GetType() == typeof(sujaz))
            {
                wablw.dhkaz(writer, (sujaz)(object)value);
                return;
            }
            if (value.GetType() == typeof(nafjh))
            {
                ptpnl.hbrhb(writer, (nafjh)(object)value);
                return;
            }
            if (value.GetType() == typeof(vdmwx))
            {
                dgaqu.pewkc(writer, (vdmwx)(object)value);
                return;
            }
            if (value.GetType() == typeof(dlgsx))
            {
                wmvyj.sedml(writer, (dlgsx)(object)value);
                return;
            }
            if (value.GetType() == typeof(pgdrf))
            {
                ljwjn.fmjwk(writer, (pgdrf)(object)value);
                return;
            }
            // This is the 65th of the 128 tests, just past the midpoint. Every type from here to
            // the end costs at least 65 comparisons before its routine runs.
            if (value.GetType() == typeof(jpyyz))
            {
                tlpah.qcttb(writer, (jpyyz)(object)value);
                return;
            }
            if (value.GetType() == typeof(fqomg))
            {
                rrymc.kflif(writer, (fqomg)(object)value);
                return;
            }
            if (value.GetType() == typeof(ywmen))
            {
                ivywu.ukwrl(writer, (ywmen)(object)value);
                return;
            }
            if (value.GetType() == typeof(limhh))
            {
                xkfhg.vdvll(writer, (limhh)(object)value);
                return;
            }
            if (value.GetType() == typeof(cmhjf))
            {
                dziht.tzwzq(writer, (cmhjf)(object)value);
                return;
            }
            if (value.GetType() == typeof(jhlda))
            {
                nzrii.hcgsk(writer, (jhlda)(object)value);
                return;
            }
            if (value.GetType() == typeof(zuzav))
            {
                hqfkd.kgpqf(writer, (zuzav)(object)value);
                return;
            }
            if (value.GetType() == typeof(jpcha))
            {
                pgxxd.btdam(writer, (jpcha)(object)value);
                return;
            }
            if (value.GetType() == typeof(jagim))
            {
                wexeo.dfacr(writer, (jagim)(object)value);
                return;
            }
            if (value.GetType() == typeof(mwqxk))
            {
                qbwiy.qfmdp(writer, (mwqxk)(object)value);
                return;
            }
            if (value.GetType() == typeof(zlavg))
            {
                gcypq.kbgfg(writer, (zlavg)(object)value);
                return;
            }
            // The parameter type is System.Enum, so a caller can pass any enum value. Routing
            // therefore happens here at run time by type tests, not by overload choice at compile
            // time, and a type with no test still compiles.
            if (value.GetType() == typeof(infex))
            {
                fuoyk.ivebu(writer, (infex)(object)value);
                return;
            }
            if (value.GetType() == typeof(qfbci))
            {
                zfrxs.uezlz(writer, (qfbci)(object)value);
                return;
            }
            if (value.GetType() == typeof(qyoqj))
            {
                cogfd.uwoiv(writer, (qyoqj)(object)value);
                return;
            }
            if (value.GetType() == typeof(ghdyn))
            {
                dmkfe.duusw(writer, (ghdyn)(object)value);
                return;
            }
            if (value.GetType() == typeof(txvcy))
            {
                owter.czgvv(writer, (txvcy)(object)value);
                return;
            }
            if (value.GetType() == typeof(koohe))
            {
                mloqj.gmpce(writer, (koohe)(object)value);
                return;
            }
            if (value.GetType() == typeof(hcreu))
            {
                tswhi.jyzgq(writer, (hcreu)(object)value);
                return;
            }
            if (value.GetType() == typeof(xrpnw))
            {
                psiif.ejbqo(writer, (xrpnw)(object)value);
                return;
            }
            if (value.GetType() == typeof(indri))
            {
                grknn.vgjtu(writer, (indri)(object)value);
                return;
            }
            if (value.GetType() == typeof(dderb))
            {
                pomsl.ggvvd(writer, (dderb)(object)value);
                return;
            }
            if (value.GetType() == typeof(lyaaa))
            {
                qzdeo.mrxpj(writer, (lyaaa)(object)value);
                return;
            }
            // As the 87th test, this branch runs only after 86 other enum types have been ruled
            // out. The order of the chain affects only this cost, not which routine a value
            // reaches.
            if (value.GetType() == typeof(ebksa))
            {
                nzehe.qwrwt(writer, (ebksa)(object)value);
                return;
            }
            if (value.GetType() == typeof(zlvnw))
            {
                ixhmt.mqpzm(writer, (zlvnw)(object)value);
                return;
            }
            if (value.GetType() == typeof(yqpry))
            {
                dfseq.jhpmc(writer, (yqpry)(object)value);
                return;
            }
            if (value.GetType() == typeof(fvuvo))
            {
                nkmvv.htlhy(writer, (fvuvo)(object)value);
                return;
            }
            if (value.GetType() == typeof(rsrvp))
            {
                qomkk.sxodm(writer, (rsrvp)(object)value);
                return;
            }
            if (value.GetType() == typeof(wddrf))
            {
                wqqfh.xayrm(writer, (wddrf)(object)value);
                return;
            }
            if (value.GetType() == typeof(tsgnx))
            {
                tyiwf.qxgvv(writer, (tsgnx)(object)value);
                return;
            }
            if (value.GetType() == typeof(wmpvt))
            {
                nkaqn.guatk(writer, (wmpvt)(object)value);
                return;
            }
            if (value.GetType() == typeof(ncdye))
            {
                ailto.prqri(writer, (ncdye)(object)value);
                return;
            }
            if (value.GetType() == typeof(pjikq))
            {
                yennz.wacsy(writer, (pjikq)(object)value);
                return;
            }
            // Supporting another enum type needs a new test and call in this chain. Until one is
            // added, values of that type take the fall-through at the end and produce no output.
            if (value.GetType() == typeof(xljde))
            {
                tppna.rgxbb(writer, (xljde)(object)value);
                return;
            }
            if (value.GetType() == typeof(yirrp))
            {
                vbwmj.idnig(writer, (yirrp)(object)value);
                return;
            }
            if (value.GetType() == typeof(xisho))
            {
                mpvqg.jnlij(writer, (xisho)(object)value);
                return;
            }
            if (value.GetType() == typeof(twewk))
            {
                eisai.bukop(writer, (twewk)(object)value);
                return;
            }
            if (value.GetType() == typeof(eishv))
            {
                apwxg.cvgyv(writer, (eishv)(object)value);
                return;
            }
            if (value.GetType() == typeof(igkpu))
            {
                myezc.pzzyp(writer, (igkpu)(object)value);
                return;
            }
            if (value.GetType() == typeof(iqrvj))
            {
                jbwwe.pwlxw(writer, (iqrvj)(object)value);
                return;
            }
            if (value.GetType() == typeof(zvlww))
            {
                brjtl.nbfvg(writer, (zvlww)(object)value);
                return;
            }
            if (value.GetType() == typeof(gvwdv))
            {
                ackss.tgcdw(writer, (gvwdv)(object)value);
                return;
            }
            // At the 106th test, a matching value has made 106 GetType calls. Only 22 tests follow
            // this one.
            if (value.GetType() == typeof(omtys))
            {
                dksxs.gnazd(writer, (omtys)(object)value);
                return;
            }
            if (value.GetType() == typeof(iwluv))
            {
                bklhj.pqodr(writer, (iwluv)(object)value);
                return;
            }
            if (value.GetType() == typeof(cwrnr))
            {
                qttkt.ncezj(writer, (cwrnr)(object)value);
                return;
            }
            if (value.GetType() == typeof(jeoiy))
            {
                knqea.cueqk(writer, (jeoiy)(object)value);
                return;
            }
            if (value.GetType() == typeof(tjzii))
            {
                etewp.lzokl(writer, (tjzii)(object)value);
                return;
            }
            if (value.GetType() == typeof(tyhrk))
            {
                pvfsg.soguy(writer, (tyhrk)(object)value);
                return;
            }
            if (value.GetType() == typeof(qojtt))
            {
                lhplm.maore(writer, (qojtt)(object)value);
                return;
            }
            if (value.GetType() == typeof(ebabj))
            {
                kcvme.uiuzd(writer, (ebabj)(object)value);
                return;
            }
            if (value.GetType() == typeof(cvrju))
            {
                xsfpa.fdlge(writer, (cvrju)(object)value);
                return;
            }
            if (value.GetType() == typeof(uociz))
            {
                jqqpc.zsbbz(writer, (uociz)(object)value);
                return;
            }
            if (value.GetType() == typeof(tehnx))
            {
                rlnma.zgnwj(writer, (tehnx)(object)value);
                return;
            }
            // This is the 117th test. Any value that is not an enum listed so far has already
            // failed 116 comparisons by this point.
            if (value.GetType() == typeof(hzmnd))
            {
                jdntc.xzcov(writer, (hzmnd)(object)value);
                return;
            }
            if (value.GetType() == typeof(csqhq))
            {
                ljton.akgrn(writer, (csqhq)(object)value);
                return;
            }
            if (value.GetType() == typeof(soilg))
            {
                jyboo.axsgw(writer, (soilg)(object)value);
                return;
            }
            if (value.GetType() == typeof(mxrqz))
            {
                gidoh.lxaut(writer, (mxrqz)(object)value);
                return;
            }
            if (value.GetType() == typeof(kmijt))
            {
                hkqxq.aypwq(writer, (kmijt)(object)value);
                return;
            }
            // At the 122nd test only six types remain. A value still unmatched after them leaves
            // the writer exactly as the caller passed it in.
            if (value.GetType() == typeof(jppck))
            {
                gfibg.ngahv(writer, (jppck)(object)value);
                return;
            }
            if (value.GetType() == typeof(bcofq))
            {
                bkcpk.dvagh(writer, (bcofq)(object)value);
                return;
            }
            if (value.GetType() == typeof(xbuqd))
            {
                edrga.mmncu(writer, (xbuqd)(object)value);
                return;
            }
            if (value.GetType() == typeof(zdalh))
            {
                euqby.yaaqa(writer, (zdalh)(object)value);
                return;
            }
            if (value.GetType() == typeof(smjym))
            {
                mhogi.zwjaw(writer, (smjym)(object)value);
                return;
            }
            if (value.GetType() == typeof(igezf))
            {
                cplfg.mcabx(writer, (igezf)(object)value);
                return;
            }
            // This is the 128th and last test, so a value of this type is compared 128 times
            // before it is written. Any enum type not listed, including a platform one such as
            // System.DayOfWeek, returns from here with nothing written and no exception. The
            // caller therefore cannot tell a skipped value from a written one.
            if (value.GetType() == typeof(mjtmw))
            {
                // This call is followed by return like every earlier one. The path past this block
                // is taken only when all 128 tests have failed.
                aoutr.twbyu(writer, (mjtmw)(object)value);
                return;
            }
        }
    }
}
