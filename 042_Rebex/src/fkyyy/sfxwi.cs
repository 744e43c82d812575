/*
 * Routes a boxed enum value to a per-type static method, handing over the same XmlWriter together
 * with the value converted back to its own enum type. One static method compares the value's
 * runtime type against a fixed list of 128 enum types, Rebex.Exchange.SensitivityChoicesType among
 * them. On the first exact match it calls that type's partner method and returns at once. The
 * class holds no fields, so calls share no state through it and need no particular order. A value
 * whose type is in none of the branches passes through with no call made and no error raised.
 */
using System;
using System.Xml;
namespace fkyyy
{
    /// <summary>
    /// Contains only the one static dispatcher and no fields, so nothing here needs creating or
    /// resetting before use, and concurrent callers do not interfere through this class itself.
    /// </summary>
    internal class sfxwi
    {
        /// <summary>
        /// Takes the enum as System.Enum, so callers arrive with the value boxed. The method writes
        /// nothing to writer itself and does no null check on it, leaving all use of the writer to
        /// the called method. A null value fails at the first GetType call with a
        /// NullReferenceException before any branch runs. Exceptions raised inside a called method
        /// are not caught here and reach the caller unchanged.
        /// </summary>
        public static void puuos(XmlWriter writer, System.Enum value)
        {
            // Compares the exact runtime type with ==, so only a value whose type is precisely the
            // listed enum matches. Enum types cannot be derived from, so for any non-null value
            // this gives the same answer as an is test. GetType is evaluated again in every
            // condition, so a value matching the last branch causes 128 calls before its method
            // runs.
            if (value.GetType() == typeof(tehou))
            {
                // Casting to object and then to the enum unboxes the value back to its own type.
                // The unboxing cannot throw InvalidCastException, because the condition above has
                // just established that the boxed value's type is exactly this one. Every branch
                // below repeats the same pattern: exact type check, unboxing cast, call, return.
                fnbzt.hgxra(writer, (tehou)((object)value));
                // Returning here stops the chain, so at most one method is called per value. If
                // the same type appeared in two conditions, only the earlier branch would ever
                // run.
                return;
            }
            if (value.GetType() == typeof(wwvfn))
            {
                hksek.nevyc(writer, (wwvfn)((object)value));
                return;
            }
            if (value.GetType() == typeof(prmwr))
            {
                kavzz.aeqvn(writer, (prmwr)((object)value));
                return;
            }
            if (value.GetType() == typeof(kjbgg))
            {
                ymjfx.lkftg(writer, (kjbgg)((object)value));
                return;
            }
            // Worked example: a value of type yewdw fails the four comparisons above and matches
            // here as the fifth. It is unboxed and handed with the writer to bxrff.qjzwd, and the
            // method returns without evaluating any of the remaining conditions.
            if (value.GetType() == typeof(yewdw))
            {
                bxrff.qjzwd(writer, (yewdw)((object)value));
                return;
            }
            if (value.GetType() == typeof(mokse))
            {
                rwdnv.nuiei(writer, (mokse)((object)value));
                return;
            }
            if (value.GetType() == typeof(heppv))
            {
                tquxo.bhcve(writer, (heppv)((object)value));
                return;
            }
            if (value.GetType() == typeof(vubpx))
            {
                slhkb.hnsfh(writer, (vubpx)((object)value));
                return;
            }
            if (value.GetType() == typeof(jojih))
            {
                amhur.cpxzb(writer, (jojih)((object)value));
                return;
            }
            if (value.GetType() == typeof(gbfgm))
            {
                rqqhn.lcpvl(writer, (gbfgm)((object)value));
                return;
            }
            if (value.GetType() == typeof(hkare))
            {
                lnlhm.rpsbb(writer, (hkare)((object)value));
                return;
            }
            if (value.GetType() == typeof(koqxo))
            {
                qvdit.pnchc(writer, (koqxo)((object)value));
                return;
            }
            if (value.GetType() == typeof(ikubt))
            {
                bynpb.udqpm(writer, (ikubt)((object)value));
                return;
            }
            if (value.GetType() == typeof(pdjlz))
            {
                orpge.jazin(writer, (pdjlz)((object)value));
                return;
            }
            if (value.GetType() == typeof(wwjwd))
            {
                xmslf.amykg(writer, (wwjwd)((object)value));
                return;
            }
            if (value.GetType() == typeof(fmfvf))
            {
                cdzri.ovfai(writer, (fmfvf)((object)value));
                return;
            }
            if (value.GetType() == typeof(dabmp))
            {
                taeto.zwdcf(writer, (dabmp)((object)value));
                return;
            }
            if (value.GetType() == typeof(yssok))
            {
                slknu.afptn(writer, (yssok)((object)value));
                return;
            }
            if (value.GetType() == typeof(sptsy))
            {
                hhujb.zrenf(writer, (sptsy)((object)value));
                return;
            }
            // The global:: prefix makes the compiler resolve Rebex.Exchange.SensitivityChoicesType
            // from the root namespace, so an identifier named Rebex declared in an enclosing scope
            // cannot redirect the lookup. The typeof and the cast both use the same fully
            // qualified name, so the check and the unboxing refer to one type.
            if (value.GetType() == typeof(global::Rebex.Exchange.SensitivityChoicesType))
            {
                eeboc.rippb(writer, (global::Rebex.Exchange.SensitivityChoicesType)((object)value));
                return;
            }
            // The branches are independent, so their order changes only how many comparisons a
            // given type costs, not which method is chosen. A new enum needs its own branch
            // somewhere in this chain. Placing that branch before existing ones adds one
            // comparison to every type that follows it.
            if (value.GetType() == typeof(yaknt))
            {
                gmgrv.enujw(writer, (yaknt)((object)value));
                return;
            }
            if (value.GetType() == typeof(rwdqt))
            {
                nbzak.skrmn(writer, (rwdqt)((object)value));
                return;
            }
            if (value.GetType() == typeof(jvyzi))
            {
                zrilc.qyvig(writer, (jvyzi)((object)value));
                return;
            }
            if (value.GetType() == typeof(rppsc))
            {
                vpjtk.qemgj(writer, (rppsc)((object)value));
                return;
            }
            if (value.GetType() == typeof(vlibf))
            {
                iunoj.xrbxq(writer, (vlibf)((object)value));
                return;
            }
            if (value.GetType() == typeof(kualu))
            {
                hqxwk.kuohv(writer, (kualu)((object)value));
                return;
            }
            if (value.GetType() == typeof(mekoh))
            {
                pfqrw.hlbuu(writer, (mekoh)((object)value));
                return;
            }
            if (value.GetType() == typeof(cfgwf))
            {
                pprus.uvrat(writer, (cfgwf)((object)value));
                return;
            }
            if (value.GetType() == typeof(uoqgb))
            {
                symza.tbckg(writer, (uoqgb)((object)value));
                return;
            }
            if (value.GetType() == typeof(vhjng))
            {
                erfre.ricas(writer, (vhjng)((object)value));
                return;
            }
            if (value.GetType() == typeof(zzlxh))
            {
                hlxdo.fgsil(writer, (zzlxh)((object)value));
                return;
            }
            if (value.GetType() == typeof(jlfbp))
            {
                kcifr.oaswx(writer, (jlfbp)((object)value));
                return;
            }
            if (value.GetType() == typeof(myvmn))
            {
                vyrsj.pkygg(writer, (myvmn)((object)value));
                return;
            }
            if (value.GetType() == typeof(lxyrm))
            {
                hhxll.oldtv(writer, (lxyrm)((object)value));
                return;
            }
            if (value.GetType() == typeof(dcucd))
            {
                ivwsu.ejjtz(writer, (dcucd)((object)value));
                return;
            }
            if (value.GetType() == typeof(rhkfn))
            {
                hdefa.tkjag(writer, (rhkfn)((object)value));
                return;
            }
            if (value.GetType() == typeof(sozfj))
            {
                qyowh.gzflu(writer, (sozfj)((object)value));
                return;
            }
            if (value.GetType() == typeof(tydvk))
            {
                pmivm.gravb(writer, (tydvk)((object)value));
                return;
            }
            if (value.GetType() == typeof(xyzzb))
            {
                // The typeof and the cast in a branch must name the same enum. The compiler checks
                // only that the cast type fits the called method's parameter, so a mismatch
                // between typeof and cast would surface as an InvalidCastException at run time
                // rather than at compile time.
                semyv.boncd(writer, (xyzzb)((object)value));
                return;
            }
            if (value.GetType() == typeof(djglr))
            {
                agdhl.xxdkp(writer, (djglr)((object)value));
                return;
            }
            if (value.GetType() == typeof(mxouq))
            {
                amkgr.cemqu(writer, (mxouq)((object)value));
                return;
            }
            if (value.GetType() == typeof(iuhhy))
            {
                rgfip.uzboh(writer, (iuhhy)((object)value));
                return;
            }
            if (value.GetType() == typeof(rlzzj))
            {
                sdmsa.qhwvo(writer, (rlzzj)((object)value));
                return;
            }
            if (value.GetType() == typeof(uchlx))
            {
                decsj.pjosy(writer, (uchlx)((object)value));
                return;
            }
            if (value.GetType() == typeof(xtbyd))
            {
                gwjfq.hicjx(writer, (xtbyd)((object)value));
                return;
            }
            if (value.GetType() == typeof(pwpsr))
            {
                dovta.roxkl(writer, (pwpsr)((object)value));
                return;
            }
            if (value.GetType() == typeof(pytsd))
            {
                sfwrf.mhmdh(writer, (pytsd)((object)value));
                return;
            }
            if (value.GetType() == typeof(kehtr))
            {
                odiqc.zanxl(writer, (kehtr)((object)value));
                return;
            }
            if (value.GetType() == typeof(xyzou))
            {
                oxkze.rkhvx(writer, (xyzou)((object)value));
                return;
            }
            if (value.GetType() == typeof(bqajh))
            {
                wyqmz.jzemw(writer, (bqajh)((object)value));
                return;
            }
            if (value.GetType() == typeof(bycnr))
            {
                nerbf.mqffd(writer, (bycnr)((object)value));
                return;
            }
            if (value.GetType() == typeof(wlgzz))
            {
                maaqv.dvwir(writer, (wlgzz)((object)value));
                return;
            }
            if (value.GetType() == typeof(svswy))
            {
                fasim.rhtep(writer, (svswy)((object)value));
                return;
            }
            if (value.GetType() == typeof(flrbz))
            {
                vjjkv.mwzkx(writer, (flrbz)((object)value));
                return;
            }
            if (value.GetType() == typeof(andvd))
            {
                ovhva.nlruo(writer, (andvd)((object)value));
                return;
            }
            if (value.GetType() == typeof(nlvnm))
            {
                ppwnc.tbmdo(writer, (nlvnm)((object)value));
                return;
            }
            if (value.GetType() == typeof(fxvhd))
            {
                bjvia.meppw(writer, (fxvhd)((object)value));
                return;
            }
            if (value.GetType() == typeof(cismi))
            {
                wzlmn.mrpmm(writer, (cismi)((object)value));
                return;
            }
            // The value's numeric content plays no part in the choice. An undefined number or a
            // combination of members cast to one of these enums still matches by type and is
            // passed on unchanged, leaving any handling of such values to the called method.
            if (value.GetType() == typeof(nvfpw))
            {
                rpies.avzxd(writer, (nvfpw)((object)value));
                return;
            }
            if (value.GetType() == typeof(qwnuu))
            {
                hdpzb.dxolj(writer, (qwnuu)((object)value));
                return;
            }
            if (value.GetType() == typeof(waaue))
            {
                hzedp.ejbyk(writer, (waaue)((object)value));
                return;
            }
            if (value.GetType() == typeof(rudkt))
            {
                segvq.ubwrr(writer, (rudkt)((object)value));
                return;
            }
            if (value.GetType() == typeof(oubtv))
            {
                jqsvn.lreri(writer, (oubtv)((object)value));
                return;
            }
            // A value of type fdgiw reaches this match only after 63 failed comparisons, since
            // this is the 64th condition. The cost of dispatch grows linearly with a type's
            // position in the chain.
            if (value.GetType() == typeof(fdgiw))
            {
                yulkf.isxws(writer, (fdgiw)((object)value));
                return;
            }
            if (value.GetType() == typeof(hlvou))
            {
                xbrwt.nsqvx(writer, (hlvou)((object)value));
                return;
            }
            if (value.GetType() == typeof(negel))
            {
                smrnu.unmfb(writer, (negel)((object)value));
                return;
            }
            if (value.GetType() == typeof(erkws))
            {
                aoexl.wtfvd(writer, (erkws)((object)value));
                return;
            }
            if (value.GetType() == typeof(tiaqb))
            {
                flktl.gskox(writer, (tiaqb)((object)value));
                return;
            }
            if (value.GetType() == typeof(dllcu))
            {
                ywxtk.jzudg(writer, (dllcu)((object)value));
                return;
            }
            if (value.GetType() == typeof(gfsfq))
            {
                hreax.woujk(writer, (gfsfq)((object)value));
                return;
            }
            if (value.GetType() == typeof(btoyk))
            {
                nwkhw.bwncw(writer, (btoyk)((object)value));
                return;
            }
            if (value.GetType() == typeof(kdjmt))
            {
                fliti.wwbwm(writer, (kdjmt)((object)value));
                return;
            }
            if (value.GetType() == typeof(wqymc))
            {
                dsrvg.xgfbf(writer, (wqymc)((object)value));
                return;
            }
            if (value.GetType() == typeof(qctex))
            {
                eztua.eqcop(writer, (qctex)((object)value));
                return;
            }
            if (value.GetType() == typeof(iatuv))
            {
                oquzp.wvwjx(writer, (iatuv)((object)value));
                return;
            }
            if (value.GetType() == typeof(egexu))
            {
                qsuwt.kylpp(writer, (egexu)((object)value));
                return;
            }
            if (value.GetType() == typeof(ncjjh))
            {
                mvvuc.lyszc(writer, (ncjjh)((object)value));
                return;
            }
            if (value.GetType() == typeof(thplk))
            {
                kpcme.ieqyp(writer, (thplk)((object)value));
                return;
            }
            // A nullable enum passed as System.Enum is boxed as its underlying enum when it holds
            // a value, so it matches the branch for that enum. When it holds no value it arrives
            // as null and fails at the first GetType call, like any other null input.
            if (value.GetType() == typeof(ugrzw))
            {
                vbcuk.gomtj(writer, (ugrzw)((object)value));
                return;
            }
            if (value.GetType() == typeof(yiadq))
            {
                brknw.yqpts(writer, (yiadq)((object)value));
                return;
            }
            if (value.GetType() == typeof(utcgu))
            {
                xcxxd.vfhzi(writer, (utcgu)((object)value));
                return;
            }
            if (value.GetType() == typeof(hdiqe))
            {
                zhvbj.zmtqi(writer, (hdiqe)((object)value));
                return;
            }
            if (value.GetType() == typeof(dqeft))
            {
                apkak.valup(writer, (dqeft)((object)value));
                return;
            }
            if (value.GetType() == typeof(dnsbe))
            {
                wpcpi.sthgu(writer, (dnsbe)((object)value));
                return;
            }
            if (value.GetType() == typeof(fswgv))
            {
                azyrm.pfoor(writer, (fswgv)((object)value));
                return;
            }
            if (value.GetType() == typeof(enigd))
            {
                gvkyu.kurst(writer, (enigd)((object)value));
                return;
            }
            if (value.GetType() == typeof(gghxf))
            {
                aohfe.lbdbc(writer, (gghxf)((object)value));
                return;
            }
            if (value.GetType() == typeof(zzymx))
            {
                plgmr.ytlnj(writer, (zzymx)((object)value));
                return;
            }
            // Each called method receives exactly the writer passed in, so whatever element or
            // attribute is open on it at entry is the context that method works in. This
            // dispatcher neither opens nor closes anything around the call.
            if (value.GetType() == typeof(szguy))
            {
                hpwar.fahzc(writer, (szguy)((object)value));
                return;
            }
            if (value.GetType() == typeof(uafaz))
            {
                suzxi.agwvh(writer, (uafaz)((object)value));
                return;
            }
            if (value.GetType() == typeof(xhadr))
            {
                wchor.innym(writer, (xhadr)((object)value));
                return;
            }
            if (value.GetType() == typeof(lttlk))
            {
                gkebe.twhss(writer, (lttlk)((object)value));
                return;
            }
            if (value.GetType() == typeof(rrllc))
            {
                pgmmv.vkque(writer, (rrllc)((object)value));
                return;
            }
            if (value.GetType() == typeof(pmhdp))
            {
                qnjqz.hufbu(writer, (pmhdp)((object)value));
                return;
            }
            if (value.GetType() == typeof(gurec))
            {
                dlvym.fcvlf(writer, (gurec)((object)value));
                return;
            }
            if (value.GetType() == typeof(wtvqu))
            {
                cimzv.oudem(writer, (wtvqu)((object)value));
                return;
            }
            if (value.GetType() == typeof(qnhxb))
            {
                sylns.bahhq(writer, (qnhxb)((object)value));
                return;
            }
            if (value.GetType() == typeof(fkged))
            {
                pfgtv.ngzif(writer, (fkged)((object)value));
                return;
            }
            if (value.GetType() == typeof(paewh))
            {
                kdyvl.yhwuk(writer, (paewh)((object)value));
                return;
            }
            if (value.GetType() == typeof(qsshb))
            {
                pywgo.kbmkw(writer, (qsshb)((object)value));
                return;
            }
            if (value.GetType() == typeof(usjft))
            {
                fmlxc.udtxg(writer, (usjft)((object)value));
                return;
            }
            if (value.GetType() == typeof(ozrfq))
            {
                jdded.fbqya(writer, (ozrfq)((object)value));
                return;
            }
            if (value.GetType() == typeof(uycip))
            {
                fsiyu.zgsls(writer, (uycip)((object)value));
                return;
            }
            if (value.GetType() == typeof(ftmks))
            {
                ouogi.syqdt(writer, (ftmks)((object)value));
                return;
            }
            if (value.GetType() == typeof(mimqz))
            {
                kynon.qokjl(writer, (mimqz)((object)value));
                return;
            }
            if (value.GetType() == typeof(syvms))
            {
                bdmru.uafzj(writer, (syvms)((object)value));
                return;
            }
            if (value.GetType() == typeof(omgyv))
            {
                wpgbe.nthwu(writer, (omgyv)((object)value));
                return;
            }
            // An enum type missing from this list, including standard ones such as
            // System.DayOfWeek, matches no condition. Its value is then dropped silently, so a
            // caller cannot tell from this method whether anything was handed on.
            if (value.GetType() == typeof(ajwau))
            {
                anewz.mhthr(writer, (ajwau)((object)value));
                return;
            }
            if (value.GetType() == typeof(vinan))
            {
                gvqjr.vhspv(writer, (vinan)((object)value));
                return;
            }
            if (value.GetType() == typeof(nljmc))
            {
                mkabl.igfdi(writer, (nljmc)((object)value));
                return;
            }
            if (value.GetType() == typeof(gdxga))
            {
                bvilu.hcftd(writer, (gdxga)((object)value));
                return;
            }
            if (value.GetType() == typeof(bnptn))
            {
                rjfbv.oxugr(writer, (bnptn)((object)value));
                return;
            }
            if (value.GetType() == typeof(wszaq))
            {
                tisdx.cfbot(writer, (wszaq)((object)value));
                return;
            }
            if (value.GetType() == typeof(uftwz))
            {
                ffjyz.ztext(writer, (uftwz)((object)value));
                return;
            }
            if (value.GetType() == typeof(cvbol))
            {
                dpvbx.lziux(writer, (cvbol)((object)value));
                return;
            }
            if (value.GetType() == typeof(lhzml))
            {
                ixnss.oemwf(writer, (lhzml)((object)value));
                return;
            }
            if (value.GetType() == typeof(nfpeb))
            {
                jyisj.tyhpp(writer, (nfpeb)((object)value));
                return;
            }
            if (value.GetType() == typeof(vobpx))
            {
                gvivn.uridt(writer, (vobpx)((object)value));
                return;
            }
            if (value.GetType() == typeof(vwoeq))
            {
                uvuvx.vscaj(writer, (vwoeq)((object)value));
                return;
            }
            if (value.GetType() == typeof(vlwwp))
            {
                sojaw.eyhwd(writer, (vlwwp)((object)value));
                return;
            }
            if (value.GetType() == typeof(bbdxw))
            {
                mfami.hgzci(writer, (bbdxw)((object)value));
                return;
            }
            if (value.GetType() == typeof(xcmbc))
            {
                nspfv.gvxhl(writer, (xcmbc)((object)value));
                return;
            }
            if (value.GetType() == typeof(hgbwq))
            {
                hrtim.dlieg(writer, (hgbwq)((object)value));
                return;
            }
            if (value.GetType() == typeof(tmwni))
            {
                cgafb.dpooy(writer, (tmwni)((object)value));
                return;
            }
            if (value.GetType() == typeof(mcbuj))
            {
                bhjux.iuxip(writer, (mcbuj)((object)value));
                return;
            }
            if (value.GetType() == typeof(svpxd))
            {
                wyjod.hhppy(writer, (svpxd)((object)value));
                return;
            }
            if (value.GetType() == typeof(bfwyi))
            {
                rfnwy.jsupp(writer, (bfwyi)((object)value));
                return;
            }
            // This last condition is the 128th, so a jdeuk value is matched only after 127 failed
            // comparisons. When this condition also fails, control falls to the end of the method,
            // which returns normally with no method called and nothing passed to the writer.
            if (value.GetType() == typeof(jdeuk))
            {
                kghuu.fdxyn(writer, (jdeuk)((object)value));
                return;
            }
        }
    }
}
