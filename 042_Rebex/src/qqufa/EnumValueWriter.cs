/*
 * Routes an enum value to the static method that serializes that specific enum type into an
 * XmlWriter. The single entry point compares the value's exact runtime type against a long chain
 * of enum types. On the first match it unboxes the value and hands it, with the same writer, to a
 * method on the class paired with that type. Nothing is shared between calls except the writer the
 * caller supplies, and the dispatcher neither opens nor closes elements, so output lands wherever
 * the writer is positioned. A value whose type is not in the chain is ignored without any error.
 */
namespace qqufa
{
    using System;
    using System.Xml;
    using Rebex.Exchange;

    /// <summary>
    /// Stateless holder for the dispatch method. It has no fields, so concurrent calls share
    /// nothing here beyond whatever writer each caller passes in. To support another enum, add one
    /// more type test with its paired call. Because every tested type is distinct, where the new
    /// block goes changes only how many comparisons run before it, not which method handles the
    /// value.
    /// </summary>
    internal class EnumValueWriter
    {
        /// <summary>
        /// The result is purely a side effect on writer: the method returns void, and the only
        /// output is whatever the matched callee writes. A null valueName throws
        /// NullReferenceException at the first GetType call, before anything is written. A value of
        /// an enum type not listed below falls past every test and returns with the writer
        /// untouched, and the caller gets no signal that nothing was emitted. Values outside an
        /// enum's declared members, such as a number cast to the enum, still carry that enum's type
        /// and are routed; no range check happens here.
        /// </summary>
        public static void WriteValue(XmlWriter writer, Enum valueName)
        {
            // Matching uses exact Type equality rather than an is test. Enum types cannot be
            // derived from, so the two tests agree for any Enum argument. GetType is evaluated
            // again for every test, so a value of a type near the bottom pays for every comparison
            // above it.
            if (valueName.GetType() == typeof(ustrh))
            {
                // The cast through object unboxes the Enum reference into the concrete enum type.
                // It cannot throw here, because the runtime type was just checked. The writer is
                // passed on unchanged, so the callee writes at the writer's current position and
                // inside whatever element the caller left open.
                uwmvi.ttkkj(writer, (ustrh)(object)valueName);
                // Returning right after the call stops the scan. Without it the remaining
                // comparisons would still run, although none could match, since each type is
                // tested once.
                return;
            }
            
            // The type in the test and the type in the cast must name the same enum. If they
            // differed, the unbox in this branch would throw InvalidCastException for every value
            // that reached it.
            if (valueName.GetType() == typeof(uyyoa))
            {
                // A combined flags value keeps its enum's type, so it is routed to the same method
                // as a single member. Whether combinations are accepted is decided in the callee,
                // not here.
                hmeme.dwpxi(writer, (uyyoa)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(roxdq))
            {
                yfxoy.cwmlb(writer, (roxdq)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(nfsqg))
            {
                krskd.bbgwq(writer, (nfsqg)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(nwkvo))
            {
                iugay.kfpce(writer, (nwkvo)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(qfchy))
            {
                pzllp.zggfk(writer, (qfchy)(object)valueName);
                return;
            }

            // If the same enum type were tested twice in this chain, only the first of those
            // blocks could ever run. The return in the first block makes the second unreachable,
            // and no warning would point this out.
            if (valueName.GetType() == typeof(jmmvw))
            {
                rbtei.wlkuc(writer, (jmmvw)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(tcdeq))
            {
                sqbyu.pfmnm(writer, (tcdeq)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(sldnu))
            {
                ghepz.rfutu(writer, (sldnu)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(haayf))
            {
                gbxzk.xgfqs(writer, (haayf)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(gopxb))
            {
                geacg.helvl(writer, (gopxb)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(oiukf))
            {
                dhgnv.mxhbp(writer, (oiukf)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(nubeq))
            {
                zbywm.zrgmr(writer, (nubeq)(object)valueName);
                return;
            }

            // Passing a concrete enum where Enum is expected boxes it at the caller. Each branch
            // then unboxes a copy of that value, so nothing the callee does to its parameter
            // reaches the caller's variable.
            if (valueName.GetType() == typeof(ngupw))
            {
                jmixl.oworr(writer, (ngupw)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(kffbo))
            {
                nifbf.rfaeh(writer, (kffbo)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(fjjhk))
            {
                mmhxg.sggio(writer, (fjjhk)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(lcfrz))
            {
                ecqlt.mrsvw(writer, (lcfrz)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(ctgkl))
            {
                umzmy.hpwan(writer, (ctgkl)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(lvxwt))
            {
                oplij.xpvdj(writer, (lvxwt)(object)valueName);
                return;
            }

            // SensitivityChoicesType is the one listed type with a descriptive name. It goes
            // through the same exact-type test, unbox and forward as the rest, with no special
            // handling.
            if (valueName.GetType() == typeof(SensitivityChoicesType))
            {
                // Any exception thrown by a callee or by the XmlWriter, such as an
                // InvalidOperationException for writing in a state the writer rejects, propagates
                // unchanged because nothing here catches it. The writer may then hold whatever the
                // callee managed to write first.
                hpcqk.xtdjn(writer, (SensitivityChoicesType)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(mdspd))
            {
                hehjv.fkpig(writer, (mdspd)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(ogcvt))
            {
                imuji.wukar(writer, (ogcvt)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(qydis))
            {
                dychr.sqmju(writer, (qydis)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(qvgye))
            {
                prrej.niogt(writer, (qvgye)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(iedph))
            {
                dkkpw.kthuw(writer, (iedph)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(qzctg))
            {
                sdcgx.pscvd(writer, (qzctg)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(krvbs))
            {
                llyxl.ikqse(writer, (krvbs)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(hyzzy))
            {
                maxyn.cqdwl(writer, (hyzzy)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(nlcew))
            {
                vbuzw.bvksc(writer, (nlcew)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(cxcey))
            {
                knjbt.rnpim(writer, (cxcey)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(wtcsi))
            {
                gpgwj.fhkmj(writer, (wtcsi)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(idpwu))
            {
                agudv.kwjtx(writer, (idpwu)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(myuas))
            {
                vsosz.gukmi(writer, (myuas)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(garze))
            {
                illqs.kckbg(writer, (garze)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(kzdeu))
            {
                xwtmf.saugz(writer, (kzdeu)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(cvvlt))
            {
                ydzlr.swrah(writer, (cvvlt)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(oqabq))
            {
                thnli.dldhe(writer, (oqabq)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(lxneg))
            {
                uiqqg.ccxkz(writer, (lxneg)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(qebdf))
            {
                nmobq.edwjp(writer, (qebdf)(object)valueName);
                return;
            }

            // Position in the chain affects only cost. For example, a znbfy value fails the 39
            // tests above this one before it matches, while a ustrh value matches on the first
            // test.
            if (valueName.GetType() == typeof(znbfy))
            {
                winsl.viqte(writer, (znbfy)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(frftt))
            {
                xlues.ldybl(writer, (frftt)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(edlis))
            {
                vqhdl.tstqu(writer, (edlis)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(vzaxz))
            {
                ttoyf.dctvl(writer, (vzaxz)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(ftrnm))
            {
                afxyq.gqtyy(writer, (ftrnm)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(bfxcd))
            {
                jwkvw.whhqp(writer, (bfxcd)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(zfoab))
            {
                olcge.rwurg(writer, (zfoab)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(mmlgf))
            {
                pelut.hgloq(writer, (mmlgf)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(tmxca))
            {
                rlwcz.kvswa(writer, (tmxca)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(hwtug))
            {
                bevwa.stqgv(writer, (hwtug)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(aqngp))
            {
                xtrre.nuexk(writer, (aqngp)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(hafuv))
            {
                kwdas.dtyjv(writer, (hafuv)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(lvwmv))
            {
                insus.aqrxt(writer, (lvwmv)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(hbsnp))
            {
                rpimt.zgdfh(writer, (hbsnp)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(nalst))
            {
                spvyw.mqybc(writer, (nalst)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(qojvt))
            {
                deyvg.zgucw(writer, (qojvt)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(ubsxo))
            {
                labhc.ytotu(writer, (ubsxo)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(xsvrr))
            {
                ivbsx.xnrjt(writer, (xsvrr)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(jvdmu))
            {
                rikho.lzgim(writer, (jvdmu)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(npgoc))
            {
                hqlwu.mxdig(writer, (npgoc)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(ihvlk))
            {
                dzokr.ievdf(writer, (ihvlk)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(yeunz))
            {
                rqion.ryaia(writer, (yeunz)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(rogvv))
            {
                xepaa.fvffc(writer, (rogvv)(object)valueName);
                return;
            }

            // Worked example of the linear scan: the blocks are evenly spaced, so this test is the
            // 63rd. A gjihq value fails 62 earlier comparisons, matches here, calls its paired
            // method and returns.
            if (valueName.GetType() == typeof(gjihq))
            {
                nmwtb.zzhhl(writer, (gjihq)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(wqxcd))
            {
                etjxh.kknqk(writer, (wqxcd)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(iywdg))
            {
                iewid.qxoxg(writer, (iywdg)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(pyzom))
            {
                tozzw.fynlz(writer, (pyzom)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(afanr))
            {
                ncjcz.hmfys(writer, (afanr)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(ntuyu))
            {
                ulwnu.ucsjv(writer, (ntuyu)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(spmwy))
            {
                uosil.bkjto(writer, (spmwy)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(kvfmq))
            {
                szevk.uedfq(writer, (kvfmq)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(xjkks))
            {
                nzsbo.pavfh(writer, (xjkks)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(twdpw))
            {
                lazbz.vmqtr(writer, (twdpw)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(xaxnq))
            {
                ptqwe.aasxs(writer, (xaxnq)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(gzsto))
            {
                zzanq.bqvqw(writer, (gzsto)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(oxupv))
            {
                frpyg.ycedr(writer, (oxupv)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(pahzo))
            {
                lufzw.vwmnq(writer, (pahzo)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(sqrsr))
            {
                hdxkw.lapwa(writer, (sqrsr)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(hmqgb))
            {
                ohcey.syngh(writer, (hmqgb)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(qyhap))
            {
                juxkm.uxzho(writer, (qyhap)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(ugvpi))
            {
                lrwhp.wbhrz(writer, (ugvpi)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(gxdyh))
            {
                ltmnd.rhbip(writer, (gxdyh)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(asffd))
            {
                // Like every branch, this call receives the caller's writer object itself rather
                // than a wrapper. Settings fixed on that writer when it was created therefore
                // apply to everything the callee emits.
                bnvng.luash(writer, (asffd)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(fxmwq))
            {
                nlqgv.urdyd(writer, (fxmwq)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(stvrh))
            {
                upivv.aybsv(writer, (stvrh)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(swznq))
            {
                qzqgl.afopv(writer, (swznq)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(eooaz))
            {
                tpgks.psugm(writer, (eooaz)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(frzdr))
            {
                wulye.gyeiz(writer, (frzdr)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(icxds))
            {
                qlgyn.cqajw(writer, (icxds)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(wtcxl))
            {
                kjkvu.mvsgr(writer, (wtcxl)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(sxhjs))
            {
                ewnrh.uiajc(writer, (sxhjs)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(qenkv))
            {
                vimsw.jfmyu(writer, (qenkv)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(gnztc))
            {
                hjpct.tonct(writer, (gnztc)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(imvtb))
            {
                hvudc.yresf(writer, (imvtb)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(yetfa))
            {
                qzcob.udxff(writer, (yetfa)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(qfvof))
            {
                zzpci.jofqd(writer, (qfvof)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(vmczk))
            {
                lcwjl.ucncq(writer, (vmczk)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(lsfoh))
            {
                xbeqw.rwsoo(writer, (lsfoh)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(curly))
            {
                rffjr.ayyfm(writer, (curly)(object)valueName);
                return;
            }

            // The chain has no grouping by meaning or by name order, so lookup means searching for
            // the type name. Keeping each type in a single block is what guarantees one callee per
            // type.
            if (valueName.GetType() == typeof(dihrf))
            {
                cknnf.rfxet(writer, (dihrf)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(mgigx))
            {
                dvaba.euxcf(writer, (mgigx)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(lzyiw))
            {
                xpipn.weaxj(writer, (lzyiw)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(qmytp))
            {
                hzoqw.pilkz(writer, (qmytp)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(rcmye))
            {
                utcwq.xdfxq(writer, (rcmye)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(dbmit))
            {
                ptffs.jcbxh(writer, (dbmit)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(ntqyl))
            {
                dqtef.vmajq(writer, (ntqyl)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(ytlxx))
            {
                aphfw.fvyct(writer, (ytlxx)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(gkbwg))
            {
                tdkzs.trljp(writer, (gkbwg)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(icwni))
            {
                qpwfx.dzvll(writer, (icwni)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(vnvkw))
            {
                xmmdq.ucdxk(writer, (vnvkw)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(bvthn))
            {
                xnvuu.ujost(writer, (bvthn)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(rodvz))
            {
                itulg.nnbpl(writer, (rodvz)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(vsnbh))
            {
                jgcby.tkhgn(writer, (vsnbh)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(rlsqa))
            {
                vekkk.suivs(writer, (rlsqa)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(gadhs))
            {
                tdrfq.jccgv(writer, (gadhs)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(yynbs))
            {
                odvnd.pfbnp(writer, (yynbs)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(jdunh))
            {
                tvuye.qyjqo(writer, (jdunh)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(azmbt))
            {
                aocmk.weurd(writer, (azmbt)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(vzzev))
            {
                dkhgt.eiwmr(writer, (vzzev)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(aifcq))
            {
                hvkha.umbie(writer, (aifcq)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(bryxt))
            {
                hppbo.gvkwo(writer, (bryxt)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(wwdfq))
            {
                kfujc.siqww(writer, (wwdfq)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(qdfom))
            {
                ijfvt.bqdmx(writer, (qdfom)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(vstiq))
            {
                flvns.sbhyw(writer, (vstiq)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(mszmy))
            {
                hkmaa.idlua(writer, (mszmy)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(xoyhk))
            {
                iztre.jporc(writer, (xoyhk)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(slmnx))
            {
                dwabt.wbpmu(writer, (slmnx)(object)valueName);
                return;
            }

            if (valueName.GetType() == typeof(zbzjf))
            {
                qhziw.qqqls(writer, (zbzjf)(object)valueName);
                return;
            }

            // This is the last test in the chain, 128 comparisons counting this one. A value of
            // iwdxr reaches its method only after every earlier test fails, and any other unlisted
            // type ends the method here with nothing written.
            if (valueName.GetType() == typeof(iwdxr))
            {
                // Like the branches above it, this passes the unboxed value and the unchanged
                // writer to the paired method. The return that follows ends the method just as the
                // implicit end of the method would.
                frenb.mrzvj(writer, (iwdxr)(object)valueName);
                return;
            }
        }
    }
}
