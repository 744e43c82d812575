/*
 * Writes an enum value to an XmlWriter by finding its exact runtime enum type and handing the
 * writer and the typed value to the one static helper paired with that type. It tests 128 enum
 * types in a fixed order, stops at the first match and returns at once. A value whose type matches
 * none of them is skipped: nothing is written and no error is raised. The class keeps no state, so
 * calls don't depend on each other or on their order. The writer is only passed along; what is
 * written and where the writer ends up come from the chosen helper.
 */
using System;
using System.Xml;
using Rebex;

namespace aodgs
{
    /// <summary>
    /// Holds only the static dispatcher below and has no fields, so concurrent calls share nothing
    /// through this class.
    /// </summary>
    internal class EnumValueWriter
    {
        /// <summary>
        /// The value must not be null, because the first check calls GetType on it and throws
        /// NullReferenceException before anything is written. The return type is void, so callers
        /// can't tell whether a branch matched and wrote output, or whether the value was skipped.
        /// </summary>
        public static void WriteValue(XmlWriter writer, Enum value)
        {
            // Enum types are sealed, so comparing Type objects with == here works the same as an
            // is-check. GetType on the boxed argument gives the declared enum type, not its
            // underlying integer type. So an enum whose underlying type is int never matches a
            // check meant for a different enum.
            if (value.GetType() == typeof(elmpk))
            {
                // The cast unboxes to the enum type the test just matched, so it can't fail here.
                // The helper gets its own copy of the value, and any change it makes to its
                // parameter doesn't reach the caller.
                tijmc.bcocj(writer, (elmpk)value);
                // Leaving here stops the remaining 127 checks from running. Each later check would
                // fail anyway, since every type in the chain is listed once.
                return;
            }
            // Each branch tests one type and calls one helper method, whose parameter has that
            // enum type. A helper whose parameter is some other enum type won't build with this
            // cast, because C# has no implicit conversion between two enum types.
            if (value.GetType() == typeof(qejzo))
            {
                flfqb.rvaqd(writer, (qejzo)value);
                return;
            }
            // All the tested types are different from each other, so reordering the branches
            // changes only how many comparisons run before a match, never which helper is called.
            if (value.GetType() == typeof(dfvxf))
            {
                whjpo.xzptp(writer, (dfvxf)value);
                return;
            }
            if (value.GetType() == typeof(bfgsw))
            {
                scjgr.wqerc(writer, (bfgsw)value);
                return;
            }
            if (value.GetType() == typeof(kuhqn))
            {
                lcpae.fgabw(writer, (kuhqn)value);
                return;
            }
            if (value.GetType() == typeof(nwxng))
            {
                vysls.jpewd(writer, (nwxng)value);
                return;
            }
            if (value.GetType() == typeof(jewxj))
            {
                htwpk.aaxqs(writer, (jewxj)value);
                return;
            }
            // For example, a vfipe value fails the seven checks above and matches on the eighth
            // test, so zdqjy.ryvwc receives it. The helpers tested before it are never touched.
            if (value.GetType() == typeof(vfipe))
            {
                zdqjy.ryvwc(writer, (vfipe)value);
                return;
            }
            if (value.GetType() == typeof(fhtid))
            {
                nsuwz.zcfes(writer, (fhtid)value);
                return;
            }
            if (value.GetType() == typeof(cabcr))
            {
                fdpdn.mmpxf(writer, (cabcr)value);
                return;
            }
            if (value.GetType() == typeof(fuqos))
            {
                yamew.ccchl(writer, (fuqos)value);
                return;
            }
            if (value.GetType() == typeof(tbzrs))
            {
                buson.umswj(writer, (tbzrs)value);
                return;
            }
            // GetType is called again in every branch. For the same argument it returns the same
            // Type object each time, so keeping it in a local would give the same results.
            if (value.GetType() == typeof(iifct))
            {
                gcqnc.fccje(writer, (iifct)value);
                return;
            }
            if (value.GetType() == typeof(czees))
            {
                jrdyc.bzwna(writer, (czees)value);
                return;
            }
            if (value.GetType() == typeof(laupz))
            {
                dqwee.aiwjm(writer, (laupz)value);
                return;
            }
            if (value.GetType() == typeof(hhluk))
            {
                mrvpw.mieep(writer, (hhluk)value);
                return;
            }
            if (value.GetType() == typeof(otlpi))
            {
                pzqtw.olwmw(writer, (otlpi)value);
                return;
            }
            if (value.GetType() == typeof(ewefm))
            {
                cspfd.umpux(writer, (ewefm)value);
                return;
            }
            if (value.GetType() == typeof(jhscl))
            {
                edmbr.ahvbb(writer, (jhscl)value);
                return;
            }
            // The global:: prefix resolves the name from the root namespace. A type or namespace
            // called Rebex declared inside aodgs therefore can't take the place of the intended
            // SensitivityChoicesType.
            if (value.GetType() == typeof(global::Rebex.Exchange.SensitivityChoicesType))
            {
                // The cast names the same fully qualified type as the test above it. If the type
                // is renamed or moved, both places must change together.
                rkggp.fwyes(writer, (global::Rebex.Exchange.SensitivityChoicesType)value);
                return;
            }
            if (value.GetType() == typeof(jboss))
            {
                dvzpk.yopqt(writer, (jboss)value);
                return;
            }
            if (value.GetType() == typeof(aruku))
            {
                caige.zpesl(writer, (aruku)value);
                return;
            }
            if (value.GetType() == typeof(uoxlh))
            {
                yeuvw.whskb(writer, (uoxlh)value);
                return;
            }
            if (value.GetType() == typeof(inezb))
            {
                siebc.yoyto(writer, (inezb)value);
                return;
            }
            // A number cast to an enum type keeps that type even if no named member has that
            // number. Such a value is still sent to the matching helper, unchanged, and that
            // helper decides how to write it.
            if (value.GetType() == typeof(tooip))
            {
                mtahu.mojmp(writer, (tooip)value);
                return;
            }
            if (value.GetType() == typeof(bdcrn))
            {
                rgfys.ebway(writer, (bdcrn)value);
                return;
            }
            if (value.GetType() == typeof(ruaum))
            {
                klyuu.hwnfv(writer, (ruaum)value);
                return;
            }
            if (value.GetType() == typeof(zbvpb))
            {
                pvcra.ftguo(writer, (zbvpb)value);
                return;
            }
            if (value.GetType() == typeof(rngkb))
            {
                xkwyu.bzudj(writer, (rngkb)value);
                return;
            }
            if (value.GetType() == typeof(nonod))
            {
                prwfl.fpblp(writer, (nonod)value);
                return;
            }
            if (value.GetType() == typeof(xgfvv))
            {
                nnjpo.kssng(writer, (xgfvv)value);
                return;
            }
            if (value.GetType() == typeof(eokzu))
            {
                rzmsl.qmjks(writer, (eokzu)value);
                return;
            }
            if (value.GetType() == typeof(reubi))
            {
                fequt.udubc(writer, (reubi)value);
                return;
            }
            if (value.GetType() == typeof(dyuwz))
            {
                dxeyu.bfowj(writer, (dyuwz)value);
                return;
            }
            // Nothing here checks whether the value is a defined member or a combination of bits.
            // Any value of a listed type goes to its helper as it is.
            if (value.GetType() == typeof(asaga))
            {
                pwvan.bvoeq(writer, (asaga)value);
                return;
            }
            if (value.GetType() == typeof(chrvn))
            {
                jqnfk.nrhgs(writer, (chrvn)value);
                return;
            }
            if (value.GetType() == typeof(xegbx))
            {
                qomay.gftrx(writer, (xegbx)value);
                return;
            }
            if (value.GetType() == typeof(xcotl))
            {
                vhain.gtetw(writer, (xcotl)value);
                return;
            }
            if (value.GetType() == typeof(kbkfu))
            {
                teyll.afvlj(writer, (kbkfu)value);
                return;
            }
            if (value.GetType() == typeof(bkrjq))
            {
                vpaan.vumyt(writer, (bkrjq)value);
                return;
            }
            if (value.GetType() == typeof(myrkd))
            {
                sykca.kpspf(writer, (myrkd)value);
                return;
            }
            if (value.GetType() == typeof(ptmso))
            {
                ydmor.pyreq(writer, (ptmso)value);
                return;
            }
            if (value.GetType() == typeof(rxwrn))
            {
                slgbc.dkonj(writer, (rxwrn)value);
                return;
            }
            if (value.GetType() == typeof(typgk))
            {
                jkgzl.qxfcd(writer, (typgk)value);
                return;
            }
            // This method itself never writes, flushes or closes the writer. Elements opened or
            // attributes started before the call stay as they were, unless the helper changes
            // them.
            if (value.GetType() == typeof(obqda))
            {
                phasw.aouqi(writer, (obqda)value);
                return;
            }
            if (value.GetType() == typeof(upidq))
            {
                cefav.atxeo(writer, (upidq)value);
                return;
            }
            if (value.GetType() == typeof(lsopf))
            {
                vpqdx.imvfl(writer, (lsopf)value);
                return;
            }
            if (value.GetType() == typeof(yahva))
            {
                cadks.kffiw(writer, (yahva)value);
                return;
            }
            if (value.GetType() == typeof(zscyu))
            {
                nnwou.sajnb(writer, (zscyu)value);
                return;
            }
            if (value.GetType() == typeof(gdhmc))
            {
                oalhc.ktpki(writer, (gdhmc)value);
                return;
            }
            if (value.GetType() == typeof(nyzrr))
            {
                ikbha.hptmm(writer, (nyzrr)value);
                return;
            }
            if (value.GetType() == typeof(aovtg))
            {
                bznzf.ylsrs(writer, (aovtg)value);
                return;
            }
            if (value.GetType() == typeof(asrlc))
            {
                eorvg.saecz(writer, (asrlc)value);
                return;
            }
            if (value.GetType() == typeof(zdrmx))
            {
                fvamv.xwolj(writer, (zdrmx)value);
                return;
            }
            // There is no try/catch, so an exception from a helper reaches the caller unchanged.
            // Any output that helper wrote before throwing stays in the writer.
            if (value.GetType() == typeof(pzppx))
            {
                cgfvw.aexcv(writer, (pzppx)value);
                return;
            }
            if (value.GetType() == typeof(appir))
            {
                pelei.ssjfg(writer, (appir)value);
                return;
            }
            if (value.GetType() == typeof(ugnhs))
            {
                pycdd.gtkdr(writer, (ugnhs)value);
                return;
            }
            if (value.GetType() == typeof(kinyq))
            {
                dwyqa.mvaii(writer, (kinyq)value);
                return;
            }
            if (value.GetType() == typeof(smzle))
            {
                hsbzo.cluoe(writer, (smzle)value);
                return;
            }
            if (value.GetType() == typeof(sswlg))
            {
                flxmk.aiqmf(writer, (sswlg)value);
                return;
            }
            if (value.GetType() == typeof(wccac))
            {
                btmfj.pvvux(writer, (wccac)value);
                return;
            }
            if (value.GetType() == typeof(pfdxs))
            {
                zfyem.khzek(writer, (pfdxs)value);
                return;
            }
            if (value.GetType() == typeof(tsohw))
            {
                mdbuy.gblsi(writer, (tsohw)value);
                return;
            }
            if (value.GetType() == typeof(obruo))
            {
                qqvno.yiccm(writer, (obruo)value);
                return;
            }
            // The Enum parameter accepts any enum, including types outside this chain such as
            // System.DayOfWeek. Those fall through every test and return with nothing written.
            if (value.GetType() == typeof(fcjzv))
            {
                kvowp.ayhzu(writer, (fcjzv)value);
                return;
            }
            if (value.GetType() == typeof(qruth))
            {
                wegfg.polrt(writer, (qruth)value);
                return;
            }
            if (value.GetType() == typeof(uzcpf))
            {
                rvczj.vkouk(writer, (uzcpf)value);
                return;
            }
            if (value.GetType() == typeof(fgolg))
            {
                dvscc.ejqvd(writer, (fgolg)value);
                return;
            }
            if (value.GetType() == typeof(zcksh))
            {
                hbqqm.oahcc(writer, (zcksh)value);
                return;
            }
            if (value.GetType() == typeof(rnajc))
            {
                uychs.dksur(writer, (rnajc)value);
                return;
            }
            if (value.GetType() == typeof(xbewj))
            {
                vtmrd.smtbk(writer, (xbewj)value);
                return;
            }
            if (value.GetType() == typeof(mifuh))
            {
                svktx.mlurh(writer, (mifuh)value);
                return;
            }
            if (value.GetType() == typeof(kussq))
            {
                yekxw.uigyi(writer, (kussq)value);
                return;
            }
            if (value.GetType() == typeof(kxqaj))
            {
                yhinb.fiyjo(writer, (kxqaj)value);
                return;
            }
            // A new enum type needs its own branch. Without one, its values are skipped silently,
            // because the method has no final branch that reports an unmatched type.
            if (value.GetType() == typeof(qyoov))
            {
                rzoxv.vdvch(writer, (qyoov)value);
                return;
            }
            if (value.GetType() == typeof(ccwbu))
            {
                focvn.puvla(writer, (ccwbu)value);
                return;
            }
            if (value.GetType() == typeof(mhmmz))
            {
                umapn.oxlvg(writer, (mhmmz)value);
                return;
            }
            if (value.GetType() == typeof(ohkco))
            {
                ekkrc.eiwka(writer, (ohkco)value);
                return;
            }
            if (value.GetType() == typeof(xvfmh))
            {
                mlrpb.ibwpw(writer, (xvfmh)value);
                return;
            }
            if (value.GetType() == typeof(kheln))
            {
                tclzy.xdlvf(writer, (kheln)value);
                return;
            }
            if (value.GetType() == typeof(dbkew))
            {
                cjsov.znbkv(writer, (dbkew)value);
                return;
            }
            if (value.GetType() == typeof(kchaj))
            {
                dqwgt.iytoc(writer, (kchaj)value);
                return;
            }
            if (value.GetType() == typeof(earvl))
            {
                igwkq.ghzex(writer, (earvl)value);
                return;
            }
            if (value.GetType() == typeof(tcwei))
            {
                xtwzs.cdatx(writer, (tcwei)value);
                return;
            }
            // A nullable enum that holds a value is boxed as the plain enum, so it matches the
            // same branch as a non-nullable value. A nullable holding no value becomes a null
            // reference and fails at the first GetType call.
            if (value.GetType() == typeof(efdks))
            {
                klzgx.riegi(writer, (efdks)value);
                return;
            }
            if (value.GetType() == typeof(iochm))
            {
                xtsix.rtheh(writer, (iochm)value);
                return;
            }
            if (value.GetType() == typeof(rvbkn))
            {
                zunnv.rsuxi(writer, (rvbkn)value);
                return;
            }
            if (value.GetType() == typeof(gdtto))
            {
                gnske.tmjqh(writer, (gdtto)value);
                return;
            }
            if (value.GetType() == typeof(bacid))
            {
                ugcxq.obrzk(writer, (bacid)value);
                return;
            }
            if (value.GetType() == typeof(xruhp))
            {
                eyytb.xijyp(writer, (xruhp)value);
                return;
            }
            if (value.GetType() == typeof(yofcs))
            {
                xlcps.miiks(writer, (yofcs)value);
                return;
            }
            if (value.GetType() == typeof(ramhm))
            {
                ltjtn.jfajn(writer, (ramhm)value);
                return;
            }
            if (value.GetType() == typeof(xkgrt))
            {
                daimf.euqjm(writer, (xkgrt)value);
                return;
            }
            if (value.GetType() == typeof(vgmhm))
            {
                asilb.naqfn(writer, (vgmhm)value);
                return;
            }
            // By the formula of one check every five lines starting from the first test, this is
            // the 95th comparison. A jkxnu value is therefore tested against 94 other types before
            // reaching raqgz.tygfu.
            if (value.GetType() == typeof(jkxnu))
            {
                raqgz.tygfu(writer, (jkxnu)value);
                return;
            }
            if (value.GetType() == typeof(akjpc))
            {
                mywxu.dksff(writer, (akjpc)value);
                return;
            }
            if (value.GetType() == typeof(gbfqq))
            {
                rrzdo.rehgp(writer, (gbfqq)value);
                return;
            }
            if (value.GetType() == typeof(acaqt))
            {
                zpkvh.wzvbv(writer, (acaqt)value);
                return;
            }
            if (value.GetType() == typeof(ssbkg))
            {
                mlvwm.zddnb(writer, (ssbkg)value);
                return;
            }
            if (value.GetType() == typeof(siojy))
            {
                qvmlh.mjxvs(writer, (siojy)value);
                return;
            }
            if (value.GetType() == typeof(ngilw))
            {
                psztb.uwuoy(writer, (ngilw)value);
                return;
            }
            if (value.GetType() == typeof(adwdy))
            {
                vtbmu.tcynq(writer, (adwdy)value);
                return;
            }
            if (value.GetType() == typeof(cdpdo))
            {
                ikzkq.fpcnj(writer, (cdpdo)value);
                return;
            }
            if (value.GetType() == typeof(dhoib))
            {
                byoep.klfpr(writer, (dhoib)value);
                return;
            }
            // If the same type were tested in two branches, only the earlier one would ever run,
            // because its return ends the method first.
            if (value.GetType() == typeof(szbfc))
            {
                xhhrl.fwmlr(writer, (szbfc)value);
                return;
            }
            if (value.GetType() == typeof(vhptx))
            {
                eesjr.byocu(writer, (vhptx)value);
                return;
            }
            if (value.GetType() == typeof(fpihu))
            {
                msqdx.ykvge(writer, (fpihu)value);
                return;
            }
            if (value.GetType() == typeof(movmy))
            {
                tmvhq.xpgry(writer, (movmy)value);
                return;
            }
            if (value.GetType() == typeof(mlfue))
            {
                xsxps.ndhfj(writer, (mlfue)value);
                return;
            }
            if (value.GetType() == typeof(eilkp))
            {
                ibgab.uprsh(writer, (eilkp)value);
                return;
            }
            if (value.GetType() == typeof(sejtr))
            {
                jbsbk.dnlsh(writer, (sejtr)value);
                return;
            }
            if (value.GetType() == typeof(zngdy))
            {
                kelid.wbabx(writer, (zngdy)value);
                return;
            }
            if (value.GetType() == typeof(yqcdo))
            {
                plche.lrizr(writer, (yqcdo)value);
                return;
            }
            if (value.GetType() == typeof(hahur))
            {
                jszoq.xajor(writer, (hahur)value);
                return;
            }
            // The order of checks is the only cost difference between types. Types tested near the
            // end pay for every earlier GetType call and comparison on each write.
            if (value.GetType() == typeof(glaba))
            {
                uxcua.halem(writer, (glaba)value);
                return;
            }
            if (value.GetType() == typeof(rjyjm))
            {
                dydkn.aklwb(writer, (rjyjm)value);
                return;
            }
            if (value.GetType() == typeof(eaang))
            {
                jptmk.vyrct(writer, (eaang)value);
                return;
            }
            if (value.GetType() == typeof(krrmh))
            {
                epbgg.zxngy(writer, (krrmh)value);
                return;
            }
            if (value.GetType() == typeof(yeqft))
            {
                ayxze.pixou(writer, (yeqft)value);
                return;
            }
            if (value.GetType() == typeof(wrqcx))
            {
                aumbj.fhvtl(writer, (wrqcx)value);
                return;
            }
            if (value.GetType() == typeof(ndxnq))
            {
                zdkmt.xcwnl(writer, (ndxnq)value);
                return;
            }
            if (value.GetType() == typeof(oetkx))
            {
                zfatq.zapgq(writer, (oetkx)value);
                return;
            }
            if (value.GetType() == typeof(lvdtl))
            {
                ivhmo.ozrfv(writer, (lvdtl)value);
                return;
            }
            if (value.GetType() == typeof(apivk))
            {
                dlabu.cnmbt(writer, (apivk)value);
                return;
            }
            // Each helper is called with the same writer instance this method received. So a
            // helper writes to the same output position the caller left the writer at.
            if (value.GetType() == typeof(enlxt))
            {
                yldki.pzpmm(writer, (enlxt)value);
                return;
            }
            if (value.GetType() == typeof(tsroh))
            {
                sxbfn.tohks(writer, (tsroh)value);
                return;
            }
            if (value.GetType() == typeof(hjivs))
            {
                bnriw.rujda(writer, (hjivs)value);
                return;
            }
            // This is the last of the 128 tests, so a boyuv value goes through 127 failed
            // comparisons first and has the longest path through the method.
            if (value.GetType() == typeof(boyuv))
            {
                ytbmh.hdmem(writer, (boyuv)value);
                // If this test also fails, control falls off the end of the method and returns.
                // The writer is left exactly as the caller passed it in.
                return;
            }
        }
    }
}
