/*
 * Writes a boxed enum value to an XmlWriter by finding the value's exact runtime type and handing
 * it to the static writer method paired with that type. EnumXmlWriter.WriteEnum is the single
 * entry point: it tests e.GetType() against a fixed list of enum types in order, unboxes e to the
 * matched type, passes it with the same writer to that type's helper, and returns. The writer is
 * shared only by being passed through, and no state is kept between calls. A value whose type is
 * not in the list leaves the method without any output.
 */
using tlczo;
namespace tlczo
{
using System;
using System.Xml;
using System.Xml.Serialization;

#pragma warning disable CS3019

/// <summary>
/// Has no fields and no instance members, so it needs no construction, and callers use the static
/// WriteEnum directly. Being internal, it can only be reached from code in the same assembly.
/// </summary>
internal class EnumXmlWriter {
    /// <summary>
    /// The parameter is typed System.Enum, so e arrives boxed. The tests form one long if/else-if
    /// chain. The first test whose type equals e.GetType() casts e back to its concrete enum, calls
    /// the paired helper with w and that value, and returns. Neither argument is checked for null
    /// here. A null e throws NullReferenceException at the first GetType call, before anything is
    /// written. w is passed on untouched to whichever helper is chosen. This method never starts or
    /// ends an XML node itself.
    /// </summary>
    public static void WriteEnum(System.Xml.XmlWriter w, System.Enum e) {
        // Type equality is used rather than an is-test. Every enum is a sealed value type, so the
        // two give the same answer. Equality also means that an enum with the same simple name or
        // the same underlying values, declared elsewhere, never matches. GetType is called again
        // in each condition and returns the same Type every time, so repeating it does not change
        // which branch is taken.
        if (e.GetType() == typeof(sddia)) {
            // The cast is an unboxing conversion, and it succeeds because the test above proved
            // the exact type. It does not check that the number is one of the enum's named
            // members. An undefined value, such as an out-of-range integer cast to sddia, still
            // reaches ehvso.hsyer unchanged.
            ehvso.hsyer(w, ((sddia)(e)));
            // The else-if chain already lets at most one helper run per call. Returning right
            // after the helper also ends the method at once, so no code below the chain can run
            // for a matched value.
            return;
        }
        else if (e.GetType() == typeof(zmtmn)) {
            xjjqq.txeqt(w, ((zmtmn)(e)));
            return;
        }
        else if (e.GetType() == typeof(atamw)) {
            mqjir.baunx(w, ((atamw)(e)));
            return;
        }
        else if (e.GetType() == typeof(ovrfn)) {
            pvihn.bfzqz(w, ((ovrfn)(e)));
            return;
        }
        else if (e.GetType() == typeof(thtwn)) {
            llexc.jcrlr(w, ((thtwn)(e)));
            return;
        }
        else if (e.GetType() == typeof(utpxs)) {
            pncrk.jtukc(w, ((utpxs)(e)));
            return;
        }
        else if (e.GetType() == typeof(rtjev)) {
            vrhmr.kmhbp(w, ((rtjev)(e)));
            return;
        }
        else if (e.GetType() == typeof(hfjnz)) {
            vigjp.eteff(w, ((hfjnz)(e)));
            return;
        }
        else if (e.GetType() == typeof(ajxkk)) {
            fuorl.zrljc(w, ((ajxkk)(e)));
            return;
        }
        else if (e.GetType() == typeof(pzznq)) {
            jszkp.fctid(w, ((pzznq)(e)));
            return;
        }
        else if (e.GetType() == typeof(awrvj)) {
            scgid.cckzk(w, ((awrvj)(e)));
            return;
        }
        else if (e.GetType() == typeof(dibri)) {
            ylfad.zjejq(w, ((dibri)(e)));
            return;
        }
        else if (e.GetType() == typeof(fezhp)) {
            mjdxf.bfjgg(w, ((fezhp)(e)));
            return;
        }
        else if (e.GetType() == typeof(oesqm)) {
            ziuow.tezsm(w, ((oesqm)(e)));
            return;
        }
        else if (e.GetType() == typeof(raofa)) {
            eiixo.fiwrx(w, ((raofa)(e)));
            return;
        }
        else if (e.GetType() == typeof(hipqy)) {
            jikse.owztk(w, ((hipqy)(e)));
            return;
        }
        else if (e.GetType() == typeof(tqsba)) {
            enmdg.xsvuj(w, ((tqsba)(e)));
            return;
        }
        else if (e.GetType() == typeof(kyaha)) {
            mmwdy.jppvi(w, ((kyaha)(e)));
            return;
        }
        else if (e.GetType() == typeof(fafhr)) {
            sudjl.quctr(w, ((fafhr)(e)));
            return;
        }
        else if (e.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType)) {
            ukdzq.bqhtk(w, ((Rebex.Exchange.SensitivityChoicesType)(e)));
            return;
        }
        else if (e.GetType() == typeof(bgpuz)) {
            trezk.aqyhb(w, ((bgpuz)(e)));
            return;
        }
        else if (e.GetType() == typeof(bnuwb)) {
            ztrop.sefgl(w, ((bnuwb)(e)));
            return;
        }
        else if (e.GetType() == typeof(nefsb)) {
            uqukt.isluw(w, ((nefsb)(e)));
            return;
        }
        else if (e.GetType() == typeof(mqooc)) {
            zutcn.fonft(w, ((mqooc)(e)));
            return;
        }
        else if (e.GetType() == typeof(zcrze)) {
            jgbee.xhfcd(w, ((zcrze)(e)));
            return;
        }
        else if (e.GetType() == typeof(mfddz)) {
            ihcme.altcy(w, ((mfddz)(e)));
            return;
        }
        else if (e.GetType() == typeof(gldco)) {
            zpnab.cangd(w, ((gldco)(e)));
            return;
        }
        else if (e.GetType() == typeof(lnirg)) {
            eynzs.ezdif(w, ((lnirg)(e)));
            return;
        }
        else if (e.GetType() == typeof(uyaev)) {
            ixhwo.wtyce(w, ((uyaev)(e)));
            return;
        }
        else if (e.GetType() == typeof(gahnh)) {
            ypykd.xtnru(w, ((gahnh)(e)));
            return;
        }
        else if (e.GetType() == typeof(byxji)) {
            vlijn.tmhfb(w, ((byxji)(e)));
            return;
        }
        else if (e.GetType() == typeof(yojtp)) {
            hfagu.zsykt(w, ((yojtp)(e)));
            return;
        }
        else if (e.GetType() == typeof(kabmp)) {
            nbbwn.faimt(w, ((kabmp)(e)));
            return;
        }
        else if (e.GetType() == typeof(qbcxx)) {
            owcfp.sdtgd(w, ((qbcxx)(e)));
            return;
        }
        else if (e.GetType() == typeof(ybptl)) {
            lqimb.apuzt(w, ((ybptl)(e)));
            return;
        }
        else if (e.GetType() == typeof(sicfr)) {
            nhpvo.hyhns(w, ((sicfr)(e)));
            return;
        }
        else if (e.GetType() == typeof(sxmjf)) {
            ddnst.ijbto(w, ((sxmjf)(e)));
            return;
        }
        else if (e.GetType() == typeof(ndurf)) {
            bniru.doebg(w, ((ndurf)(e)));
            return;
        }
        else if (e.GetType() == typeof(rahig)) {
            skaxn.ugoro(w, ((rahig)(e)));
            return;
        }
        else if (e.GetType() == typeof(ivudg)) {
            abvjd.uaqhx(w, ((ivudg)(e)));
            return;
        }
        else if (e.GetType() == typeof(nibtq)) {
            wjoqs.kvhbc(w, ((nibtq)(e)));
            return;
        }
        else if (e.GetType() == typeof(wwenb)) {
            oszpz.slkzy(w, ((wwenb)(e)));
            return;
        }
        else if (e.GetType() == typeof(qfkku)) {
            dgaxy.anivs(w, ((qfkku)(e)));
            return;
        }
        else if (e.GetType() == typeof(qjrfa)) {
            klboo.byepx(w, ((qjrfa)(e)));
            return;
        }
        else if (e.GetType() == typeof(ygbzj)) {
            // No branch catches anything. An exception thrown by a helper such as vwjhy.pepfn
            // propagates straight out of WriteEnum. Whatever that helper had already written to w
            // is not undone here.
            vwjhy.pepfn(w, ((ygbzj)(e)));
            return;
        }
        else if (e.GetType() == typeof(hzfnm)) {
            scehx.hdzzm(w, ((hzfnm)(e)));
            return;
        }
        else if (e.GetType() == typeof(pnbnz)) {
            dwaao.soexb(w, ((pnbnz)(e)));
            return;
        }
        else if (e.GetType() == typeof(crbjr)) {
            suunx.xiqot(w, ((crbjr)(e)));
            return;
        }
        else if (e.GetType() == typeof(ajjxr)) {
            ixjsu.rjars(w, ((ajjxr)(e)));
            return;
        }
        else if (e.GetType() == typeof(licwd)) {
            wyrqb.xvakf(w, ((licwd)(e)));
            return;
        }
        else if (e.GetType() == typeof(vrxrw)) {
            gjstt.gjhwl(w, ((vrxrw)(e)));
            return;
        }
        else if (e.GetType() == typeof(kuemv)) {
            ckbxy.mensg(w, ((kuemv)(e)));
            return;
        }
        else if (e.GetType() == typeof(eiwfp)) {
            pabmq.tthjf(w, ((eiwfp)(e)));
            return;
        }
        else if (e.GetType() == typeof(frdwi)) {
            kwolw.qccwa(w, ((frdwi)(e)));
            return;
        }
        else if (e.GetType() == typeof(davpq)) {
            pddcl.rfttu(w, ((davpq)(e)));
            return;
        }
        else if (e.GetType() == typeof(ikpye)) {
            mytzh.bbldt(w, ((ikpye)(e)));
            return;
        }
        else if (e.GetType() == typeof(zrclx)) {
            hknsp.plttr(w, ((zrclx)(e)));
            return;
        }
        else if (e.GetType() == typeof(kkzyx)) {
            yztfi.qtenh(w, ((kkzyx)(e)));
            return;
        }
        else if (e.GetType() == typeof(iebon)) {
            oajef.pdsxl(w, ((iebon)(e)));
            return;
        }
        else if (e.GetType() == typeof(vczdn)) {
            torhd.mkqgi(w, ((vczdn)(e)));
            return;
        }
        else if (e.GetType() == typeof(muvtv)) {
            qbbuj.lunxv(w, ((muvtv)(e)));
            return;
        }
        else if (e.GetType() == typeof(gthoq)) {
            nkpnj.bfcjg(w, ((gthoq)(e)));
            return;
        }
        else if (e.GetType() == typeof(propd)) {
            cnksl.pphsb(w, ((propd)(e)));
            return;
        }
        else if (e.GetType() == typeof(ghadi)) {
            // An enum type added elsewhere produces no XML through this method until a matching
            // branch is added. Without one, a call for that type fails every test and returns with
            // nothing written and no error raised.
            cvggv.mfvsz(w, ((ghadi)(e)));
            return;
        }
        else if (e.GetType() == typeof(wynwu)) {
            qfvba.blrql(w, ((wynwu)(e)));
            return;
        }
        else if (e.GetType() == typeof(tmovt)) {
            rowzn.hfbha(w, ((tmovt)(e)));
            return;
        }
        else if (e.GetType() == typeof(kcpim)) {
            jxkco.holue(w, ((kcpim)(e)));
            return;
        }
        else if (e.GetType() == typeof(dyelf)) {
            vfxxs.fokea(w, ((dyelf)(e)));
            return;
        }
        else if (e.GetType() == typeof(yvbsz)) {
            ertpg.iepyk(w, ((yvbsz)(e)));
            return;
        }
        else if (e.GetType() == typeof(letyw)) {
            whhqb.fxhbn(w, ((letyw)(e)));
            return;
        }
        else if (e.GetType() == typeof(hricv)) {
            kmqpi.yqklr(w, ((hricv)(e)));
            return;
        }
        else if (e.GetType() == typeof(pycja)) {
            whlet.tsaoq(w, ((pycja)(e)));
            return;
        }
        else if (e.GetType() == typeof(uzujc)) {
            ujczy.eemcr(w, ((uzujc)(e)));
            return;
        }
        else if (e.GetType() == typeof(umhbj)) {
            karon.dlayu(w, ((umhbj)(e)));
            return;
        }
        else if (e.GetType() == typeof(dtifp)) {
            xutfo.movjm(w, ((dtifp)(e)));
            return;
        }
        else if (e.GetType() == typeof(ntkvp)) {
            szvdg.jzvbm(w, ((ntkvp)(e)));
            return;
        }
        else if (e.GetType() == typeof(hszfb)) {
            erxqw.ofsvb(w, ((hszfb)(e)));
            return;
        }
        else if (e.GetType() == typeof(joirn)) {
            fgvdl.btkmi(w, ((joirn)(e)));
            return;
        }
        else if (e.GetType() == typeof(hofya)) {
            nydpi.acpru(w, ((hofya)(e)));
            return;
        }
        else if (e.GetType() == typeof(yuxet)) {
            veocu.tzfin(w, ((yuxet)(e)));
            return;
        }
        else if (e.GetType() == typeof(dqcgp)) {
            dfmnw.wapmb(w, ((dqcgp)(e)));
            return;
        }
        else if (e.GetType() == typeof(xguyc)) {
            jlivc.hurjq(w, ((xguyc)(e)));
            return;
        }
        else if (e.GetType() == typeof(slrbi)) {
            // If the same enum type were listed in two branches, only the earlier one could ever
            // run, because the first equal test wins and returns. The later branch's helper would
            // then be unreachable from this method.
            cuppp.icczh(w, ((slrbi)(e)));
            return;
        }
        else if (e.GetType() == typeof(qxmhl)) {
            mstxf.umits(w, ((qxmhl)(e)));
            return;
        }
        else if (e.GetType() == typeof(ifgwd)) {
            lejnb.tuyuh(w, ((ifgwd)(e)));
            return;
        }
        else if (e.GetType() == typeof(ichqr)) {
            ffoay.mvzic(w, ((ichqr)(e)));
            return;
        }
        else if (e.GetType() == typeof(ihxac)) {
            xympr.sbzwa(w, ((ihxac)(e)));
            return;
        }
        else if (e.GetType() == typeof(rbgro)) {
            itmjk.gcjnt(w, ((rbgro)(e)));
            return;
        }
        else if (e.GetType() == typeof(frdvm)) {
            whfmy.fgpzm(w, ((frdvm)(e)));
            return;
        }
        else if (e.GetType() == typeof(ceqwc)) {
            yrpac.wfqya(w, ((ceqwc)(e)));
            return;
        }
        else if (e.GetType() == typeof(xkuka)) {
            qhkhl.kdsni(w, ((xkuka)(e)));
            return;
        }
        else if (e.GetType() == typeof(irzqs)) {
            glecv.ihccf(w, ((irzqs)(e)));
            return;
        }
        else if (e.GetType() == typeof(nychh)) {
            tcopo.emzqw(w, ((nychh)(e)));
            return;
        }
        else if (e.GetType() == typeof(tuhtq)) {
            fvnru.xmttf(w, ((tuhtq)(e)));
            return;
        }
        else if (e.GetType() == typeof(oqeqj)) {
            qzgfb.byrvy(w, ((oqeqj)(e)));
            return;
        }
        else if (e.GetType() == typeof(mlnfv)) {
            ykwra.msktc(w, ((mlnfv)(e)));
            return;
        }
        else if (e.GetType() == typeof(uxebq)) {
            mddtx.dbhrm(w, ((uxebq)(e)));
            return;
        }
        else if (e.GetType() == typeof(tpshz)) {
            csfdn.lcfwj(w, ((tpshz)(e)));
            return;
        }
        else if (e.GetType() == typeof(hguar)) {
            eenjm.jyiju(w, ((hguar)(e)));
            return;
        }
        else if (e.GetType() == typeof(ykmwa)) {
            zorzq.bwgka(w, ((ykmwa)(e)));
            return;
        }
        else if (e.GetType() == typeof(vtxtk)) {
            mctbx.ewfzw(w, ((vtxtk)(e)));
            return;
        }
        else if (e.GetType() == typeof(ferbf)) {
            xtipe.bspxz(w, ((ferbf)(e)));
            return;
        }
        else if (e.GetType() == typeof(ftjlu)) {
            ceyvy.srcdi(w, ((ftjlu)(e)));
            return;
        }
        else if (e.GetType() == typeof(ntzyv)) {
            wjlih.wdxhx(w, ((ntzyv)(e)));
            return;
        }
        else if (e.GetType() == typeof(yfgll)) {
            ilola.eisso(w, ((yfgll)(e)));
            return;
        }
        else if (e.GetType() == typeof(zzpwj)) {
            wnkqv.wilnq(w, ((zzpwj)(e)));
            return;
        }
        else if (e.GetType() == typeof(ljgij)) {
            uxywc.zcyct(w, ((ljgij)(e)));
            return;
        }
        else if (e.GetType() == typeof(rgdzc)) {
            // Nothing is written between the dispatch and the helper call. Whatever dqrzk.uwksl
            // writes therefore lands exactly where the caller's next write to w would have gone,
            // inside any element or attribute the caller left open.
            dqrzk.uwksl(w, ((rgdzc)(e)));
            return;
        }
        else if (e.GetType() == typeof(hkdcj)) {
            eqeua.bwkhg(w, ((hkdcj)(e)));
            return;
        }
        else if (e.GetType() == typeof(xmxpm)) {
            komhy.vqtsr(w, ((xmxpm)(e)));
            return;
        }
        else if (e.GetType() == typeof(lgcfp)) {
            dheno.ttvnr(w, ((lgcfp)(e)));
            return;
        }
        else if (e.GetType() == typeof(tktcb)) {
            bdpqb.qsgbc(w, ((tktcb)(e)));
            return;
        }
        else if (e.GetType() == typeof(tfigk)) {
            rfasd.hkglk(w, ((tfigk)(e)));
            return;
        }
        else if (e.GetType() == typeof(gbugd)) {
            yisax.bpcib(w, ((gbugd)(e)));
            return;
        }
        else if (e.GetType() == typeof(atkrk)) {
            // Because the parameter is System.Enum, an int or other non-enum value cannot be
            // passed, so every value reaching these tests is an enum. A nullable enum that holds a
            // value boxes as its plain enum type and matches normally. One holding no value
            // arrives as null and fails at the first GetType call.
            nhujw.droin(w, ((atkrk)(e)));
            return;
        }
        else if (e.GetType() == typeof(fufsm)) {
            ksjng.kleaz(w, ((fufsm)(e)));
            return;
        }
        else if (e.GetType() == typeof(uxqvd)) {
            gqrrj.cxhqc(w, ((uxqvd)(e)));
            return;
        }
        else if (e.GetType() == typeof(llsup)) {
            ceijx.hxlex(w, ((llsup)(e)));
            return;
        }
        else if (e.GetType() == typeof(qgbdx)) {
            fjmng.mmebu(w, ((qgbdx)(e)));
            return;
        }
        else if (e.GetType() == typeof(tpbqe)) {
            zrkcj.uwqqz(w, ((tpbqe)(e)));
            return;
        }
        else if (e.GetType() == typeof(qouty)) {
            zjupf.opaxf(w, ((qouty)(e)));
            return;
        }
        else if (e.GetType() == typeof(eqsuy)) {
            eioou.nypci(w, ((eqsuy)(e)));
            return;
        }
        else if (e.GetType() == typeof(lbcvj)) {
            dpexv.qikix(w, ((lbcvj)(e)));
            return;
        }
        else if (e.GetType() == typeof(vudrz)) {
            oadwr.pxkpu(w, ((vudrz)(e)));
            return;
        }
        else if (e.GetType() == typeof(yirlo)) {
            cqfnk.jiisn(w, ((yirlo)(e)));
            return;
        }
        else if (e.GetType() == typeof(tvkij)) {
            agiha.delxm(w, ((tvkij)(e)));
            return;
        }
        else if (e.GetType() == typeof(okayc)) {
            pxcmz.fvqjr(w, ((okayc)(e)));
            return;
        }
        else if (e.GetType() == typeof(hscan)) {
            // This last branch has no return because it is already the final statement. After
            // hscan's helper finishes, control leaves the method the same way it does when no test
            // matched at all, which is how every unlisted type is handled.
            jhbwz.cnynf(w, ((hscan)(e)));
        }
    }
}
}
