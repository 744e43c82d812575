/*
 * Hands a boxed enum value and the caller's XmlWriter to the static routine written for that
 * value's exact enum type. Write tests the runtime type of the value against a fixed chain of enum
 * types, one after another. On the first exact match it unboxes the value, passes the writer and
 * the value to that type's routine on a separate class, and returns at once. The class keeps no
 * fields and no state between calls, so calls can be made in any order. A value whose type matches
 * none of the tests leaves the method without any routine being called.
 */
namespace aoeen
{
    using System.Xml;

    /// <summary>
    /// Has no fields and a single static member, so nothing here depends on creating an instance or
    /// on earlier calls.
    /// </summary>
    internal class EnumValueWriter
    {
        /// <summary>
        /// Callers pass any enum through the System.Enum parameter, so the value arrives boxed and
        /// the method must recover its concrete type at run time. value must not be null: the first
        /// test calls value.GetType(), which throws NullReferenceException before any routine runs.
        /// writer is not checked here and goes unchanged to whichever routine is chosen, so what a
        /// null writer does depends on that routine. The method never flushes, closes or otherwise
        /// touches the writer itself, so the writer stays owned by the caller.
        /// </summary>
        public static void Write(System.Xml.XmlWriter writer, System.Enum value)
        {
            // Matching uses == on Type objects, which is an exact comparison. Each test calls
            // value.GetType() again, and the tests run in source order. A value is therefore
            // compared with every type above its own before it matches; there are 128 type tests
            // in all.
            if (value.GetType() == typeof(rqctr))
            {
                // The cast through object unboxes the value to rqctr. The test just above proved
                // the boxed type is exactly rqctr, so this unbox cannot throw
                // InvalidCastException. The routine gets an unboxed copy, so it cannot change the
                // caller's boxed value.
                fpecc.rusnx(writer, (rqctr)(object)value);
                // Returning here stops the chain as soon as one routine has run. Without it, the
                // method would go on evaluating every later type test for a value that has already
                // been handled.
                return;
            }
            // Same shape as the branch above. Every branch passes the writer first and the unboxed
            // value second, so a new branch must keep that argument order to match the routines'
            // parameter lists.
            if (value.GetType() == typeof(iljlv))
            {
                qeoue.dileb(writer, (iljlv)(object)value);
                return;
            }
            // Dispatch depends only on the type, never on the numeric value. A combined or
            // undefined value such as (apexz)999 still has type apexz, so it reaches endkh.fjaof.
            // Any range checking is left to that routine.
            if (value.GetType() == typeof(apexz))
            {
                endkh.fjaof(writer, (apexz)(object)value);
                return;
            }
            if (value.GetType() == typeof(cofvr))
            {
                btikg.yjovy(writer, (cofvr)(object)value);
                return;
            }
            if (value.GetType() == typeof(zagsz))
            {
                ckvwi.xeema(writer, (zagsz)(object)value);
                return;
            }
            if (value.GetType() == typeof(lnisv))
            {
                cncve.nkukr(writer, (lnisv)(object)value);
                return;
            }
            if (value.GetType() == typeof(uffud))
            {
                tbpsq.mdlcb(writer, (uffud)(object)value);
                return;
            }
            // Where a type sits in the chain only changes how many comparisons run before it is
            // found, not which routine is chosen. A new branch can go anywhere, provided its type
            // is not already tested above it; a repeated test would be unreachable, because the
            // earlier one returns first.
            if (value.GetType() == typeof(jqkmq))
            {
                uymnd.bjmht(writer, (jqkmq)(object)value);
                return;
            }
            if (value.GetType() == typeof(zlajm))
            {
                uvkis.wzzuv(writer, (zlajm)(object)value);
                return;
            }
            if (value.GetType() == typeof(fdiby))
            {
                ildzg.ulfut(writer, (fdiby)(object)value);
                return;
            }
            if (value.GetType() == typeof(zibsv))
            {
                guptd.xoojd(writer, (zibsv)(object)value);
                return;
            }
            if (value.GetType() == typeof(dluvs))
            {
                ydhmz.spoae(writer, (dluvs)(object)value);
                return;
            }
            if (value.GetType() == typeof(vsjkz))
            {
                pouso.mbunp(writer, (vsjkz)(object)value);
                return;
            }
            if (value.GetType() == typeof(vuatm))
            {
                hhlky.bvltb(writer, (vuatm)(object)value);
                return;
            }
            // Worked example of the sequence: a boxed oudyx value fails the 14 tests above this
            // one, each making a fresh GetType() call, and then matches here on the 15th.
            if (value.GetType() == typeof(oudyx))
            {
                fgflt.ahwzv(writer, (oudyx)(object)value);
                return;
            }
            if (value.GetType() == typeof(lhfww))
            {
                alver.woqgb(writer, (lhfww)(object)value);
                return;
            }
            if (value.GetType() == typeof(oorqw))
            {
                ovfxh.txtuk(writer, (oorqw)(object)value);
                return;
            }
            if (value.GetType() == typeof(rjejv))
            {
                dzpnn.xzxqo(writer, (rjejv)(object)value);
                return;
            }
            if (value.GetType() == typeof(iqvpd))
            {
                xlson.evfua(writer, (iqvpd)(object)value);
                return;
            }
            // Rebex.Exchange.SensitivityChoicesType is the only type in the chain written with a
            // namespace other than aoeen. It is matched and unboxed exactly like the others, and
            // its value goes to ucvlr.rlypk together with the same writer.
            if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType))
            {
                ucvlr.rlypk(writer, (Rebex.Exchange.SensitivityChoicesType)(object)value);
                return;
            }
            if (value.GetType() == typeof(rmrmf))
            {
                dxudw.dddvi(writer, (rmrmf)(object)value);
                return;
            }
            if (value.GetType() == typeof(acujb))
            {
                exkfj.gpnkt(writer, (acujb)(object)value);
                return;
            }
            if (value.GetType() == typeof(hpgga))
            {
                crbbm.iddon(writer, (hpgga)(object)value);
                return;
            }
            if (value.GetType() == typeof(yoaax))
            {
                iatpz.zjkhn(writer, (yoaax)(object)value);
                return;
            }
            if (value.GetType() == typeof(iusdm))
            {
                kthdh.mcvyl(writer, (iusdm)(object)value);
                return;
            }
            if (value.GetType() == typeof(htabl))
            {
                plkxb.pdrih(writer, (htabl)(object)value);
                return;
            }
            if (value.GetType() == typeof(gdqlm))
            {
                ldyhp.ajwpk(writer, (gdqlm)(object)value);
                return;
            }
            if (value.GetType() == typeof(mihfs))
            {
                gifwq.wcarb(writer, (mihfs)(object)value);
                return;
            }
            // Each handler here is a static method on its own class, reached with no instance and
            // no extra arguments. Everything a routine needs must come from the writer and the
            // single enum value it is given.
            if (value.GetType() == typeof(zxuii))
            {
                bgnjm.cxwwy(writer, (zxuii)(object)value);
                return;
            }
            if (value.GetType() == typeof(gioah))
            {
                klaji.tmany(writer, (gioah)(object)value);
                return;
            }
            if (value.GetType() == typeof(irgfc))
            {
                xlfsk.rzxhp(writer, (irgfc)(object)value);
                return;
            }
            if (value.GetType() == typeof(giqnd))
            {
                atqij.lldav(writer, (giqnd)(object)value);
                return;
            }
            if (value.GetType() == typeof(krprv))
            {
                toevi.ghlnf(writer, (krprv)(object)value);
                return;
            }
            if (value.GetType() == typeof(bzakh))
            {
                voooa.xeker(writer, (bzakh)(object)value);
                return;
            }
            if (value.GetType() == typeof(kfwno))
            {
                iqtrk.uolqc(writer, (kfwno)(object)value);
                return;
            }
            if (value.GetType() == typeof(etojz))
            {
                mcfbk.mjjwd(writer, (etojz)(object)value);
                return;
            }
            if (value.GetType() == typeof(vnijc))
            {
                whbpu.dbjkk(writer, (vnijc)(object)value);
                return;
            }
            if (value.GetType() == typeof(tsnke))
            {
                expfs.reexq(writer, (tsnke)(object)value);
                return;
            }
            // Worked example from the middle of the chain: a boxed svbkl value fails the 38
            // earlier tests and matches on the 39th, so its routine irgqx.fmxwp is reached after
            // 39 GetType() calls.
            if (value.GetType() == typeof(svbkl))
            {
                irgqx.fmxwp(writer, (svbkl)(object)value);
                return;
            }
            if (value.GetType() == typeof(wwkqj))
            {
                evukk.hatzz(writer, (wwkqj)(object)value);
                return;
            }
            if (value.GetType() == typeof(gxonj))
            {
                hasui.mujhq(writer, (gxonj)(object)value);
                return;
            }
            if (value.GetType() == typeof(djlgo))
            {
                oalyo.wnbgz(writer, (djlgo)(object)value);
                return;
            }
            if (value.GetType() == typeof(nzavx))
            {
                euwbu.xqcbo(writer, (nzavx)(object)value);
                return;
            }
            if (value.GetType() == typeof(ehisp))
            {
                ufpzb.wzpyp(writer, (ehisp)(object)value);
                return;
            }
            if (value.GetType() == typeof(gkbik))
            {
                bxtnd.wveaq(writer, (gkbik)(object)value);
                return;
            }
            if (value.GetType() == typeof(opuuy))
            {
                gkwnp.aczpw(writer, (opuuy)(object)value);
                return;
            }
            if (value.GetType() == typeof(wwajz))
            {
                mvurg.rhhye(writer, (wwajz)(object)value);
                return;
            }
            if (value.GetType() == typeof(ynnne))
            {
                nbcci.yoovy(writer, (ynnne)(object)value);
                return;
            }
            // When this test fails, control falls straight through to the next if; no branch has
            // an else. Ordering and the early returns are the only things that keep more than one
            // routine from running for a single value.
            if (value.GetType() == typeof(udcml))
            {
                rajvj.eynjl(writer, (udcml)(object)value);
                return;
            }
            if (value.GetType() == typeof(vtzij))
            {
                qgfgl.lbptu(writer, (vtzij)(object)value);
                return;
            }
            if (value.GetType() == typeof(lullm))
            {
                nsppi.hbztq(writer, (lullm)(object)value);
                return;
            }
            if (value.GetType() == typeof(gkits))
            {
                uwgla.eusya(writer, (gkits)(object)value);
                return;
            }
            if (value.GetType() == typeof(ldwmq))
            {
                qvsrr.fzodf(writer, (ldwmq)(object)value);
                return;
            }
            if (value.GetType() == typeof(tvnbg))
            {
                ayvzz.yymdk(writer, (tvnbg)(object)value);
                return;
            }
            if (value.GetType() == typeof(gnqmf))
            {
                mrvle.omdpj(writer, (gnqmf)(object)value);
                return;
            }
            if (value.GetType() == typeof(rgxqi))
            {
                ujksa.lkxah(writer, (rgxqi)(object)value);
                return;
            }
            if (value.GetType() == typeof(cxhto))
            {
                tofyz.fpeye(writer, (cxhto)(object)value);
                return;
            }
            if (value.GetType() == typeof(hfsla))
            {
                ofuqy.ejdpi(writer, (hfsla)(object)value);
                return;
            }
            // Whatever the chosen routine leaves in the writer, such as an open element or pending
            // text, stays there when Write returns, because this method adds nothing before or
            // after the call.
            if (value.GetType() == typeof(eppjz))
            {
                sevzb.fetyh(writer, (eppjz)(object)value);
                return;
            }
            if (value.GetType() == typeof(npknj))
            {
                hhtrn.cehll(writer, (npknj)(object)value);
                return;
            }
            if (value.GetType() == typeof(zjybp))
            {
                xlpod.cweba(writer, (zjybp)(object)value);
                return;
            }
            if (value.GetType() == typeof(jnxms))
            {
                prapq.zyahc(writer, (jnxms)(object)value);
                return;
            }
            if (value.GetType() == typeof(rkrsx))
            {
                zxtxb.peozo(writer, (rkrsx)(object)value);
                return;
            }
            if (value.GetType() == typeof(rbckz))
            {
                fbmjn.oderr(writer, (rbckz)(object)value);
                return;
            }
            if (value.GetType() == typeof(giohh))
            {
                uorxf.ysaoo(writer, (giohh)(object)value);
                return;
            }
            if (value.GetType() == typeof(gvyyv))
            {
                fvggx.aioql(writer, (gvyyv)(object)value);
                return;
            }
            if (value.GetType() == typeof(lsqkp))
            {
                njgaj.hvnrg(writer, (lsqkp)(object)value);
                return;
            }
            if (value.GetType() == typeof(admir))
            {
                rdsjr.fkjqf(writer, (admir)(object)value);
                return;
            }
            // A boxed poopr value is compared 68 times without a match before succeeding here on
            // the 69th test. This is roughly the halfway point of the chain.
            if (value.GetType() == typeof(poopr))
            {
                vvdkk.fezmz(writer, (poopr)(object)value);
                return;
            }
            if (value.GetType() == typeof(silet))
            {
                ocril.okusz(writer, (silet)(object)value);
                return;
            }
            if (value.GetType() == typeof(wqqcv))
            {
                sbrsp.idpxr(writer, (wqqcv)(object)value);
                return;
            }
            if (value.GetType() == typeof(qzknb))
            {
                rcgzb.jumly(writer, (qzknb)(object)value);
                return;
            }
            if (value.GetType() == typeof(dcsdj))
            {
                pbclq.yhquf(writer, (dcsdj)(object)value);
                return;
            }
            if (value.GetType() == typeof(lqnug))
            {
                ljgpw.otxma(writer, (lqnug)(object)value);
                return;
            }
            if (value.GetType() == typeof(cfldh))
            {
                vkqhy.qymox(writer, (cfldh)(object)value);
                return;
            }
            if (value.GetType() == typeof(ncwdh))
            {
                vcwcm.jdtqd(writer, (ncwdh)(object)value);
                return;
            }
            if (value.GetType() == typeof(lpsvp))
            {
                rpzvx.polye(writer, (lpsvp)(object)value);
                return;
            }
            if (value.GetType() == typeof(ajvgu))
            {
                cfrek.omepr(writer, (ajvgu)(object)value);
                return;
            }
            // The unbox in each branch names the same type as its test. If a branch were edited so
            // the test and the cast named different enum types, the unbox would throw
            // InvalidCastException at run time, not at compile time.
            if (value.GetType() == typeof(ydsuc))
            {
                autai.tavfi(writer, (ydsuc)(object)value);
                return;
            }
            if (value.GetType() == typeof(onxoz))
            {
                biijw.donci(writer, (onxoz)(object)value);
                return;
            }
            if (value.GetType() == typeof(bdkqk))
            {
                txnau.rmssg(writer, (bdkqk)(object)value);
                return;
            }
            if (value.GetType() == typeof(okmxn))
            {
                fkjqv.osdcy(writer, (okmxn)(object)value);
                return;
            }
            if (value.GetType() == typeof(hsbdu))
            {
                shves.fizxc(writer, (hsbdu)(object)value);
                return;
            }
            if (value.GetType() == typeof(oldde))
            {
                ywqve.leitp(writer, (oldde)(object)value);
                return;
            }
            if (value.GetType() == typeof(xdkym))
            {
                cmeuc.ksrfu(writer, (xdkym)(object)value);
                return;
            }
            if (value.GetType() == typeof(wqxpd))
            {
                vgjdl.bxjaw(writer, (wqxpd)(object)value);
                return;
            }
            if (value.GetType() == typeof(mnkru))
            {
                enraq.epgtq(writer, (mnkru)(object)value);
                return;
            }
            if (value.GetType() == typeof(nsmgf))
            {
                sbtlh.arfgl(writer, (nsmgf)(object)value);
                return;
            }
            // Routines are chosen purely by position in this chain; no dictionary or lookup table
            // is used. A type is routed to a routine only where it is spelled out in one of these
            // tests.
            if (value.GetType() == typeof(lgnvo))
            {
                ejsho.zafww(writer, (lgnvo)(object)value);
                return;
            }
            if (value.GetType() == typeof(kjffa))
            {
                ikzlx.vmcag(writer, (kjffa)(object)value);
                return;
            }
            if (value.GetType() == typeof(hsgen))
            {
                lunvg.jibxh(writer, (hsgen)(object)value);
                return;
            }
            if (value.GetType() == typeof(szdwv))
            {
                clyhd.iiwtl(writer, (szdwv)(object)value);
                return;
            }
            if (value.GetType() == typeof(yssqd))
            {
                sngyn.txqkx(writer, (yssqd)(object)value);
                return;
            }
            if (value.GetType() == typeof(uqiio))
            {
                jvhpe.pbqld(writer, (uqiio)(object)value);
                return;
            }
            if (value.GetType() == typeof(ogydb))
            {
                ygyxs.opxff(writer, (ogydb)(object)value);
                return;
            }
            if (value.GetType() == typeof(gdtxr))
            {
                lhyqj.ecakr(writer, (gdtxr)(object)value);
                return;
            }
            if (value.GetType() == typeof(feqjg))
            {
                vehpc.zdyxr(writer, (feqjg)(object)value);
                return;
            }
            if (value.GetType() == typeof(quacf))
            {
                zdamn.vzlfe(writer, (quacf)(object)value);
                return;
            }
            // A boxed zclem value passes 98 failed comparisons before matching here on the 99th
            // test.
            if (value.GetType() == typeof(zclem))
            {
                omkdc.wpovb(writer, (zclem)(object)value);
                return;
            }
            if (value.GetType() == typeof(quoui))
            {
                yfvrr.qvlvy(writer, (quoui)(object)value);
                return;
            }
            if (value.GetType() == typeof(euuhj))
            {
                figcg.vfrxr(writer, (euuhj)(object)value);
                return;
            }
            if (value.GetType() == typeof(tznhh))
            {
                ghlpn.eonqq(writer, (tznhh)(object)value);
                return;
            }
            if (value.GetType() == typeof(bidpx))
            {
                njxvs.iaghk(writer, (bidpx)(object)value);
                return;
            }
            if (value.GetType() == typeof(ronsh))
            {
                nuwrd.quboj(writer, (ronsh)(object)value);
                return;
            }
            if (value.GetType() == typeof(ldfpo))
            {
                njnsh.swgfv(writer, (ldfpo)(object)value);
                return;
            }
            if (value.GetType() == typeof(yxezo))
            {
                ewzxx.qhxkj(writer, (yxezo)(object)value);
                return;
            }
            if (value.GetType() == typeof(onxet))
            {
                mlxnm.wvvqw(writer, (onxet)(object)value);
                return;
            }
            if (value.GetType() == typeof(nvyyk))
            {
                rskkl.qhrwj(writer, (nvyyk)(object)value);
                return;
            }
            // An exception thrown by a chosen routine propagates out of Write unchanged, because
            // no branch catches anything. The return after that call is then never reached.
            if (value.GetType() == typeof(zqkhu))
            {
                ioknn.guxfo(writer, (zqkhu)(object)value);
                return;
            }
            if (value.GetType() == typeof(ixtfl))
            {
                aoqff.xgwha(writer, (ixtfl)(object)value);
                return;
            }
            if (value.GetType() == typeof(lpdil))
            {
                dgqlw.ifrtq(writer, (lpdil)(object)value);
                return;
            }
            if (value.GetType() == typeof(grbmy))
            {
                datio.pdqfa(writer, (grbmy)(object)value);
                return;
            }
            if (value.GetType() == typeof(sjpch))
            {
                hirva.qzahl(writer, (sjpch)(object)value);
                return;
            }
            if (value.GetType() == typeof(zahyn))
            {
                lbrsm.juyie(writer, (zahyn)(object)value);
                return;
            }
            if (value.GetType() == typeof(eqvpf))
            {
                mluti.lgfth(writer, (eqvpf)(object)value);
                return;
            }
            if (value.GetType() == typeof(wgpiv))
            {
                ocbvw.kjjhy(writer, (wgpiv)(object)value);
                return;
            }
            if (value.GetType() == typeof(dfjyd))
            {
                bhulo.rahua(writer, (dfjyd)(object)value);
                return;
            }
            if (value.GetType() == typeof(xvzys))
            {
                qtsqk.hzrrn(writer, (xvzys)(object)value);
                return;
            }
            // Only the first matching branch does any work. For a value of type tqntt, all
            // branches below this one are skipped by the return that follows the call to
            // ymkaf.lhcol.
            if (value.GetType() == typeof(tqntt))
            {
                ymkaf.lhcol(writer, (tqntt)(object)value);
                return;
            }
            if (value.GetType() == typeof(mvxpb))
            {
                kiudg.mwayb(writer, (mvxpb)(object)value);
                return;
            }
            if (value.GetType() == typeof(ijqit))
            {
                ucpcm.kkzhu(writer, (ijqit)(object)value);
                return;
            }
            if (value.GetType() == typeof(xbhwa))
            {
                bbymg.ymiip(writer, (xbhwa)(object)value);
                return;
            }
            if (value.GetType() == typeof(mkftn))
            {
                yclwt.fulmb(writer, (mkftn)(object)value);
                return;
            }
            if (value.GetType() == typeof(izifc))
            {
                fqoyy.oisiu(writer, (izifc)(object)value);
                return;
            }
            if (value.GetType() == typeof(wpzwo))
            {
                lvrsh.znerg(writer, (wpzwo)(object)value);
                return;
            }
            if (value.GetType() == typeof(wlbtu))
            {
                axexi.apslz(writer, (wlbtu)(object)value);
                return;
            }
            if (value.GetType() == typeof(nkmfd))
            {
                pnwax.vtpnz(writer, (nkmfd)(object)value);
                return;
            }
            // Last test in the chain: a value of type acius matches only after all 127 earlier
            // comparisons have failed.
            if (value.GetType() == typeof(acius))
            {
                // As in every branch, the unbox here cannot fail, because the exact type was
                // confirmed on the line above.
                wqiqi.hxjue(writer, (acius)(object)value);
                // If control passes this point, no test matched. The method then ends normally: no
                // routine is called, nothing reaches the writer, and no exception reports the
                // miss. An enum type that has no branch here is therefore silently skipped by
                // Write.
                return;
            }
        }
    }
}
