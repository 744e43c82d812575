/*
 * Picks the writer routine for a boxed enum value by its exact runtime type, then hands that
 * routine the same XmlWriter along with the value unboxed to that enum type. The only entry point
 * is a static method and no state is kept, so calls may come in any order. Branches are tried from
 * top to bottom, and the first one whose type equals the value's runtime type makes its call and
 * returns at once. A value whose type has no branch fails every test, and the method ends without
 * writing anything or raising an error.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Xml;


namespace Rebex.Exchange.Serialization
{
    /// <summary>
    /// Declares no fields and no instance members, so nothing is shared between calls to the static
    /// method below, and one call never affects another through this class. Whether one XmlWriter
    /// can be shared across threads depends on that writer, not on anything here.
    /// </summary>
    internal class EnumSerializer
    {
        /// <summary>
        /// Writes value to xml by choosing a routine from the value's runtime type. Because the
        /// parameter is System.Enum, value always arrives boxed, and GetType yields the concrete
        /// enum type, never its underlying integer type, so an int-backed enum never matches
        /// typeof(int). A null value makes the first GetType call throw NullReferenceException
        /// before any branch runs. xml is not read or checked here; it is passed unchanged to
        /// whichever routine is chosen.
        /// </summary>
        public static void WriteEnum(XmlWriter xml, Enum value)
        {
            // Type equality with == compares Type objects exactly, with no conversion or
            // assignability check, so only a value whose runtime type is exactly pzzgs enters this
            // block. GetType is evaluated again in every later test. It returns the same Type each
            // time, so storing it in a local first would not change which branch runs.
            if (value.GetType() == typeof(pzzgs))
            {
                // The double cast widens to object and then unboxes to pzzgs. The test above
                // proved that the boxed value has exactly that type, so the unboxing cannot throw
                // InvalidCastException here. The routine receives its own copy of the enum value.
                odyjo.ftjaq(xml, (pzzgs)(object)value);
                // Returning right after the call stops the search, so the value is written only by
                // the first branch whose type matches, and no later comparison is evaluated.
                return;
            }

            if (value.GetType() == typeof(bszus))
            {
                // Worked case: a value of type bszus fails the pzzgs test, passes this one, and so
                // costs two GetType calls and two comparisons before plemv.jowwg receives the
                // writer and the unboxed value.
                plemv.jowwg(xml, (bszus)(object)value);
                return;
            }


            if (value.GetType() == typeof(wzabg))
            {
                wdkqg.fxbet(xml, (wzabg)(object)value);
                return;
            }


            if (value.GetType() == typeof(wqxtf))
            {
                hzroi.lwlhh(xml, (wqxtf)(object)value);
                return;
            }


            if (value.GetType() == typeof(gxins))
            {
                ratzz.xzanw(xml, (gxins)(object)value);
                return;
            }


            if (value.GetType() == typeof(mkihm))
            {
                sxtcb.jrlax(xml, (mkihm)(object)value);
                return;
            }


            if (value.GetType() == typeof(vjskn))
            {
                hmhms.suiwk(xml, (vjskn)(object)value);
                return;
            }


            if (value.GetType() == typeof(nbrvu))
            {
                aonfy.hpxvi(xml, (nbrvu)(object)value);
                return;
            }


            if (value.GetType() == typeof(ljuqb))
            {
                gykpy.lkhsh(xml, (ljuqb)(object)value);
                return;
            }


            if (value.GetType() == typeof(xhqwy))
            {
                zawnb.cagui(xml, (xhqwy)(object)value);
                return;
            }


            if (value.GetType() == typeof(gznae))
            {
                kccla.gaiyy(xml, (gznae)(object)value);
                return;
            }


            if (value.GetType() == typeof(liqbv))
            {
                ejutt.dasju(xml, (liqbv)(object)value);
                return;
            }


            if (value.GetType() == typeof(bxdfe))
            {
                ysbld.bpjuc(xml, (bxdfe)(object)value);
                return;
            }


            if (value.GetType() == typeof(axuaa))
            {
                hxydk.nrbwc(xml, (axuaa)(object)value);
                return;
            }


            if (value.GetType() == typeof(ckubi))
            {
                qylqq.kphra(xml, (ckubi)(object)value);
                return;
            }


            if (value.GetType() == typeof(xosgb))
            {
                zrndx.cukcz(xml, (xosgb)(object)value);
                return;
            }


            if (value.GetType() == typeof(dmruc))
            {
                geybv.jbwvi(xml, (dmruc)(object)value);
                return;
            }


            if (value.GetType() == typeof(okgav))
            {
                gszmi.kpvto(xml, (okgav)(object)value);
                return;
            }


            if (value.GetType() == typeof(huhix))
            {
                qmorh.tggza(xml, (huhix)(object)value);
                return;
            }


            // This is the only test in the chain that names its enum with a namespace,
            // Rebex.Exchange.SensitivityChoicesType. Every other type is named unqualified and is
            // resolved from the enclosing namespaces and the using directives. The comparison is
            // still the same exact type match as everywhere else.
            if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType))
            {
                ekfqc.ngxnz(xml, (Rebex.Exchange.SensitivityChoicesType)(object)value);
                return;
            }


            if (value.GetType() == typeof(sajwb))
            {
                qryzk.oillv(xml, (sajwb)(object)value);
                return;
            }


            if (value.GetType() == typeof(wfoyk))
            {
                erujy.dqfmg(xml, (wfoyk)(object)value);
                return;
            }


            if (value.GetType() == typeof(vycax))
            {
                ietdi.dcbfa(xml, (vycax)(object)value);
                return;
            }


            if (value.GetType() == typeof(raedy))
            {
                oyybv.famrq(xml, (raedy)(object)value);
                return;
            }


            if (value.GetType() == typeof(kjamq))
            {
                jiutr.zzqxn(xml, (kjamq)(object)value);
                return;
            }


            if (value.GetType() == typeof(kuvzw))
            {
                xcdkv.zqkvx(xml, (kuvzw)(object)value);
                return;
            }


            if (value.GetType() == typeof(jrtkw))
            {
                mwchm.jynum(xml, (jrtkw)(object)value);
                return;
            }


            if (value.GetType() == typeof(nceeo))
            {
                vznyr.imbdh(xml, (nceeo)(object)value);
                return;
            }


            if (value.GetType() == typeof(uqbrk))
            {
                ntzjd.pwvlz(xml, (uqbrk)(object)value);
                return;
            }


            if (value.GetType() == typeof(irqam))
            {
                yobni.wlkqr(xml, (irqam)(object)value);
                return;
            }


            // The numeric content of the boxed value passes through unchanged, including flag
            // combinations or numbers that match no named member. This method checks only the type
            // and leaves the meaning of the number to the routine it calls.
            if (value.GetType() == typeof(yeevh))
            {
                kokfl.egapf(xml, (yeevh)(object)value);
                return;
            }


            if (value.GetType() == typeof(ulmqe))
            {
                wfkcg.pinkx(xml, (ulmqe)(object)value);
                return;
            }


            if (value.GetType() == typeof(kgofi))
            {
                xjqfz.nljpb(xml, (kgofi)(object)value);
                return;
            }


            if (value.GetType() == typeof(fyvjk))
            {
                ynyyx.zvgrk(xml, (fyvjk)(object)value);
                return;
            }


            if (value.GetType() == typeof(jxvhc))
            {
                zdbzh.bqoqz(xml, (jxvhc)(object)value);
                return;
            }


            if (value.GetType() == typeof(hfbdk))
            {
                dacbi.demar(xml, (hfbdk)(object)value);
                return;
            }


            if (value.GetType() == typeof(fnjgu))
            {
                lqznf.iwjmy(xml, (fnjgu)(object)value);
                return;
            }


            if (value.GetType() == typeof(kkrdz))
            {
                tprov.yxhkl(xml, (kkrdz)(object)value);
                return;
            }


            if (value.GetType() == typeof(fiyfp))
            {
                kwlvq.gdjhj(xml, (fiyfp)(object)value);
                return;
            }


            if (value.GetType() == typeof(bafaf))
            {
                fgcau.ghkvm(xml, (bafaf)(object)value);
                return;
            }


            if (value.GetType() == typeof(cgefv))
            {
                jklov.jbcts(xml, (cgefv)(object)value);
                return;
            }


            if (value.GetType() == typeof(hmuac))
            {
                acngq.oxqys(xml, (hmuac)(object)value);
                return;
            }


            // A nullable enum converted to Enum arrives boxed as its plain enum type, or as null
            // when it has no value. A nullable with a value is therefore matched by the same
            // branch as the plain enum, while one without a value fails at the first GetType call.
            if (value.GetType() == typeof(iytdw))
            {
                abpzc.nwhdi(xml, (iytdw)(object)value);
                return;
            }


            if (value.GetType() == typeof(cvqpf))
            {
                dqtxk.aaget(xml, (cvqpf)(object)value);
                return;
            }


            if (value.GetType() == typeof(stwew))
            {
                mlybi.wwgib(xml, (stwew)(object)value);
                return;
            }


            if (value.GetType() == typeof(qgdgz))
            {
                ndjpq.blryn(xml, (qgdgz)(object)value);
                return;
            }


            if (value.GetType() == typeof(wlhgt))
            {
                dywzl.pvvcw(xml, (wlhgt)(object)value);
                return;
            }


            if (value.GetType() == typeof(ijlet))
            {
                potzu.vyzuk(xml, (ijlet)(object)value);
                return;
            }


            if (value.GetType() == typeof(stmhv))
            {
                irzdu.xobiw(xml, (stmhv)(object)value);
                return;
            }


            if (value.GetType() == typeof(ipijr))
            {
                kgehc.ecwnn(xml, (ipijr)(object)value);
                return;
            }


            if (value.GetType() == typeof(gvbii))
            {
                kvobf.wwyrh(xml, (gvbii)(object)value);
                return;
            }


            if (value.GetType() == typeof(qosfq))
            {
                xtgej.plrvy(xml, (qosfq)(object)value);
                return;
            }


            if (value.GetType() == typeof(nlxeh))
            {
                rqrfn.xcfch(xml, (nlxeh)(object)value);
                return;
            }


            if (value.GetType() == typeof(hfiae))
            {
                hofss.uavld(xml, (hfiae)(object)value);
                return;
            }


            if (value.GetType() == typeof(oloqo))
            {
                gsyjn.mmnir(xml, (oloqo)(object)value);
                return;
            }


            if (value.GetType() == typeof(epbny))
            {
                ehqfs.irdwd(xml, (epbny)(object)value);
                return;
            }


            if (value.GetType() == typeof(doljw))
            {
                lthle.asuqd(xml, (doljw)(object)value);
                return;
            }


            if (value.GetType() == typeof(ytvrg))
            {
                icmcj.ltokl(xml, (ytvrg)(object)value);
                return;
            }


            if (value.GetType() == typeof(rnlhv))
            {
                uultj.eatpv(xml, (rnlhv)(object)value);
                return;
            }


            if (value.GetType() == typeof(obptw))
            {
                xvhiw.fzkna(xml, (obptw)(object)value);
                return;
            }


            if (value.GetType() == typeof(acqbi))
            {
                rhmvu.mpeeq(xml, (acqbi)(object)value);
                return;
            }


            if (value.GetType() == typeof(dapqu))
            {
                xtfhw.kyoni(xml, (dapqu)(object)value);
                return;
            }


            if (value.GetType() == typeof(ihbyd))
            {
                diznf.mfjqo(xml, (ihbyd)(object)value);
                return;
            }


            // Tests run strictly in source order, so the cost grows with a type's position: a
            // value of type iblzp is compared against every type listed above before it reaches
            // this test. Moving a branch up or down changes only how many comparisons run, not
            // which routine a type reaches, as long as its type appears in a single branch.
            if (value.GetType() == typeof(iblzp))
            {
                pcbhk.egvnw(xml, (iblzp)(object)value);
                return;
            }


            if (value.GetType() == typeof(jnuis))
            {
                kahov.elzwt(xml, (jnuis)(object)value);
                return;
            }


            if (value.GetType() == typeof(siveh))
            {
                zfqaw.sclnv(xml, (siveh)(object)value);
                return;
            }


            if (value.GetType() == typeof(fgxwf))
            {
                xioai.akhpq(xml, (fgxwf)(object)value);
                return;
            }


            if (value.GetType() == typeof(lxxjj))
            {
                myhax.udgbx(xml, (lxxjj)(object)value);
                return;
            }


            if (value.GetType() == typeof(arail))
            {
                wnkbp.llffd(xml, (arail)(object)value);
                return;
            }


            if (value.GetType() == typeof(igxrs))
            {
                xbuew.otjrj(xml, (igxrs)(object)value);
                return;
            }


            if (value.GetType() == typeof(bimrd))
            {
                rqjfw.vzkll(xml, (bimrd)(object)value);
                return;
            }


            if (value.GetType() == typeof(pqqvv))
            {
                wrsht.pkgww(xml, (pqqvv)(object)value);
                return;
            }


            if (value.GetType() == typeof(uzonc))
            {
                omuuu.bdkbf(xml, (uzonc)(object)value);
                return;
            }


            if (value.GetType() == typeof(trrxm))
            {
                einuk.xgafh(xml, (trrxm)(object)value);
                return;
            }


            if (value.GetType() == typeof(ppimj))
            {
                rameq.spazq(xml, (ppimj)(object)value);
                return;
            }


            if (value.GetType() == typeof(ujvxr))
            {
                udwov.wflns(xml, (ujvxr)(object)value);
                return;
            }


            if (value.GetType() == typeof(tljoc))
            {
                xnkim.nfnhx(xml, (tljoc)(object)value);
                return;
            }


            if (value.GetType() == typeof(aibbu))
            {
                lcgsd.azoia(xml, (aibbu)(object)value);
                return;
            }


            if (value.GetType() == typeof(wiqnl))
            {
                uisef.tjnfm(xml, (wiqnl)(object)value);
                return;
            }


            if (value.GetType() == typeof(pjoxo))
            {
                kiynq.dygyo(xml, (pjoxo)(object)value);
                return;
            }


            if (value.GetType() == typeof(japdk))
            {
                qvonj.whcei(xml, (japdk)(object)value);
                return;
            }


            if (value.GetType() == typeof(ktsfa))
            {
                zhkkj.xwjrb(xml, (ktsfa)(object)value);
                return;
            }


            if (value.GetType() == typeof(modeh))
            {
                arwdw.exgdd(xml, (modeh)(object)value);
                return;
            }


            if (value.GetType() == typeof(ahvyc))
            {
                nnzmf.encee(xml, (ahvyc)(object)value);
                return;
            }


            // There is no default case, no reflection fallback and no exception for an unknown
            // type. A newly added enum type produces no output from this method until a branch
            // with its own routine is added, and a missing branch shows only as XML that lacks the
            // value.
            if (value.GetType() == typeof(yqqaa))
            {
                dpzzx.csiyq(xml, (yqqaa)(object)value);
                return;
            }


            if (value.GetType() == typeof(omnna))
            {
                mtuvb.itglu(xml, (omnna)(object)value);
                return;
            }


            if (value.GetType() == typeof(varfw))
            {
                rydwc.fmhmc(xml, (varfw)(object)value);
                return;
            }


            if (value.GetType() == typeof(vptvy))
            {
                efudv.hygbo(xml, (vptvy)(object)value);
                return;
            }


            if (value.GetType() == typeof(kgkgc))
            {
                ztgrq.duyyx(xml, (kgkgc)(object)value);
                return;
            }


            if (value.GetType() == typeof(ihypp))
            {
                noxdz.ptvnw(xml, (ihypp)(object)value);
                return;
            }


            if (value.GetType() == typeof(uybnh))
            {
                ruoqp.knxxh(xml, (uybnh)(object)value);
                return;
            }


            if (value.GetType() == typeof(poijl))
            {
                elsim.xrzkh(xml, (poijl)(object)value);
                return;
            }


            if (value.GetType() == typeof(knmit))
            {
                wfeyr.wnmrm(xml, (knmit)(object)value);
                return;
            }


            if (value.GetType() == typeof(psrhq))
            {
                wvegf.fdeht(xml, (psrhq)(object)value);
                return;
            }


            if (value.GetType() == typeof(dlohe))
            {
                ikwjv.ufepb(xml, (dlohe)(object)value);
                return;
            }


            if (value.GetType() == typeof(wwmxm))
            {
                fkbkv.kvpxg(xml, (wwmxm)(object)value);
                return;
            }


            if (value.GetType() == typeof(jxdpd))
            {
                rqiib.buxde(xml, (jxdpd)(object)value);
                return;
            }


            if (value.GetType() == typeof(vtfib))
            {
                gmmru.aqdlj(xml, (vtfib)(object)value);
                return;
            }


            if (value.GetType() == typeof(ntjsu))
            {
                qgcjy.kekye(xml, (ntjsu)(object)value);
                return;
            }


            if (value.GetType() == typeof(daxzf))
            {
                ievby.pcufu(xml, (daxzf)(object)value);
                return;
            }


            if (value.GetType() == typeof(fvtcy))
            {
                evchb.bqrue(xml, (fvtcy)(object)value);
                return;
            }


            if (value.GetType() == typeof(orptf))
            {
                twaza.sfigw(xml, (orptf)(object)value);
                return;
            }


            // This method writes nothing of its own before or after the call. Any element or
            // attribute around the value comes from the caller or from the chosen routine, and the
            // writer is left wherever that routine leaves it.
            if (value.GetType() == typeof(mewcc))
            {
                fbznq.hohod(xml, (mewcc)(object)value);
                return;
            }


            if (value.GetType() == typeof(dcgyz))
            {
                floei.jnstm(xml, (dcgyz)(object)value);
                return;
            }


            if (value.GetType() == typeof(hnlts))
            {
                dghyr.bzayw(xml, (hnlts)(object)value);
                return;
            }


            if (value.GetType() == typeof(fliwp))
            {
                garva.romht(xml, (fliwp)(object)value);
                return;
            }


            if (value.GetType() == typeof(ksjex))
            {
                psqsy.ymsot(xml, (ksjex)(object)value);
                return;
            }


            if (value.GetType() == typeof(agawa))
            {
                jldzs.dflkp(xml, (agawa)(object)value);
                return;
            }


            if (value.GetType() == typeof(rcmjc))
            {
                bzpyu.ejxfa(xml, (rcmjc)(object)value);
                return;
            }


            if (value.GetType() == typeof(tzjzk))
            {
                nttpd.jgwac(xml, (tzjzk)(object)value);
                return;
            }


            if (value.GetType() == typeof(pbqlp))
            {
                osqbo.ksmfm(xml, (pbqlp)(object)value);
                return;
            }


            if (value.GetType() == typeof(nlrhv))
            {
                pqlfg.sgboc(xml, (nlrhv)(object)value);
                return;
            }


            if (value.GetType() == typeof(isbpz))
            {
                ptirv.vsqkq(xml, (isbpz)(object)value);
                return;
            }


            if (value.GetType() == typeof(phfib))
            {
                bmxwf.wzqii(xml, (phfib)(object)value);
                return;
            }


            if (value.GetType() == typeof(weruu))
            {
                sbuhj.qovvj(xml, (weruu)(object)value);
                return;
            }


            if (value.GetType() == typeof(bqhso))
            {
                agbyz.uethb(xml, (bqhso)(object)value);
                return;
            }


            // An exception thrown by a routine, for example from the XmlWriter, is not caught here
            // and reaches the caller. The return below is then skipped, but no further test runs
            // because the exception has already left the method.
            if (value.GetType() == typeof(tuogm))
            {
                fcbtz.cqnjt(xml, (tuogm)(object)value);
                return;
            }


            if (value.GetType() == typeof(ysqtr))
            {
                lmjov.cvpwm(xml, (ysqtr)(object)value);
                return;
            }


            if (value.GetType() == typeof(hemte))
            {
                ctniv.brxvq(xml, (hemte)(object)value);
                return;
            }


            if (value.GetType() == typeof(vcqep))
            {
                bjxeg.dpzgf(xml, (vcqep)(object)value);
                return;
            }


            if (value.GetType() == typeof(hszbo))
            {
                huimw.epwmp(xml, (hszbo)(object)value);
                return;
            }


            if (value.GetType() == typeof(rdyrn))
            {
                waush.jlwjq(xml, (rdyrn)(object)value);
                return;
            }


            if (value.GetType() == typeof(zqpdi))
            {
                mfsml.gefpf(xml, (zqpdi)(object)value);
                return;
            }


            if (value.GetType() == typeof(vypia))
            {
                ldtgl.wtkfn(xml, (vypia)(object)value);
                return;
            }


            if (value.GetType() == typeof(pmvns))
            {
                rmldd.ovcee(xml, (pmvns)(object)value);
                return;
            }


            if (value.GetType() == typeof(jzwag))
            {
                bgvre.dorcm(xml, (jzwag)(object)value);
                return;
            }


            if (value.GetType() == typeof(ecfiu))
            {
                ptlvu.qydbw(xml, (ecfiu)(object)value);
                return;
            }


            // This is the last test in the chain. A value of this type goes through more than a
            // hundred failed comparisons, each a GetType call plus a Type comparison, before
            // bcoxf.lyogs is called.
            if (value.GetType() == typeof(fvwil))
            {
                bcoxf.lyogs(xml, (fvwil)(object)value);
                // After this return only the closing brace is left. A value of any enum type not
                // listed, such as System.DayOfWeek, reaches the end of the method with nothing
                // written to xml and no error.
                return;
            }
        }
    }
}
