/*
 * Writes a boxed enum value to an XmlWriter. It looks up the value's exact runtime type in a fixed
 * chain of type tests and passes the unboxed value to the static method paired with that type.
 * Control enters through WriteEnum, which tests the types one after another and returns as soon as
 * one matches, so at most one paired method runs per call. The class keeps no state, and the
 * writer's position is left to the caller and the paired method. A value whose type is not in the
 * chain produces no output and no exception.
 */
using System;


namespace rtuin {
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// Holds a single static method and no fields, so concurrent calls share nothing here; any
    /// shared state lies in the writer that is passed in.
    /// </summary>
    internal class EnumXmlWriter {
        /// <summary>
        /// Expects a non-null value, because value.GetType() is evaluated first and a null value
        /// raises NullReferenceException before anything is written. Matching uses Type equality on
        /// the boxed value's runtime type, so a value reaches a paired method only when its type is
        /// exactly one listed below. A boxed int, or an enum type absent from the chain, falls
        /// through every block, and the method returns having written nothing.
        /// </summary>
        public static void WriteEnum(System.Xml.XmlWriter writer, System.Enum value) {
            // branch is 0 only for nplrw; any other type gives 1, which has no case in the switch
            // below.
            int branch = (value.GetType() == typeof(nplrw)) ? 0 : 1;
            // The loop body runs once. A match returns inside case 0, and every other type reaches
            // the break after the switch, so this loop is just a single type test for the first
            // type.
            while (true) {
                switch (branch) {
                case 0:
                    // The cast unboxes the value to nplrw. It cannot throw here, because the
                    // runtime type was compared for equality just above.
                    imwfr.dflub(writer, ((nplrw)(value)));
                    return ;
                }
                // Without this break the loop would repeat forever for every type other than
                // nplrw, since branch never changes inside it.
                break ;
            }
            // Every following block uses the same two-step selector. Trace for a value of type
            // lwrbc: the inner test yields 0, 0 == 0 picks 1, and case 1 makes the call. For any
            // other type the inner test yields 1, the outer test picks 2, no case matches, and
            // control drops to the next block.
            switch (((((value.GetType() == typeof(lwrbc)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                // The writer is passed on untouched and this method writes nothing itself, so
                // everything that reaches the XML comes from the paired method.
                febkx.tbhil(writer, ((lwrbc)(value)));
                return ;
            }
            // Cost grows with a type's position in the chain: a value of type oepqc is compared
            // against nplrw and lwrbc before this third test succeeds.
            switch (((((value.GetType() == typeof(oepqc)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                akhak.mjdwj(writer, ((oepqc)(value)));
                return ;
            }
            // Each test calls value.GetType() again. The value is never changed between tests, so
            // every call returns the same Type.
            switch (((((value.GetType() == typeof(ddrdk)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                pxiqh.vowyj(writer, ((ddrdk)(value)));
                return ;
            }
            // The switch lists only case 1, so the selector's value 2 matches nothing. A mismatch
            // therefore falls through silently instead of raising an exception.
            switch (((((value.GetType() == typeof(ujfjy)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                hwrcf.xvwxr(writer, ((ujfjy)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(pvygk)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                hpwct.vypxy(writer, ((pvygk)(value)));
                return ;
            }
            // A boxed Nullable of an enum that holds a value boxes as the plain enum, so GetType
            // reports the enum type and such values are dispatched like ordinary ones. A nullable
            // without a value boxes to null and fails at GetType.
            switch (((((value.GetType() == typeof(ackxw)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                yfrch.mtdcf(writer, ((ackxw)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(fpyqo)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                qmfcn.ehpbc(writer, ((fpyqo)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(jwjad)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                xremi.xvlak(writer, ((jwjad)(value)));
                return ;
            }
            // Dispatch depends only on the type, never on the numeric value. An undefined value or
            // a combination of flag bits of type hgqga still goes to the hgqga call.
            switch (((((value.GetType() == typeof(hgqga)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                qzwjc.funju(writer, ((hgqga)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(lkgxl)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                pubsm.xrvea(writer, ((lkgxl)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(cwzdf)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                tmtru.ntafb(writer, ((cwzdf)(value)));
                return ;
            }
            // An enum that merely shares underlying values or member names with zyyzt does not
            // match here, because Type equality compares the types themselves.
            switch (((((value.GetType() == typeof(zyyzt)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                ruyil.xqalx(writer, ((zyyzt)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(rvqkg)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                tidjf.nucjq(writer, ((rvqkg)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(guvcs)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                lkors.jvkqk(writer, ((guvcs)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(udcde)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                meqpq.koegd(writer, ((udcde)(value)));
                return ;
            }
            // buurt is the seventeenth type tested, so sixteen comparisons fail before this one
            // succeeds.
            switch (((((value.GetType() == typeof(buurt)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                orfqq.gbygh(writer, ((buurt)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(eczkh)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                cccma.tgwqu(writer, ((eczkh)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(jzoyq)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                pxgjq.wgqxp(writer, ((jzoyq)(value)));
                return ;
            }
            // This is the only type written here with its full namespace,
            // Rebex.Exchange.SensitivityChoicesType; it is matched and handed off exactly like the
            // others.
            switch (((((value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                // The unboxing cast succeeds because the exact type was just checked. Unboxing a
                // value of a different enum to this type would throw InvalidCastException.
                psrpz.tyiay(writer, ((Rebex.Exchange.SensitivityChoicesType)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(lrloz)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                bouqa.vqvgv(writer, ((lrloz)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(peuqx)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                ewfwo.hcgzo(writer, ((peuqx)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(cnuqn)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                qmusd.meycp(writer, ((cnuqn)(value)));
                return ;
            }
            // Supporting a further enum type needs a new block of this shape in the chain. Without
            // one, values of that type reach the end of the method and nothing is written for
            // them.
            switch (((((value.GetType() == typeof(jsyiz)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                lehca.fjkje(writer, ((jsyiz)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(vsgbw)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                nxyfj.izqmk(writer, ((vsgbw)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(wlikx)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                rkwxl.opict(writer, ((wlikx)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(enyjq)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                jinmz.kkbyn(writer, ((enyjq)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(pqxur)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                wxqfm.papxh(writer, ((pqxur)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(quovt)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                pqnmz.xrqak(writer, ((quovt)(value)));
                return ;
            }
            // The method returns right after the call, so an exception thrown by the paired method
            // propagates to the caller and no later block is tried.
            switch (((((value.GetType() == typeof(mlmav)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                golzn.rlcxr(writer, ((mlmav)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(tdtej)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                akila.uigir(writer, ((tdtej)(value)));
                return ;
            }
            // fzsdg is the thirty-second type tested. A value boxed from a local of type fzsdg
            // matches here, and so does one created with Enum.ToObject(typeof(fzsdg), n), since
            // both box as fzsdg.
            switch (((((value.GetType() == typeof(fzsdg)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                devtd.ehkoj(writer, ((fzsdg)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(fixos)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                vqbyy.pqght(writer, ((fixos)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(wnzrm)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                ewwmg.axxwp(writer, ((wnzrm)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(ukizm)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                denkc.hvmod(writer, ((ukizm)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(pgkmi)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                etgzu.btavd(writer, ((pgkmi)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(lfbsm)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                tutoz.zqipq(writer, ((lfbsm)(value)));
                return ;
            }
            // The call passes the unboxed, concretely typed value, so the paired method's
            // parameter is the enum type itself rather than System.Enum.
            switch (((((value.GetType() == typeof(qfuse)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                qyrpe.sehfu(writer, ((qfuse)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(wkwht)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                zavhf.kyabs(writer, ((wkwht)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(vnohn)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                fuviq.rpddd(writer, ((vnohn)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(yiqya)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                dkmbr.waydg(writer, ((yiqya)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(axoqq)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                xcxpx.xozqn(writer, ((axoqq)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(lehok)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                gtorw.lrglw(writer, ((lehok)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(fkhrm)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                kgskw.kttkq(writer, ((fkhrm)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(zryms)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                hqinl.qmzak(writer, ((zryms)(value)));
                return ;
            }
            // Nothing is written before a matching block is found, so a value that matches no
            // block leaves the writer exactly as it was.
            switch (((((value.GetType() == typeof(gnowq)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                zthuq.fcpud(writer, ((gnowq)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(atvln)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                qmfcv.vefqs(writer, ((atvln)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(zajfe)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                fyepx.eqckz(writer, ((zajfe)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(xgdwo)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                kvqbd.tktcn(writer, ((xgdwo)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(yrvio)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                wlcvw.gbxay(writer, ((yrvio)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(syjjm)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                gdnsn.zbyop(writer, ((syjjm)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(ktuhw)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                sribi.yegod(writer, ((ktuhw)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(icapl)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                jqfos.diixy(writer, ((icapl)(value)));
                return ;
            }
            // The writer is not null-checked here. A null writer is handed to the paired method of
            // the matched type, and only a value with no matching type returns without touching
            // it.
            switch (((((value.GetType() == typeof(zsuar)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                fywqk.iueab(writer, ((zsuar)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(jbedr)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                xcptz.tgfco(writer, ((jbedr)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(kwpuv)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                egcfv.bgpnp(writer, ((kwpuv)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(igobb)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                czhqz.cccco(writer, ((igobb)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(gzdmr)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                jxwot.thwuk(writer, ((gzdmr)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(bymng)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                rgfwa.jnemz(writer, ((bymng)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(dkpze)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                udkfx.rkhpq(writer, ((dkpze)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(pnoqt)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                kdvnr.aylbo(writer, ((pnoqt)(value)));
                return ;
            }
            // Every block has the same three parts: an exact type test, an unboxing cast and a
            // call to the paired static method. Moving a block changes only how many comparisons
            // precede it.
            switch (((((value.GetType() == typeof(oaahr)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                jpjkl.evxtu(writer, ((oaahr)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(jsthn)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                obbwm.ygobt(writer, ((jsthn)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(xadfb)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                hekav.wuffe(writer, ((xadfb)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(axvdr)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                wyvbv.zlqot(writer, ((axvdr)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(roxnt)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                fgshr.kfpjq(writer, ((roxnt)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(jeknh)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                buhmf.aczej(writer, ((jeknh)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(vsrle)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                svzam.sazzr(writer, ((vsrle)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(gizhj)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                bfomg.sygnx(writer, ((gizhj)(value)));
                return ;
            }
            // Selector values for gcozo: a gcozo value gives an inner 0 and an outer 1. A value of
            // any type tested earlier never gets here, because its own block has already returned.
            switch (((((value.GetType() == typeof(gcozo)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                ytsuv.cruug(writer, ((gcozo)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(sivkm)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                dhsbx.wklkp(writer, ((sivkm)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(rymsx)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                nutvk.kamtz(writer, ((rymsx)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(iveyb)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                ociyv.wllsp(writer, ((iveyb)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(ilcak)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                oddxh.xerga(writer, ((ilcak)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(afdhr)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                slpzy.fyzga(writer, ((afdhr)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(hfaam)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                sbjep.ythvu(writer, ((hfaam)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(thpmd)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                xtttl.qliyq(writer, ((thpmd)(value)));
                return ;
            }
            // The tests use Type equality, not the is operator. Enums are sealed value types, so
            // for them exact equality and a type-compatibility test agree.
            switch (((((value.GetType() == typeof(uolcg)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                komsy.vxrov(writer, ((uolcg)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(klpps)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                osabx.kgzqw(writer, ((klpps)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(hesry)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                yjfvo.ewafs(writer, ((hesry)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(vzrsd)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                efxgf.omfdg(writer, ((vzrsd)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(rutix)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                mggnu.zhnml(writer, ((rutix)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(tegvs)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                tigwp.lofqy(writer, ((tegvs)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(tyfck)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                ighxc.yvzic(writer, ((tyfck)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(bbtsp)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                ikcje.ssyjh(writer, ((bbtsp)(value)));
                return ;
            }
            // qbgok is the eighty-sixth type tested, so eighty-five GetType calls and comparisons
            // run before this call on every use.
            switch (((((value.GetType() == typeof(qbgok)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                yhdid.guxlf(writer, ((qbgok)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(bugxt)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                pealw.vgxba(writer, ((bugxt)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(kqurf)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                rgpkt.ocpuq(writer, ((kqurf)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(pcrmc)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                bnkaq.tjkuj(writer, ((pcrmc)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(atmcw)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                lksgz.srtnh(writer, ((atmcw)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(inxtq)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                ikdqw.cwutn(writer, ((inxtq)(value)));
                return ;
            }
            // The paired method is static, so no instance of azmvx's paired class is created or
            // needed per call.
            switch (((((value.GetType() == typeof(azmvx)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                tkbtw.rbqjg(writer, ((azmvx)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(kbgpd)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                efpbi.lostt(writer, ((kbgpd)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(itpfw)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                gwvil.jelos(writer, ((itpfw)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(bycle)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                ibmjo.eeekz(writer, ((bycle)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(ugtpk)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                pijio.extbt(writer, ((ugtpk)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(xydsm)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                aecic.ojszv(writer, ((xydsm)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(izslo)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                xsolt.bckgg(writer, ((izslo)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(qdhpz)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                dgwly.vpuho(writer, ((qdhpz)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(kbfwm)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                bccab.exeyh(writer, ((kbfwm)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(bhgke)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                nsoke.hcvdy(writer, ((bhgke)(value)));
                return ;
            }
            // The pairing between a type and its method is fixed only by which call appears in
            // which block. Moving a call to another block also requires changing its cast, or the
            // code does not compile.
            switch (((((value.GetType() == typeof(vpxjv)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                uugjn.qedld(writer, ((vpxjv)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(jpidk)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                gsmjd.oczun(writer, ((jpidk)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(kepeo)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                zcxkb.gxsbm(writer, ((kepeo)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(yxqzc)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                locpz.qrxpx(writer, ((yxqzc)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(fdmhx)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                bexby.mcxcb(writer, ((fdmhx)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(fegkx)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                gjcoe.zhexl(writer, ((fegkx)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(slmjo)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                iqril.mjxha(writer, ((slmjo)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(zzhpz)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                trrmd.bfdgj(writer, ((zzhpz)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(vkthh)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                qgeih.prxoo(writer, ((vkthh)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(aewlx)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                hokvl.cvglr(writer, ((aewlx)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(fgrqx)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                wzwri.tbbje(writer, ((fgrqx)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(oxntb)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                nhzot.bfzaz(writer, ((oxntb)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(eqtmg)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                vpwof.lknou(writer, ((eqtmg)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(mduia)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                rummx.shtgn(writer, ((mduia)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(egews)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                icghs.ozsoy(writer, ((egews)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(haazx)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                vkldm.owwnb(writer, ((haazx)(value)));
                return ;
            }
            // No result is returned, so a caller cannot tell from this method whether a paired
            // method ran or the value's type matched nothing.
            switch (((((value.GetType() == typeof(suwrm)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                btegp.tjfqf(writer, ((suwrm)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(fklah)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                omovw.yuxan(writer, ((fklah)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(ihstp)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                dpfrj.umaku(writer, ((ihstp)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(axdsl)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                hvhbs.fbyfo(writer, ((axdsl)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(sqjza)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                vtglf.dhxpj(writer, ((sqjza)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(uzkzu)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                ozjoj.ukgip(writer, ((uzkzu)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(chibf)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                nozsu.yxrrs(writer, ((chibf)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(fvtzb)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                nvzpa.brlbd(writer, ((fvtzb)(value)));
                return ;
            }
            // The tests are ordinary runtime comparisons with no cache or lookup table, so every
            // call repeats the chain from the first type onward.
            switch (((((value.GetType() == typeof(becax)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                zegtu.qivlq(writer, ((becax)(value)));
                return ;
            }
            switch (((((value.GetType() == typeof(yshin)) ? 0 : 1) == 0) ? 1 : 2)) {
            case 1:
                ovovo.kntjg(writer, ((yshin)(value)));
                return ;
            }
            // prrxa is the last of the 128 types tested, so a prrxa value first passes through 127
            // failed comparisons.
            switch (((((value.GetType() == typeof(prrxa)) ? 0 : 1) == 0) ? 1 : 2)) {
                case 1:
                    // After this block the method ends. A value whose type is none of those tested
                    // leaves with no output, no exception and no return value to report it.
                    cmccy.efaqs(writer, ((prrxa)(value)));
                    return ;
            }
        }
    }
}
