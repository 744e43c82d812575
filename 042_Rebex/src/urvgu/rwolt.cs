/*
 * Routes a boxed enum value to the static method paired with its exact enum type, passing along
 * the XmlWriter it was given. The single method compares the value's runtime type against 128 enum
 * types in a fixed if/else chain. At the first match it unboxes the value to that type and calls
 * the paired helper with the same writer. Nothing is stored between calls, so the writer's current
 * position and any open elements are left to the caller, and the helper receives the writer
 * exactly as it arrived. A value whose type is missing from the chain causes no call and no error.
 */
using System;
using System.Xml;

namespace urvgu
{
    /// <summary>
    /// Has no fields and keeps no state, so concurrent calls share nothing through this class, and
    /// the order in which callers use it does not matter.
    /// </summary>
    internal class rwolt
    {
        /// <summary>
        /// Any enum reaches this method boxed, because the parameter type is System.Enum. The
        /// helper is chosen by exact Type equality rather than by is-checks. Since every enum is a
        /// sealed value type, a boxed value always reports its own enum type and never its
        /// underlying integer type, so at most one branch can match. The order of the branches
        /// therefore affects only how many comparisons run, not which helper is called. A null
        /// value throws NullReferenceException at the first GetType call, before the writer is
        /// touched. The writer itself is not checked here and is passed on as given.
        /// </summary>
        public static void wyole(XmlWriter writer, Enum value)
        {
            if (value.GetType() == typeof(zhgcu))
            {
                // zhgcu is tested first, so its values take a single comparison. The cast is an
                // unboxing conversion that cannot fail, because the runtime type was just
                // confirmed equal. A value of a different enum that happens to hold the same
                // number does not match this branch.
                bwiou.mtykx(writer, (zhgcu)value);
            }
            else if (value.GetType() == typeof(uursl))
            {
                zxbum.osthh(writer, (uursl)value);
            }
            else if (value.GetType() == typeof(pqfou))
            {
                wbpxp.plknt(writer, (pqfou)value);
            }
            else if (value.GetType() == typeof(owheg))
            {
                nzcyc.jfbui(writer, (owheg)value);
            }
            else if (value.GetType() == typeof(yglwk))
            {
                bedgc.aacme(writer, (yglwk)value);
            }
            else if (value.GetType() == typeof(cifoa))
            {
                adkxd.xbkmx(writer, (cifoa)value);
            }
            else if (value.GetType() == typeof(vgqtj))
            {
                // Worked example: a vgqtj value fails the tests against zhgcu, uursl, pqfou,
                // owheg, yglwk and cifoa, and matches on the seventh. It is unboxed and handed to
                // jyvre.anvtj. Because the chain uses else-if, no later test runs for it.
                jyvre.anvtj(writer, (vgqtj)value);
            }
            else if (value.GetType() == typeof(yuxte))
            {
                bagmi.rtngd(writer, (yuxte)value);
            }
            else if (value.GetType() == typeof(xoymy))
            {
                xkcyc.xnfec(writer, (xoymy)value);
            }
            else if (value.GetType() == typeof(ujpmy))
            {
                obnuf.lorao(writer, (ujpmy)value);
            }
            else if (value.GetType() == typeof(njovb))
            {
                puskm.nlcjx(writer, (njovb)value);
            }
            else if (value.GetType() == typeof(ncqnd))
            {
                xoplz.jvwge(writer, (ncqnd)value);
            }
            else if (value.GetType() == typeof(rzwsu))
            {
                aryag.kvmfa(writer, (rzwsu)value);
            }
            else if (value.GetType() == typeof(nqmkt))
            {
                bdmjg.kpwfz(writer, (nqmkt)value);
            }
            else if (value.GetType() == typeof(caomd))
            {
                smpdd.yshjn(writer, (caomd)value);
            }
            else if (value.GetType() == typeof(ncjls))
            {
                otfpv.aejwq(writer, (ncjls)value);
            }
            else if (value.GetType() == typeof(duskp))
            {
                cxszf.thjca(writer, (duskp)value);
            }
            else if (value.GetType() == typeof(hkjyy))
            {
                vmcrp.dgotw(writer, (hkjyy)value);
            }
            else if (value.GetType() == typeof(zywzm))
            {
                zsyhw.bebde(writer, (zywzm)value);
            }
            else if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType))
            {
                // This is the only type in the chain written with a full namespace,
                // Rebex.Exchange, rather than a bare name. It is matched and unboxed in the same
                // way as the others, and hcowr.caafh receives it.
                hcowr.caafh(writer, (Rebex.Exchange.SensitivityChoicesType)value);
            }
            else if (value.GetType() == typeof(gnieu))
            {
                aiili.txsxc(writer, (gnieu)value);
            }
            else if (value.GetType() == typeof(jlhvs))
            {
                dqlps.kbeur(writer, (jlhvs)value);
            }
            else if (value.GetType() == typeof(upvzf))
            {
                pcdao.kbmgn(writer, (upvzf)value);
            }
            else if (value.GetType() == typeof(zwnya))
            {
                ihvdr.wygpt(writer, (zwnya)value);
            }
            else if (value.GetType() == typeof(rmmcs))
            {
                wxioe.dufdt(writer, (rmmcs)value);
            }
            else if (value.GetType() == typeof(sprvg))
            {
                euxge.ekksx(writer, (sprvg)value);
            }
            else if (value.GetType() == typeof(nmkud))
            {
                ohxzk.dkjrf(writer, (nmkud)value);
            }
            else if (value.GetType() == typeof(muydy))
            {
                xpukb.oyjlj(writer, (muydy)value);
            }
            else if (value.GetType() == typeof(yaiai))
            {
                jikmq.jvjdl(writer, (yaiai)value);
            }
            else if (value.GetType() == typeof(blqet))
            {
                wglgv.eryxw(writer, (blqet)value);
            }
            else if (value.GetType() == typeof(tadkc))
            {
                doics.ckqnt(writer, (tadkc)value);
            }
            else if (value.GetType() == typeof(fwdmx))
            {
                szdcc.nrxgx(writer, (fwdmx)value);
            }
            else if (value.GetType() == typeof(ebdas))
            {
                tnsbn.gnogj(writer, (ebdas)value);
            }
            else if (value.GetType() == typeof(evruo))
            {
                // The match is on type, not on value. A number cast to an enum that names none of
                // its members still matches its enum's branch, and so does a combination of flags.
                // What such a value turns into is decided entirely inside the paired helper.
                lkleu.rkdom(writer, (evruo)value);
            }
            else if (value.GetType() == typeof(wayyo))
            {
                qsbtf.qmvrw(writer, (wayyo)value);
            }
            else if (value.GetType() == typeof(saiyg))
            {
                blrqx.aakmq(writer, (saiyg)value);
            }
            else if (value.GetType() == typeof(gfwqv))
            {
                guwwl.dasnx(writer, (gfwqv)value);
            }
            else if (value.GetType() == typeof(ndgpf))
            {
                wtuxr.fkyxr(writer, (ndgpf)value);
            }
            else if (value.GetType() == typeof(gntxz))
            {
                qsvyy.xjyje(writer, (gntxz)value);
            }
            else if (value.GetType() == typeof(jcwjr))
            {
                uixew.gbgva(writer, (jcwjr)value);
            }
            else if (value.GetType() == typeof(coojp))
            {
                eizrx.geegc(writer, (coojp)value);
            }
            else if (value.GetType() == typeof(wfjkf))
            {
                mwqsa.kiqxo(writer, (wfjkf)value);
            }
            else if (value.GetType() == typeof(usnsi))
            {
                mpwrl.sygkt(writer, (usnsi)value);
            }
            else if (value.GetType() == typeof(msmsn))
            {
                rofdw.aeksg(writer, (msmsn)value);
            }
            else if (value.GetType() == typeof(trwiq))
            {
                lcfxj.uvxpa(writer, (trwiq)value);
            }
            else if (value.GetType() == typeof(ljddn))
            {
                hdtdc.lkwcv(writer, (ljddn)value);
            }
            else if (value.GetType() == typeof(uztyq))
            {
                ccgsh.keahs(writer, (uztyq)value);
            }
            else if (value.GetType() == typeof(aofho))
            {
                // Value.GetType is evaluated again in every test, and the value is never changed
                // between tests. Evaluating one branch therefore cannot influence the next.
                dzxfu.aawhv(writer, (aofho)value);
            }
            else if (value.GetType() == typeof(nrsaq))
            {
                cscma.azosp(writer, (nrsaq)value);
            }
            else if (value.GetType() == typeof(vimvw))
            {
                kiixf.yxgmz(writer, (vimvw)value);
            }
            else if (value.GetType() == typeof(vlulw))
            {
                hkphn.wbxdi(writer, (vlulw)value);
            }
            else if (value.GetType() == typeof(ivxgy))
            {
                ralby.ydacw(writer, (ivxgy)value);
            }
            else if (value.GetType() == typeof(tewol))
            {
                dhhng.uvleh(writer, (tewol)value);
            }
            else if (value.GetType() == typeof(dermy))
            {
                vtezr.tijer(writer, (dermy)value);
            }
            else if (value.GetType() == typeof(jkseg))
            {
                krlic.szzgk(writer, (jkseg)value);
            }
            else if (value.GetType() == typeof(tvowc))
            {
                vrvvi.jbjmf(writer, (tvowc)value);
            }
            else if (value.GetType() == typeof(bietk))
            {
                vwvcp.ktita(writer, (bietk)value);
            }
            else if (value.GetType() == typeof(gqutt))
            {
                jfouj.hxnts(writer, (gqutt)value);
            }
            else if (value.GetType() == typeof(hlkdf))
            {
                bscye.rfouu(writer, (hlkdf)value);
            }
            else if (value.GetType() == typeof(bsdsk))
            {
                rceya.lflrz(writer, (bsdsk)value);
            }
            else if (value.GetType() == typeof(odtsy))
            {
                psljf.fokit(writer, (odtsy)value);
            }
            else if (value.GetType() == typeof(mithf))
            {
                cvhfe.yjxaa(writer, (mithf)value);
            }
            else if (value.GetType() == typeof(monjd))
            {
                nbwjk.bernh(writer, (monjd)value);
            }
            else if (value.GetType() == typeof(gltol))
            {
                // gltol is the 64th type tested, so one of its values passes through 63 failed
                // comparisons before gltol.bwltf is reached. Here smzkn.bwltf receives it. The
                // cost of dispatch grows linearly with a type's position in the chain.
                smzkn.bwltf(writer, (gltol)value);
            }
            else if (value.GetType() == typeof(lgwvq))
            {
                vkmpv.rtdvj(writer, (lgwvq)value);
            }
            else if (value.GetType() == typeof(pivwu))
            {
                pegxr.xedme(writer, (pivwu)value);
            }
            else if (value.GetType() == typeof(gjkyq))
            {
                mgpgd.nltbs(writer, (gjkyq)value);
            }
            else if (value.GetType() == typeof(rdmwi))
            {
                iioxb.rhvls(writer, (rdmwi)value);
            }
            else if (value.GetType() == typeof(cqltn))
            {
                vwwjt.eumaj(writer, (cqltn)value);
            }
            else if (value.GetType() == typeof(xpghb))
            {
                zjgkl.jxbjj(writer, (xpghb)value);
            }
            else if (value.GetType() == typeof(vhfhn))
            {
                cowgc.clewm(writer, (vhfhn)value);
            }
            else if (value.GetType() == typeof(zzqly))
            {
                eeaqy.grsly(writer, (zzqly)value);
            }
            else if (value.GetType() == typeof(fcffq))
            {
                xlxcu.tcvql(writer, (fcffq)value);
            }
            else if (value.GetType() == typeof(jyjlt))
            {
                bkhbv.sffks(writer, (jyjlt)value);
            }
            else if (value.GetType() == typeof(acssk))
            {
                fxxsm.kuxio(writer, (acssk)value);
            }
            else if (value.GetType() == typeof(zwdch))
            {
                wlety.bdabr(writer, (zwdch)value);
            }
            else if (value.GetType() == typeof(iesxj))
            {
                gtpfo.mkvnh(writer, (iesxj)value);
            }
            else if (value.GetType() == typeof(ccyia))
            {
                // Each helper call is the last thing that happens for a matched value. No
                // try/catch surrounds it, so any exception a helper throws reaches the caller
                // unchanged. Whatever the helper had already given to the writer before throwing
                // stays in the writer.
                gqfer.rjboo(writer, (ccyia)value);
            }
            else if (value.GetType() == typeof(nvsge))
            {
                alsfi.mritd(writer, (nvsge)value);
            }
            else if (value.GetType() == typeof(vutdh))
            {
                jxjkc.movlc(writer, (vutdh)value);
            }
            else if (value.GetType() == typeof(ejjrf))
            {
                elbit.skgea(writer, (ejjrf)value);
            }
            else if (value.GetType() == typeof(untgp))
            {
                kgcmo.pafqw(writer, (untgp)value);
            }
            else if (value.GetType() == typeof(jrzww))
            {
                ygdeq.cxyzs(writer, (jrzww)value);
            }
            else if (value.GetType() == typeof(gtrqo))
            {
                fybqa.gpexw(writer, (gtrqo)value);
            }
            else if (value.GetType() == typeof(lirhe))
            {
                chjmv.olrrd(writer, (lirhe)value);
            }
            else if (value.GetType() == typeof(ndihg))
            {
                uiwzm.pikhe(writer, (ndihg)value);
            }
            else if (value.GetType() == typeof(tnqgb))
            {
                oxyba.zkjkp(writer, (tnqgb)value);
            }
            else if (value.GetType() == typeof(trqau))
            {
                vlogy.bbnux(writer, (trqau)value);
            }
            else if (value.GetType() == typeof(krbes))
            {
                mqgue.nkszc(writer, (krbes)value);
            }
            else if (value.GetType() == typeof(kjopn))
            {
                rfjey.jkzcy(writer, (kjopn)value);
            }
            else if (value.GetType() == typeof(znzrx))
            {
                axzjt.ydsyz(writer, (znzrx)value);
            }
            else if (value.GetType() == typeof(sjpfa))
            {
                egdba.kaoei(writer, (sjpfa)value);
            }
            else if (value.GetType() == typeof(bxivx))
            {
                // If an enum type listed here is renamed or moved, its typeof must follow it. The
                // compiler enforces this, because typeof of an unknown name does not build, so a
                // stale entry cannot silently remain in the chain.
                bgpnc.ppijs(writer, (bxivx)value);
            }
            else if (value.GetType() == typeof(mqdit))
            {
                nznhf.azbpr(writer, (mqdit)value);
            }
            else if (value.GetType() == typeof(ojekh))
            {
                epqcr.pcalr(writer, (ojekh)value);
            }
            else if (value.GetType() == typeof(gxlcs))
            {
                pjook.wwzln(writer, (gxlcs)value);
            }
            else if (value.GetType() == typeof(fkfat))
            {
                fbros.bhozl(writer, (fkfat)value);
            }
            else if (value.GetType() == typeof(cebbt))
            {
                vuibd.fwawc(writer, (cebbt)value);
            }
            else if (value.GetType() == typeof(dywfa))
            {
                eejik.ophwa(writer, (dywfa)value);
            }
            else if (value.GetType() == typeof(edpvw))
            {
                omkqj.iwmvy(writer, (edpvw)value);
            }
            else if (value.GetType() == typeof(qfwqj))
            {
                umpgq.fwyuy(writer, (qfwqj)value);
            }
            else if (value.GetType() == typeof(jopgc))
            {
                gniok.kqzcf(writer, (jopgc)value);
            }
            else if (value.GetType() == typeof(rxfwq))
            {
                wejvs.etepl(writer, (rxfwq)value);
            }
            else if (value.GetType() == typeof(lhhpk))
            {
                yvdsm.kfpag(writer, (lhhpk)value);
            }
            else if (value.GetType() == typeof(kcffl))
            {
                oegcs.cxmsm(writer, (kcffl)value);
            }
            else if (value.GetType() == typeof(ephvy))
            {
                uzkfc.eguqw(writer, (ephvy)value);
            }
            else if (value.GetType() == typeof(wbyfa))
            {
                fkvhs.yrusu(writer, (wbyfa)value);
            }
            else if (value.GetType() == typeof(fwtpb))
            {
                // A newly added enum type needs its own branch somewhere in the chain. Its
                // position does not affect correctness, because exact type matches cannot overlap.
                // Without a branch, its values silently produce no output.
                aaxpg.grasm(writer, (fwtpb)value);
            }
            else if (value.GetType() == typeof(injct))
            {
                thcoq.xusas(writer, (injct)value);
            }
            else if (value.GetType() == typeof(lmoek))
            {
                qnusm.wzqra(writer, (lmoek)value);
            }
            else if (value.GetType() == typeof(qpots))
            {
                rvpto.oltli(writer, (qpots)value);
            }
            else if (value.GetType() == typeof(drwzy))
            {
                ehplo.ncgtu(writer, (drwzy)value);
            }
            else if (value.GetType() == typeof(pjkmp))
            {
                altfc.btnzu(writer, (pjkmp)value);
            }
            else if (value.GetType() == typeof(uggvg))
            {
                tuwwc.jzowg(writer, (uggvg)value);
            }
            else if (value.GetType() == typeof(lifgm))
            {
                lzaui.eofmh(writer, (lifgm)value);
            }
            else if (value.GetType() == typeof(uzyxv))
            {
                tlewm.slaee(writer, (uzyxv)value);
            }
            else if (value.GetType() == typeof(gkpve))
            {
                iyuos.sgryy(writer, (gkpve)value);
            }
            else if (value.GetType() == typeof(gzbdz))
            {
                rqfax.atcgh(writer, (gzbdz)value);
            }
            else if (value.GetType() == typeof(eamwg))
            {
                tqnhw.avxvj(writer, (eamwg)value);
            }
            else if (value.GetType() == typeof(quivl))
            {
                dptpt.wcykb(writer, (quivl)value);
            }
            else if (value.GetType() == typeof(xeklw))
            {
                bbnlu.ocpta(writer, (xeklw)value);
            }
            else if (value.GetType() == typeof(tdmle))
            {
                // Each branch must cast to the same type it tested. If the typeof and the cast
                // disagree, unboxing throws InvalidCastException at run time instead of calling a
                // helper.
                bxdud.hnbnj(writer, (tdmle)value);
            }
            else if (value.GetType() == typeof(qzhkt))
            {
                qvcec.mjbyt(writer, (qzhkt)value);
            }
            else if (value.GetType() == typeof(bvvnu))
            {
                dzxrw.eyeww(writer, (bvvnu)value);
            }
            else if (value.GetType() == typeof(gskdv))
            {
                niyik.xlknm(writer, (gskdv)value);
            }
            else if (value.GetType() == typeof(qgrlz))
            {
                ucoik.zhmlo(writer, (qgrlz)value);
            }
            else if (value.GetType() == typeof(twzsg))
            {
                xoumn.ixrzo(writer, (twzsg)value);
            }
            else if (value.GetType() == typeof(tzpzr))
            {
                // tzpzr is the 128th and last type, so its values fail all 127 earlier tests
                // first. No else follows this branch. Any other enum, including framework enums
                // such as System.DayOfWeek, falls off the end and the method returns without
                // writing, calling anything or throwing.
                wjjxp.erwci(writer, (tzpzr)value);
            }
        }
    }
}
