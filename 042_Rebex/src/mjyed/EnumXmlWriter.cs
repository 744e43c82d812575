/*
 * Sends a boxed enum value to the handler paired with its exact runtime type, passing the same
 * XmlWriter along. WriteEnum compares the value's type against a fixed sequence of enum types, one
 * at a time. On the first equal type it converts the Enum back to that concrete enum, calls the
 * matching handler and returns. Nothing is stored between calls, so calls need no particular
 * order. A value whose type appears in no test leaves the writer untouched.
 */
namespace mjyed;

using System;
using System.Xml;

/// <summary>
/// Has no fields or instances, and its one member is static, so it keeps no state between calls.
/// Being internal, it is visible only inside this assembly.
/// </summary>
internal class EnumXmlWriter
{
    /// <summary>
    /// Taking the value as Enum boxes it and hides its concrete type from this method, and the
    /// chain below recovers that type at run time. value must not be null, because the first test
    /// calls value.GetType() and would throw NullReferenceException before anything is written.
    /// writer is not checked here and goes unchanged to the chosen handler. The return type is
    /// void, so the caller cannot tell whether any branch matched.
    /// </summary>
    public static void WriteEnum(XmlWriter writer, Enum value)
    {
        // Each test compares Type objects for equality rather than using IsAssignableFrom, so only
        // the exact enum type matches. Each test also calls GetType again. A value of type fekvb,
        // the last entry, therefore costs 128 GetType calls and comparisons before its handler
        // runs, while mexhn costs one.
        if (value.GetType() == typeof(mexhn))
        {
            // The cast first widens Enum to object, which leaves the existing box as it is, and
            // then unboxes to mexhn. The unboxing cannot throw InvalidCastException here, because
            // the test above has just shown that the box holds exactly that type. The handler
            // receives its own copy of the value.
            wnxuo.fizfs(writer, (mexhn)(object)value);
            // Returning at once skips every remaining GetType call. If a type were ever listed
            // twice, only its first branch would run.
            return;
        }
        if (value.GetType() == typeof(wdspn))
        {
            // Nothing is written around the handler call, such as a start or end element. The
            // handler gets the writer in whatever state the caller left it, for example inside an
            // open element.
            teoso.fjpbu(writer, (wdspn)(object)value);
            return;
        }
        // The type test ignores the numeric value, so every hbscl value reaches its handler. That
        // includes combinations of flags and numbers with no named member, such as a value made by
        // casting an int. How such values are treated is up to the handler.
        if (value.GetType() == typeof(hbscl))
        {
            nugdu.ckbwa(writer, (hbscl)(object)value);
            return;
        }
        if (value.GetType() == typeof(agcfl))
        {
            afbhg.kzpbx(writer, (agcfl)(object)value);
            return;
        }
        if (value.GetType() == typeof(kkuiz))
        {
            tiroy.kcqfu(writer, (kkuiz)(object)value);
            return;
        }
        if (value.GetType() == typeof(htlbd))
        {
            kdxsd.wrrsq(writer, (htlbd)(object)value);
            return;
        }
        if (value.GetType() == typeof(fejrp))
        {
            kybeh.dkrwc(writer, (fejrp)(object)value);
            return;
        }
        if (value.GetType() == typeof(bxrgq))
        {
            broyq.cuxsw(writer, (bxrgq)(object)value);
            return;
        }
        if (value.GetType() == typeof(cgonk))
        {
            plaed.wmhkf(writer, (cgonk)(object)value);
            return;
        }
        if (value.GetType() == typeof(vcpse))
        {
            cvuxc.fooxo(writer, (vcpse)(object)value);
            return;
        }
        if (value.GetType() == typeof(wjbum))
        {
            sehdo.xzeqy(writer, (wjbum)(object)value);
            return;
        }
        if (value.GetType() == typeof(cfmcf))
        {
            omeif.sefwa(writer, (cfmcf)(object)value);
            return;
        }
        if (value.GetType() == typeof(nmjrf))
        {
            iqydf.uelvh(writer, (nmjrf)(object)value);
            return;
        }
        if (value.GetType() == typeof(aimud))
        {
            klvfb.ildmq(writer, (aimud)(object)value);
            return;
        }
        if (value.GetType() == typeof(ouddv))
        {
            kvpkn.dprfr(writer, (ouddv)(object)value);
            return;
        }
        if (value.GetType() == typeof(bykis))
        {
            tgcwm.mdzrq(writer, (bykis)(object)value);
            return;
        }
        if (value.GetType() == typeof(mfuat))
        {
            zyxqr.voqzt(writer, (mfuat)(object)value);
            return;
        }
        if (value.GetType() == typeof(khmao))
        {
            djtdw.cxowh(writer, (khmao)(object)value);
            return;
        }
        if (value.GetType() == typeof(xuucq))
        {
            jrlyn.nlcdh(writer, (xuucq)(object)value);
            return;
        }
        // This is the only type named with its full namespace. The global:: prefix makes name
        // lookup start at the global namespace, so a type of the same name declared in mjyed
        // cannot be picked instead. The test and the cast name the same type, which keeps the
        // unboxing in step with the check.
        if (value.GetType() == typeof(global::Rebex.Exchange.SensitivityChoicesType))
        {
            hatbv.dyxwn(writer, (global::Rebex.Exchange.SensitivityChoicesType)(object)value);
            return;
        }
        if (value.GetType() == typeof(vsapq))
        {
            grfid.crmwj(writer, (vsapq)(object)value);
            return;
        }
        if (value.GetType() == typeof(spuiv))
        {
            ezifs.rsbcw(writer, (spuiv)(object)value);
            return;
        }
        if (value.GetType() == typeof(vzfxm))
        {
            pruaj.yiccm(writer, (vzfxm)(object)value);
            return;
        }
        if (value.GetType() == typeof(jaqsz))
        {
            hrzcr.jnjdd(writer, (jaqsz)(object)value);
            return;
        }
        if (value.GetType() == typeof(uqxyy))
        {
            dzhek.arcat(writer, (uqxyy)(object)value);
            return;
        }
        if (value.GetType() == typeof(mdhhd))
        {
            dqgoe.xjqye(writer, (mdhhd)(object)value);
            return;
        }
        if (value.GetType() == typeof(yxniu))
        {
            nwisq.kerdd(writer, (yxniu)(object)value);
            return;
        }
        if (value.GetType() == typeof(khesg))
        {
            vverc.woezq(writer, (khesg)(object)value);
            return;
        }
        if (value.GetType() == typeof(yvlih))
        {
            gubdm.yfckz(writer, (yvlih)(object)value);
            return;
        }
        if (value.GetType() == typeof(ebsup))
        {
            nuost.pzxyb(writer, (ebsup)(object)value);
            return;
        }
        if (value.GetType() == typeof(lngre))
        {
            werpr.fgsuq(writer, (lngre)(object)value);
            return;
        }
        if (value.GetType() == typeof(uceuz))
        {
            toxhz.egfri(writer, (uceuz)(object)value);
            return;
        }
        if (value.GetType() == typeof(poquh))
        {
            rnszw.mcwwq(writer, (poquh)(object)value);
            return;
        }
        if (value.GetType() == typeof(ghzfv))
        {
            hyrop.hofor(writer, (ghzfv)(object)value);
            return;
        }
        // Each test is paired with exactly one handler call, and the same writer object flows into
        // it. For one call of WriteEnum, all XML output comes from the handler chosen here.
        if (value.GetType() == typeof(thuko))
        {
            pfrdw.tgsol(writer, (thuko)(object)value);
            return;
        }
        if (value.GetType() == typeof(ihhfj))
        {
            zrrcd.aiitn(writer, (ihhfj)(object)value);
            return;
        }
        if (value.GetType() == typeof(asczu))
        {
            skbnf.euage(writer, (asczu)(object)value);
            return;
        }
        if (value.GetType() == typeof(dngwg))
        {
            ixxhn.wjich(writer, (dngwg)(object)value);
            return;
        }
        if (value.GetType() == typeof(qryzc))
        {
            fmzsj.ytzba(writer, (qryzc)(object)value);
            return;
        }
        if (value.GetType() == typeof(ylzho))
        {
            gmgni.ytuia(writer, (ylzho)(object)value);
            return;
        }
        if (value.GetType() == typeof(lmkdn))
        {
            xrifp.inaum(writer, (lmkdn)(object)value);
            return;
        }
        if (value.GetType() == typeof(gzaem))
        {
            fqjzl.dnjal(writer, (gzaem)(object)value);
            return;
        }
        if (value.GetType() == typeof(vsrkl))
        {
            xgtkx.xkrcw(writer, (vsrkl)(object)value);
            return;
        }
        if (value.GetType() == typeof(tgqsu))
        {
            btnzz.zlgac(writer, (tgqsu)(object)value);
            return;
        }
        if (value.GetType() == typeof(pawbu))
        {
            faosy.dpfzg(writer, (pawbu)(object)value);
            return;
        }
        if (value.GetType() == typeof(atrxf))
        {
            zhowk.asxlx(writer, (atrxf)(object)value);
            return;
        }
        if (value.GetType() == typeof(fyono))
        {
            rqyqh.hlgcu(writer, (fyono)(object)value);
            return;
        }
        if (value.GetType() == typeof(lpwtr))
        {
            hqihc.nlynq(writer, (lpwtr)(object)value);
            return;
        }
        if (value.GetType() == typeof(pyggv))
        {
            velap.usqbk(writer, (pyggv)(object)value);
            return;
        }
        if (value.GetType() == typeof(dsbwo))
        {
            dgzzg.uwbuz(writer, (dsbwo)(object)value);
            return;
        }
        if (value.GetType() == typeof(ivbbx))
        {
            grnuo.nvpyr(writer, (ivbbx)(object)value);
            return;
        }
        // Every branch has the same three steps: test, call, return. A new enum type is supported
        // by adding one more such block. Because matches are exact, the block gives the same
        // result wherever it is placed. Its position only changes how many comparisons that type,
        // and the types after it, need.
        if (value.GetType() == typeof(joant))
        {
            nwwvq.sixqw(writer, (joant)(object)value);
            return;
        }
        if (value.GetType() == typeof(vbhzh))
        {
            ajosj.tkmqr(writer, (vbhzh)(object)value);
            return;
        }
        if (value.GetType() == typeof(yihid))
        {
            sdjzn.ltzkw(writer, (yihid)(object)value);
            return;
        }
        if (value.GetType() == typeof(exczo))
        {
            mpoef.xhugm(writer, (exczo)(object)value);
            return;
        }
        if (value.GetType() == typeof(njdwv))
        {
            lmcgd.ffhgr(writer, (njdwv)(object)value);
            return;
        }
        if (value.GetType() == typeof(htvqi))
        {
            bwkbp.panvp(writer, (htvqi)(object)value);
            return;
        }
        if (value.GetType() == typeof(ajjda))
        {
            wtlts.knfoo(writer, (ajjda)(object)value);
            return;
        }
        if (value.GetType() == typeof(qgudw))
        {
            yxywj.qgbis(writer, (qgudw)(object)value);
            return;
        }
        if (value.GetType() == typeof(lghrz))
        {
            hdxss.uzexg(writer, (lghrz)(object)value);
            return;
        }
        if (value.GetType() == typeof(joqhs))
        {
            ornno.xbtjr(writer, (joqhs)(object)value);
            return;
        }
        if (value.GetType() == typeof(xccdd))
        {
            dfxql.ylkxb(writer, (xccdd)(object)value);
            return;
        }
        if (value.GetType() == typeof(ealgl))
        {
            onsyl.iqhia(writer, (ealgl)(object)value);
            return;
        }
        if (value.GetType() == typeof(tahps))
        {
            mpoiq.gsexs(writer, (tahps)(object)value);
            return;
        }
        if (value.GetType() == typeof(ljlyz))
        {
            kpklx.xgejp(writer, (ljlyz)(object)value);
            return;
        }
        if (value.GetType() == typeof(ydjps))
        {
            kkarz.xljog(writer, (ydjps)(object)value);
            return;
        }
        if (value.GetType() == typeof(tcagx))
        {
            htawo.ailzx(writer, (tcagx)(object)value);
            return;
        }
        // The underlying integer type of an enum, such as byte or long, plays no part in choosing
        // a branch. Only the enum's own type is compared.
        if (value.GetType() == typeof(rjawx))
        {
            vgpwi.khwbf(writer, (rjawx)(object)value);
            return;
        }
        if (value.GetType() == typeof(ifklf))
        {
            mbfcg.rnltl(writer, (ifklf)(object)value);
            return;
        }
        if (value.GetType() == typeof(rkxxu))
        {
            hqrtk.efuph(writer, (rkxxu)(object)value);
            return;
        }
        if (value.GetType() == typeof(xlpgs))
        {
            mbkmc.kwdmg(writer, (xlpgs)(object)value);
            return;
        }
        if (value.GetType() == typeof(iyghv))
        {
            rwmib.jenlj(writer, (iyghv)(object)value);
            return;
        }
        if (value.GetType() == typeof(ffuyo))
        {
            dwssn.ktszg(writer, (ffuyo)(object)value);
            return;
        }
        if (value.GetType() == typeof(jtpkf))
        {
            phsvu.vrauk(writer, (jtpkf)(object)value);
            return;
        }
        if (value.GetType() == typeof(vwfbi))
        {
            gzgal.dlsov(writer, (vwfbi)(object)value);
            return;
        }
        if (value.GetType() == typeof(fsrtz))
        {
            dusjs.kgsvk(writer, (fsrtz)(object)value);
            return;
        }
        if (value.GetType() == typeof(wyfkz))
        {
            wdggu.nbmpm(writer, (wyfkz)(object)value);
            return;
        }
        if (value.GetType() == typeof(addcv))
        {
            fbeoz.qzcvg(writer, (addcv)(object)value);
            return;
        }
        if (value.GetType() == typeof(sewua))
        {
            bliaf.atozl(writer, (sewua)(object)value);
            return;
        }
        if (value.GetType() == typeof(rhgzw))
        {
            wgxyp.kmtdz(writer, (rhgzw)(object)value);
            return;
        }
        if (value.GetType() == typeof(xamuf))
        {
            obkdl.virch(writer, (xamuf)(object)value);
            return;
        }
        if (value.GetType() == typeof(uftov))
        {
            hhzcy.wfsha(writer, (uftov)(object)value);
            return;
        }
        if (value.GetType() == typeof(idgkq))
        {
            zrmha.fkmnf(writer, (idgkq)(object)value);
            return;
        }
        if (value.GetType() == typeof(xmcmw))
        {
            vhinm.exkzm(writer, (xmcmw)(object)value);
            return;
        }
        if (value.GetType() == typeof(igbfv))
        {
            dgytx.jryht(writer, (igbfv)(object)value);
            return;
        }
        if (value.GetType() == typeof(jeayw))
        {
            jssql.pjzqg(writer, (jeayw)(object)value);
            return;
        }
        if (value.GetType() == typeof(pkmnh))
        {
            ezgxv.dggqi(writer, (pkmnh)(object)value);
            return;
        }
        if (value.GetType() == typeof(cogvx))
        {
            kdhph.ejrfw(writer, (cogvx)(object)value);
            return;
        }
        if (value.GetType() == typeof(cvxdw))
        {
            ggcsy.tiuhd(writer, (cvxdw)(object)value);
            return;
        }
        if (value.GetType() == typeof(yofns))
        {
            rvdgo.ohzsb(writer, (yofns)(object)value);
            return;
        }
        if (value.GetType() == typeof(mbewz))
        {
            ayfhy.jlpqg(writer, (mbewz)(object)value);
            return;
        }
        // Two enum types with the same member names and numbers are still different types. Each
        // one is sent only to the handler listed with it, never to the other's.
        if (value.GetType() == typeof(jrxmg))
        {
            kpkyd.dfctd(writer, (jrxmg)(object)value);
            return;
        }
        if (value.GetType() == typeof(ohyjk))
        {
            nwujr.bkesh(writer, (ohyjk)(object)value);
            return;
        }
        if (value.GetType() == typeof(ycuwh))
        {
            busis.lftwb(writer, (ycuwh)(object)value);
            return;
        }
        if (value.GetType() == typeof(lumxg))
        {
            oyoti.vioil(writer, (lumxg)(object)value);
            return;
        }
        if (value.GetType() == typeof(pwcdq))
        {
            npqlp.bcago(writer, (pwcdq)(object)value);
            return;
        }
        if (value.GetType() == typeof(egwzr))
        {
            nhrgt.gykop(writer, (egwzr)(object)value);
            return;
        }
        if (value.GetType() == typeof(sfcfo))
        {
            gawow.ehwwu(writer, (sfcfo)(object)value);
            return;
        }
        if (value.GetType() == typeof(lrccm))
        {
            gshne.yatre(writer, (lrccm)(object)value);
            return;
        }
        if (value.GetType() == typeof(ocfxm))
        {
            kkdid.yabch(writer, (ocfxm)(object)value);
            return;
        }
        if (value.GetType() == typeof(vcjff))
        {
            paepk.tylju(writer, (vcjff)(object)value);
            return;
        }
        if (value.GetType() == typeof(tzqfe))
        {
            etviq.yqsgl(writer, (tzqfe)(object)value);
            return;
        }
        if (value.GetType() == typeof(pcsly))
        {
            qbuxn.zudww(writer, (pcsly)(object)value);
            return;
        }
        if (value.GetType() == typeof(tivgt))
        {
            dxbvm.skiyj(writer, (tivgt)(object)value);
            return;
        }
        // An exception thrown by a handler is not caught here, so it reaches the caller of
        // WriteEnum. Anything the handler had already written stays in the writer.
        if (value.GetType() == typeof(qxatn))
        {
            vlgwi.jltfk(writer, (qxatn)(object)value);
            return;
        }
        if (value.GetType() == typeof(xexpw))
        {
            erqlx.rnuza(writer, (xexpw)(object)value);
            return;
        }
        if (value.GetType() == typeof(mojmx))
        {
            llgdu.pmcxm(writer, (mojmx)(object)value);
            return;
        }
        if (value.GetType() == typeof(bfuyr))
        {
            wlwus.najmz(writer, (bfuyr)(object)value);
            return;
        }
        if (value.GetType() == typeof(pfryb))
        {
            wlbli.ftcfr(writer, (pfryb)(object)value);
            return;
        }
        if (value.GetType() == typeof(ifwir))
        {
            nqurr.twnvt(writer, (ifwir)(object)value);
            return;
        }
        if (value.GetType() == typeof(xfgzu))
        {
            argbx.vhezg(writer, (xfgzu)(object)value);
            return;
        }
        if (value.GetType() == typeof(mcyfj))
        {
            swuwr.oxshl(writer, (mcyfj)(object)value);
            return;
        }
        if (value.GetType() == typeof(zrisq))
        {
            kyegl.cyxtj(writer, (zrisq)(object)value);
            return;
        }
        if (value.GetType() == typeof(ghosr))
        {
            lmfbm.mlbxn(writer, (ghosr)(object)value);
            return;
        }
        if (value.GetType() == typeof(vvwpp))
        {
            bfwbp.bwcgs(writer, (vvwpp)(object)value);
            return;
        }
        if (value.GetType() == typeof(psigo))
        {
            ogfub.qsxqi(writer, (psigo)(object)value);
            return;
        }
        if (value.GetType() == typeof(tplhw))
        {
            vsnzn.agcaa(writer, (tplhw)(object)value);
            return;
        }
        if (value.GetType() == typeof(fukzi))
        {
            lmskn.aqrdj(writer, (fukzi)(object)value);
            return;
        }
        if (value.GetType() == typeof(usouy))
        {
            grpqp.gynka(writer, (usouy)(object)value);
            return;
        }
        if (value.GetType() == typeof(hcmmn))
        {
            vddjr.grccs(writer, (hcmmn)(object)value);
            return;
        }
        if (value.GetType() == typeof(hcnvk))
        {
            zyxlr.gsghl(writer, (hcnvk)(object)value);
            return;
        }
        if (value.GetType() == typeof(insva))
        {
            bjgxk.wsllw(writer, (insva)(object)value);
            return;
        }
        if (value.GetType() == typeof(cvtwd))
        {
            bfjld.garai(writer, (cvtwd)(object)value);
            return;
        }
        if (value.GetType() == typeof(sarla))
        {
            xxcfm.dbqcd(writer, (sarla)(object)value);
            return;
        }
        if (value.GetType() == typeof(hzhcz))
        {
            sqgqz.awuiv(writer, (hzhcz)(object)value);
            return;
        }
        if (value.GetType() == typeof(wyqnk))
        {
            wgbqm.ucqup(writer, (wyqnk)(object)value);
            return;
        }
        if (value.GetType() == typeof(ihlgn))
        {
            cnkuw.bwgxj(writer, (ihlgn)(object)value);
            return;
        }
        // This is the final test. A value of any enum type not named above falls past it, for
        // example System.DayOfWeek. The method then ends without writing anything and without
        // raising an error.
        if (value.GetType() == typeof(fekvb))
        {
            rjtzv.ckyhw(writer, (fekvb)(object)value);
            return;
        }
    }
}
