/*
 * Writes an enum value to an XmlWriter by finding the helper that handles the value's exact
 * runtime type and passing it the writer and the unboxed value. WriteEnum is the only entry point
 * and holds no state, so calls need no order and the writer stays wherever the caller left it.
 * Each branch compares the boxed value's type with one enum type, casts, calls the helper and
 * returns, so at most one helper runs per call. If the value's type matches no branch, control
 * reaches the end of the chain and nothing is written.
 */
using System;
using System.Xml;

namespace sgekf
{
    /// <summary>
    /// Holds only the static dispatcher, so callers reach WriteEnum through the type name rather
    /// than through an instance.
    /// </summary>
    internal class EnumValueWriter
    {
        /// <summary>
        /// The parameter is System.Enum, so every enum value arrives boxed, and each branch must
        /// cast it back to its concrete type before the typed helper can take it. A null value
        /// throws NullReferenceException at the first GetType call, before the writer is touched.
        /// This method writes no element, attribute or text itself: all markup comes from the
        /// chosen helper, so the caller decides where in the document the value lands.
        /// </summary>
        public static void WriteEnum(global::System.Xml.XmlWriter writer, global::System.Enum value)
        {
            // The test is exact type equality rather than an is test, so only this enum type
            // matches; enum types are sealed, so no derived type can slip past. Combined flag
            // values and numbers outside the declared members still have this type and are passed
            // on unchanged, which leaves their handling to the helper.
            if (value.GetType() == typeof(sjqao))
            {
                // The cast unboxes the value and cannot fail here, because the type was just found
                // to be identical.
                kccfe.lickr(writer, (sjqao)value);
                // Returning at once skips the remaining tests. Without it, control would keep
                // testing every later type; none of them can match, but each costs one more
                // GetType call and comparison.
                return;
            }
            if (value.GetType() == typeof(tfndh))
            {
                yityc.tuagg(writer, (tfndh)value);
                return;
            }
            if (value.GetType() == typeof(keqsg))
            {
                wtrgf.tocwk(writer, (keqsg)value);
                return;
            }
            if (value.GetType() == typeof(snwqw))
            {
                dimzg.nnzbr(writer, (snwqw)value);
                return;
            }
            if (value.GetType() == typeof(feiux))
            {
                igvyj.lggij(writer, (feiux)value);
                return;
            }
            if (value.GetType() == typeof(aysrm))
            {
                huduo.wdeji(writer, (aysrm)value);
                return;
            }
            if (value.GetType() == typeof(byllw))
            {
                ebnwd.caxih(writer, (byllw)value);
                return;
            }
            if (value.GetType() == typeof(wcdqn))
            {
                esbsl.aoxxa(writer, (wcdqn)value);
                return;
            }
            if (value.GetType() == typeof(fzhmx))
            {
                prjgt.hmmwb(writer, (fzhmx)value);
                return;
            }
            // Each enum type is tested once and the types are distinct, so the branches never
            // overlap. Their order changes only how many comparisons a value goes through before
            // its match, never which helper runs.
            if (value.GetType() == typeof(efuym))
            {
                uwjgx.hftjg(writer, (efuym)value);
                return;
            }
            if (value.GetType() == typeof(wajxo))
            {
                zxotj.ktfym(writer, (wajxo)value);
                return;
            }
            if (value.GetType() == typeof(vofbg))
            {
                fwikp.uffbv(writer, (vofbg)value);
                return;
            }
            if (value.GetType() == typeof(fsaug))
            {
                codkm.dmfjo(writer, (fsaug)value);
                return;
            }
            if (value.GetType() == typeof(jmzfu))
            {
                zgwuu.jhvds(writer, (jmzfu)value);
                return;
            }
            if (value.GetType() == typeof(szkqm))
            {
                ggwdk.egkzh(writer, (szkqm)value);
                return;
            }
            if (value.GetType() == typeof(otjsv))
            {
                kwche.dlyqe(writer, (otjsv)value);
                return;
            }
            if (value.GetType() == typeof(vdbyq))
            {
                emcmt.lcnoe(writer, (vdbyq)value);
                return;
            }
            if (value.GetType() == typeof(eyyrs))
            {
                xytjg.mdmsx(writer, (eyyrs)value);
                return;
            }
            if (value.GetType() == typeof(hxzyx))
            {
                hwhuc.mrujb(writer, (hxzyx)value);
                return;
            }
            // This is the only branch that names its type with a full namespace,
            // Rebex.Exchange.SensitivityChoicesType. The global:: prefix starts the lookup at the
            // root namespace, so a type or namespace named Rebex nested under sgekf cannot capture
            // the name.
            if (value.GetType() == typeof(global::Rebex.Exchange.SensitivityChoicesType))
            {
                // The same full path is used in the cast, so the test and the unboxing refer to
                // the same type.
                zzgey.boylf(writer, (global::Rebex.Exchange.SensitivityChoicesType)value);
                return;
            }
            if (value.GetType() == typeof(nieby))
            {
                bgmkf.vdgyw(writer, (nieby)value);
                return;
            }
            if (value.GetType() == typeof(puwsi))
            {
                qcpli.dmhmq(writer, (puwsi)value);
                return;
            }
            if (value.GetType() == typeof(fyxlb))
            {
                hhfvf.thttt(writer, (fyxlb)value);
                return;
            }
            if (value.GetType() == typeof(lmazi))
            {
                zgiie.ttyri(writer, (lmazi)value);
                return;
            }
            if (value.GetType() == typeof(paayf))
            {
                tfoeo.rsuvd(writer, (paayf)value);
                return;
            }
            if (value.GetType() == typeof(tpadz))
            {
                jodeu.cxulu(writer, (tpadz)value);
                return;
            }
            if (value.GetType() == typeof(bzkaq))
            {
                jmysp.lxyzs(writer, (bzkaq)value);
                return;
            }
            if (value.GetType() == typeof(rdfpx))
            {
                nwoic.njygx(writer, (rdfpx)value);
                return;
            }
            // To support another enum type, add one more block of the same shape: compare, cast,
            // call its helper, return. If the return is left out, the output stays the same but
            // every later test still runs. If the block is left out, values of that type are
            // skipped without any error.
            if (value.GetType() == typeof(efnaa))
            {
                wqxpu.mahly(writer, (efnaa)value);
                return;
            }
            if (value.GetType() == typeof(mxtlr))
            {
                cccgn.bilua(writer, (mxtlr)value);
                return;
            }
            if (value.GetType() == typeof(ltepe))
            {
                oolse.fhrhy(writer, (ltepe)value);
                return;
            }
            if (value.GetType() == typeof(zmxij))
            {
                ylszw.rrnwk(writer, (zmxij)value);
                return;
            }
            if (value.GetType() == typeof(cmrch))
            {
                hwcgq.ypdss(writer, (cmrch)value);
                return;
            }
            if (value.GetType() == typeof(uhihs))
            {
                nqcwr.qcbzx(writer, (uhihs)value);
                return;
            }
            if (value.GetType() == typeof(tcwwq))
            {
                vkjoe.mmfvl(writer, (tcwwq)value);
                return;
            }
            if (value.GetType() == typeof(zfvot))
            {
                qkpik.bmpfb(writer, (zfvot)value);
                return;
            }
            if (value.GetType() == typeof(lfsic))
            {
                ehrhu.hoiab(writer, (lfsic)value);
                return;
            }
            if (value.GetType() == typeof(tmfnk))
            {
                wdidq.hypki(writer, (tmfnk)value);
                return;
            }
            // For example, a value of type vhzus fails the thirty-eight tests above, matches here,
            // is unboxed to vhzus and written by osrct.fgpvm, and the method then returns without
            // running any later test.
            if (value.GetType() == typeof(vhzus))
            {
                osrct.fgpvm(writer, (vhzus)value);
                return;
            }
            if (value.GetType() == typeof(isocw))
            {
                nrcxx.cdcno(writer, (isocw)value);
                return;
            }
            if (value.GetType() == typeof(xicem))
            {
                fizqz.optzd(writer, (xicem)value);
                return;
            }
            if (value.GetType() == typeof(neyjj))
            {
                ndgug.xeize(writer, (neyjj)value);
                return;
            }
            if (value.GetType() == typeof(bxzbx))
            {
                slihk.qcjun(writer, (bxzbx)value);
                return;
            }
            if (value.GetType() == typeof(hptgs))
            {
                azike.pyrgh(writer, (hptgs)value);
                return;
            }
            if (value.GetType() == typeof(mjaer))
            {
                jqocp.vxzph(writer, (mjaer)value);
                return;
            }
            if (value.GetType() == typeof(eaytt))
            {
                xdgmd.zlkid(writer, (eaytt)value);
                return;
            }
            if (value.GetType() == typeof(dxlma))
            {
                rcqeu.lwquh(writer, (dxlma)value);
                return;
            }
            if (value.GetType() == typeof(zzhmq))
            {
                hosht.fevrf(writer, (zzhmq)value);
                return;
            }
            if (value.GetType() == typeof(lkial))
            {
                epiba.ykupo(writer, (lkial)value);
                return;
            }
            if (value.GetType() == typeof(zrqvk))
            {
                vxgki.doxmy(writer, (zrqvk)value);
                return;
            }
            if (value.GetType() == typeof(jrstk))
            {
                tpmzz.ioiib(writer, (jrstk)value);
                return;
            }
            if (value.GetType() == typeof(tmdzx))
            {
                msnas.ktxvb(writer, (tmdzx)value);
                return;
            }
            if (value.GetType() == typeof(wyjaz))
            {
                khzit.deyjx(writer, (wyjaz)value);
                return;
            }
            if (value.GetType() == typeof(gdwxe))
            {
                wlgtz.ruugh(writer, (gdwxe)value);
                return;
            }
            if (value.GetType() == typeof(mdplk))
            {
                eslxn.cyykh(writer, (mdplk)value);
                return;
            }
            if (value.GetType() == typeof(ozjbn))
            {
                nrqvy.hlqya(writer, (ozjbn)value);
                return;
            }
            if (value.GetType() == typeof(utqyf))
            {
                pddng.uvtrp(writer, (utqyf)value);
                return;
            }
            if (value.GetType() == typeof(uzpkg))
            {
                neakp.ucxny(writer, (uzpkg)value);
                return;
            }
            // The search is linear. A value of this type pays for every comparison above it, which
            // here means fifty-nine GetType calls, counting its own.
            if (value.GetType() == typeof(ydvag))
            {
                ntccn.duerb(writer, (ydvag)value);
                return;
            }
            if (value.GetType() == typeof(tyuob))
            {
                ftmni.qsoja(writer, (tyuob)value);
                return;
            }
            if (value.GetType() == typeof(tpuwr))
            {
                scehb.fxlbg(writer, (tpuwr)value);
                return;
            }
            if (value.GetType() == typeof(aiile))
            {
                jlaoi.zzxxm(writer, (aiile)value);
                return;
            }
            if (value.GetType() == typeof(yszjw))
            {
                jhlvw.zbgpa(writer, (yszjw)value);
                return;
            }
            if (value.GetType() == typeof(ibzxs))
            {
                gskys.tkqlt(writer, (ibzxs)value);
                return;
            }
            if (value.GetType() == typeof(xlxba))
            {
                qfsxv.jpwki(writer, (xlxba)value);
                return;
            }
            if (value.GetType() == typeof(csbvh))
            {
                xwfzx.itzwk(writer, (csbvh)value);
                return;
            }
            if (value.GetType() == typeof(xsgbx))
            {
                qgdrg.qcsyn(writer, (xsgbx)value);
                return;
            }
            if (value.GetType() == typeof(ehhaw))
            {
                dxnhj.btoen(writer, (ehhaw)value);
                return;
            }
            // A helper's exception passes straight out of WriteEnum because nothing here catches
            // it. Anything the helper wrote to the writer before throwing stays there.
            if (value.GetType() == typeof(gepda))
            {
                evsee.racbr(writer, (gepda)value);
                return;
            }
            if (value.GetType() == typeof(hqwls))
            {
                obnvd.tvksz(writer, (hqwls)value);
                return;
            }
            if (value.GetType() == typeof(bhjur))
            {
                vtvtd.jhzgb(writer, (bhjur)value);
                return;
            }
            if (value.GetType() == typeof(fxeyt))
            {
                dtyyv.ycsqh(writer, (fxeyt)value);
                return;
            }
            if (value.GetType() == typeof(xvtqv))
            {
                akqzb.vehbw(writer, (xvtqv)value);
                return;
            }
            if (value.GetType() == typeof(lrjfb))
            {
                esply.kojqi(writer, (lrjfb)value);
                return;
            }
            if (value.GetType() == typeof(wztax))
            {
                ytbgp.zhtsa(writer, (wztax)value);
                return;
            }
            if (value.GetType() == typeof(evbfw))
            {
                snzry.lhzlh(writer, (evbfw)value);
                return;
            }
            if (value.GetType() == typeof(daoni))
            {
                gybda.jizxu(writer, (daoni)value);
                return;
            }
            if (value.GetType() == typeof(cbceo))
            {
                zatvp.ipufp(writer, (cbceo)value);
                return;
            }
            // Every helper receives the same writer instance, so its output goes into the caller's
            // open document at the current position. Nothing here flushes or closes the writer.
            if (value.GetType() == typeof(qnzyq))
            {
                gurbc.hlagg(writer, (qnzyq)value);
                return;
            }
            if (value.GetType() == typeof(nfnth))
            {
                ynzba.iqbwa(writer, (nfnth)value);
                return;
            }
            if (value.GetType() == typeof(ugddu))
            {
                lyvan.nknjh(writer, (ugddu)value);
                return;
            }
            if (value.GetType() == typeof(cwcaj))
            {
                nyzzm.xhyyu(writer, (cwcaj)value);
                return;
            }
            if (value.GetType() == typeof(hgvgj))
            {
                ooelt.bhdyz(writer, (hgvgj)value);
                return;
            }
            if (value.GetType() == typeof(fbgen))
            {
                kmeah.kklpt(writer, (fbgen)value);
                return;
            }
            if (value.GetType() == typeof(xhlhl))
            {
                mkxso.rqvkh(writer, (xhlhl)value);
                return;
            }
            if (value.GetType() == typeof(xajjs))
            {
                fkhku.kvolw(writer, (xajjs)value);
                return;
            }
            if (value.GetType() == typeof(dqugt))
            {
                ejuur.knrhm(writer, (dqugt)value);
                return;
            }
            if (value.GetType() == typeof(mzqrh))
            {
                dmimf.xrjwh(writer, (mzqrh)value);
                return;
            }
            // The writer is not checked for null here; it goes to the matched helper as is, and no
            // helper is reached when the value's type is unlisted.
            if (value.GetType() == typeof(fxegn))
            {
                vngpa.vcusm(writer, (fxegn)value);
                return;
            }
            if (value.GetType() == typeof(pcwuw))
            {
                fqflu.oqznz(writer, (pcwuw)value);
                return;
            }
            if (value.GetType() == typeof(xctjk))
            {
                klfuy.cwbuz(writer, (xctjk)value);
                return;
            }
            if (value.GetType() == typeof(xnbbh))
            {
                celds.vkkrr(writer, (xnbbh)value);
                return;
            }
            if (value.GetType() == typeof(prltt))
            {
                gukgr.sexmi(writer, (prltt)value);
                return;
            }
            if (value.GetType() == typeof(pyrdz))
            {
                ogdqn.demkc(writer, (pyrdz)value);
                return;
            }
            if (value.GetType() == typeof(iltxl))
            {
                lfbjy.krvjn(writer, (iltxl)value);
                return;
            }
            if (value.GetType() == typeof(qlizg))
            {
                ijsgl.opkus(writer, (qlizg)value);
                return;
            }
            if (value.GetType() == typeof(yimvs))
            {
                quiwd.mzgsb(writer, (yimvs)value);
                return;
            }
            if (value.GetType() == typeof(rsbvt))
            {
                fjihx.fiwat(writer, (rsbvt)value);
                return;
            }
            // The type in the test and the type in the cast must be the same. If a block tested
            // one enum and cast to another, the code would still compile, but unboxing would throw
            // InvalidCastException at run time.
            if (value.GetType() == typeof(dvqjo))
            {
                wtcxx.drncm(writer, (dvqjo)value);
                return;
            }
            if (value.GetType() == typeof(nphrf))
            {
                dlakw.ccarl(writer, (nphrf)value);
                return;
            }
            if (value.GetType() == typeof(zslhq))
            {
                karcc.svdaj(writer, (zslhq)value);
                return;
            }
            if (value.GetType() == typeof(qrpxl))
            {
                jmryp.qajrh(writer, (qrpxl)value);
                return;
            }
            if (value.GetType() == typeof(lhuvj))
            {
                veybv.dxxsd(writer, (lhuvj)value);
                return;
            }
            if (value.GetType() == typeof(rdbyd))
            {
                qdeik.ijhdv(writer, (rdbyd)value);
                return;
            }
            if (value.GetType() == typeof(wnoyo))
            {
                qcwcj.uxqdf(writer, (wnoyo)value);
                return;
            }
            if (value.GetType() == typeof(eyanu))
            {
                srtdx.hqipj(writer, (eyanu)value);
                return;
            }
            if (value.GetType() == typeof(nzgyd))
            {
                qwavt.hretv(writer, (nzgyd)value);
                return;
            }
            if (value.GetType() == typeof(bewfh))
            {
                cqkjl.ambop(writer, (bewfh)value);
                return;
            }
            // A value of type hersu fails the hundred and eight tests above, matches here, and is
            // written by ylwbm.slpot.
            if (value.GetType() == typeof(hersu))
            {
                ylwbm.slpot(writer, (hersu)value);
                return;
            }
            if (value.GetType() == typeof(esnyw))
            {
                oprzc.bikgr(writer, (esnyw)value);
                return;
            }
            if (value.GetType() == typeof(nrikb))
            {
                mwppz.axppc(writer, (nrikb)value);
                return;
            }
            if (value.GetType() == typeof(nmfqa))
            {
                oqyhy.xklrx(writer, (nmfqa)value);
                return;
            }
            if (value.GetType() == typeof(tpiuz))
            {
                nnpts.iybje(writer, (tpiuz)value);
                return;
            }
            if (value.GetType() == typeof(bnaoi))
            {
                fhqjd.atsfk(writer, (bnaoi)value);
                return;
            }
            if (value.GetType() == typeof(irvre))
            {
                csgza.lnyjv(writer, (irvre)value);
                return;
            }
            if (value.GetType() == typeof(duqux))
            {
                tqfjg.vrwoy(writer, (duqux)value);
                return;
            }
            if (value.GetType() == typeof(kgiob))
            {
                tvqlq.octyj(writer, (kgiob)value);
                return;
            }
            if (value.GetType() == typeof(uboyx))
            {
                fftsx.ghovh(writer, (uboyx)value);
                return;
            }
            // A value of this type has already failed more than a hundred comparisons before it
            // matches here.
            if (value.GetType() == typeof(ylzle))
            {
                jskch.byacx(writer, (ylzle)value);
                return;
            }
            if (value.GetType() == typeof(fimgc))
            {
                sjiwc.hitqk(writer, (fimgc)value);
                return;
            }
            if (value.GetType() == typeof(cqtqc))
            {
                hpxsa.ltdvj(writer, (cqtqc)value);
                return;
            }
            if (value.GetType() == typeof(jvizu))
            {
                srvoi.flyil(writer, (jvizu)value);
                return;
            }
            if (value.GetType() == typeof(uogko))
            {
                rbzmt.iwlyr(writer, (uogko)value);
                return;
            }
            if (value.GetType() == typeof(dxrfk))
            {
                nlsac.rykml(writer, (dxrfk)value);
                return;
            }
            if (value.GetType() == typeof(rdfao))
            {
                nkyna.eyrvt(writer, (rdfao)value);
                return;
            }
            if (value.GetType() == typeof(nnnsf))
            {
                cmtgu.bsbwj(writer, (nnnsf)value);
                return;
            }
            if (value.GetType() == typeof(oudjy))
            {
                iouqk.qcbmj(writer, (oudjy)value);
                return;
            }
            // This is the last test in the chain. A value of this type goes through every
            // comparison above before it matches, so it is the most expensive case to reach.
            if (value.GetType() == typeof(bgqqh))
            {
                // As in every other branch, the cast cannot fail because the type has just been
                // found to be identical.
                giftf.drrlq(writer, (bgqqh)value);
                // Control reaches here only when no branch matched. The value is then of an enum
                // type not listed above, and the method returns normally with nothing written and
                // no exception, so callers that need the output must pass only listed types.
                return;
            }
        }
    }
}
