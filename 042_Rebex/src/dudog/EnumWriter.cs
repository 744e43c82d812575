/*
 * Sends a boxed enum value to the writer routine for its exact runtime type, so a caller holding
 * only a System.Enum reference can write any supported enum to an XmlWriter through one entry
 * point. WriteEnum compares value.GetType() against each supported enum type in turn. On the first
 * match it unboxes the value with a cast and passes it, with the same writer, to that type's
 * static writer method. The class keeps no state, and all output goes through the caller's writer.
 * An enum type with no branch falls through the whole chain and leaves the writer untouched.
 */
using System;
using System.Xml;

namespace dudog
{
    // Methods for serializing enum values.
    class EnumWriter
    {
        /// <summary>
        /// Passes the caller's writer on unchanged, so the chosen routine writes wherever the
        /// caller left the writer, inside any element or attribute already opened. A null value
        /// fails at the first GetType call with a NullReferenceException, before anything is
        /// written. The method returns nothing and does not report whether a branch matched, so a
        /// caller cannot tell a skipped value from a written one. To support a new enum type, add a
        /// branch that pairs its typeof with its writer routine.
        /// </summary>
        public static void WriteEnum(XmlWriter writer, Enum value)
        {
            // Matching uses exact Type equality rather than is-checks. Enum types are sealed, so
            // the two tests agree here, and at most one branch runs for any value. The cast in
            // each branch unboxes the System.Enum to its concrete type and cannot fail, because
            // that branch is entered only when the runtime type is exactly that type. Checks run
            // top to bottom, so a type near the end of the chain pays one comparison for every
            // branch above it; the order has no other effect. The numeric value plays no part in
            // choosing a branch; only the type does.
            if (value.GetType() == typeof(pzrfa))
                ubsax.uqntk(writer, (pzrfa)value);
            else if (value.GetType() == typeof(wyywl))
                psbxd.pzloh(writer, (wyywl)value);
            else if (value.GetType() == typeof(gszge))
                kemrg.mopup(writer, (gszge)value);
            else if (value.GetType() == typeof(ppmsg))
                tzsci.qdron(writer, (ppmsg)value);
            else if (value.GetType() == typeof(knuqq))
                nqqho.vnsdt(writer, (knuqq)value);
            else if (value.GetType() == typeof(fsiuw))
                kkzul.dvwse(writer, (fsiuw)value);
            else if (value.GetType() == typeof(wuqbj))
                wlmre.nzomc(writer, (wuqbj)value);
            else if (value.GetType() == typeof(vkipr))
                vzphd.dyvca(writer, (vkipr)value);
            else if (value.GetType() == typeof(lehft))
                qwdnk.eypal(writer, (lehft)value);
            else if (value.GetType() == typeof(zbdmr))
                vukjr.zgwrl(writer, (zbdmr)value);
            else if (value.GetType() == typeof(kpdep))
                hjvka.nhvjr(writer, (kpdep)value);
            else if (value.GetType() == typeof(dpzpt))
                codvt.bnyca(writer, (dpzpt)value);
            else if (value.GetType() == typeof(reift))
                uamny.zdllu(writer, (reift)value);
            else if (value.GetType() == typeof(iurcz))
                dhxnq.nzgce(writer, (iurcz)value);
            else if (value.GetType() == typeof(qtiyu))
                bvxjw.jocfi(writer, (qtiyu)value);
            else if (value.GetType() == typeof(fwtxk))
                ggyqx.jhbpn(writer, (fwtxk)value);
            else if (value.GetType() == typeof(rrzzk))
                ozvuq.ztuka(writer, (rrzzk)value);
            else if (value.GetType() == typeof(khuql))
                venre.cgcnu(writer, (khuql)value);
            else if (value.GetType() == typeof(zesji))
                psnik.spsgv(writer, (zesji)value);
            else if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType))
                bsyhf.ifilo(writer, (Rebex.Exchange.SensitivityChoicesType)value);
            else if (value.GetType() == typeof(csfeo))
                ritrr.nhhli(writer, (csfeo)value);
            else if (value.GetType() == typeof(kjcfs))
                tsszh.riorm(writer, (kjcfs)value);
            else if (value.GetType() == typeof(pwzcl))
                yqqty.wybrs(writer, (pwzcl)value);
            else if (value.GetType() == typeof(zkgrv))
                pbndx.reqzq(writer, (zkgrv)value);
            else if (value.GetType() == typeof(axrdg))
                opqfv.jubvp(writer, (axrdg)value);
            else if (value.GetType() == typeof(hieol))
                niiqw.wqlib(writer, (hieol)value);
            else if (value.GetType() == typeof(zlidl))
                ealge.cwswn(writer, (zlidl)value);
            else if (value.GetType() == typeof(aauxw))
                epcln.uleqr(writer, (aauxw)value);
            else if (value.GetType() == typeof(jblgz))
                revuz.vvjnf(writer, (jblgz)value);
            else if (value.GetType() == typeof(hdhjw))
                izlyr.ormng(writer, (hdhjw)value);
            else if (value.GetType() == typeof(krlyv))
                eevmu.wohjr(writer, (krlyv)value);
            else if (value.GetType() == typeof(kronr))
                wvean.izxkn(writer, (kronr)value);
            else if (value.GetType() == typeof(hvupq))
                csuor.ptnua(writer, (hvupq)value);
            else if (value.GetType() == typeof(xxryn))
                vvyyf.wvdkk(writer, (xxryn)value);
            else if (value.GetType() == typeof(dyern))
                nybqr.yyorl(writer, (dyern)value);
            else if (value.GetType() == typeof(xbqme))
                llgam.knbkj(writer, (xbqme)value);
            else if (value.GetType() == typeof(jzxlt))
                kbyib.jfvce(writer, (jzxlt)value);
            else if (value.GetType() == typeof(mmoxq))
                ibjgr.gdylj(writer, (mmoxq)value);
            else if (value.GetType() == typeof(evzil))
                qawlz.cyazp(writer, (evzil)value);
            else if (value.GetType() == typeof(lycmo))
                pqtzm.pqtoj(writer, (lycmo)value);
            else if (value.GetType() == typeof(najvp))
                vtjba.exwij(writer, (najvp)value);
            else if (value.GetType() == typeof(prnit))
                ugwbs.xvxaa(writer, (prnit)value);
            else if (value.GetType() == typeof(rbwbp))
                laktd.sthgl(writer, (rbwbp)value);
            else if (value.GetType() == typeof(uvqnl))
                iwesx.ijoke(writer, (uvqnl)value);
            else if (value.GetType() == typeof(doczw))
                hcnxd.kwtub(writer, (doczw)value);
            else if (value.GetType() == typeof(wxgha))
                peujn.yaeke(writer, (wxgha)value);
            else if (value.GetType() == typeof(bhqrw))
                aezmx.kfmmj(writer, (bhqrw)value);
            else if (value.GetType() == typeof(jdfvi))
                xuvwm.pjdvv(writer, (jdfvi)value);
            else if (value.GetType() == typeof(sqxew))
                njqfs.uufav(writer, (sqxew)value);
            else if (value.GetType() == typeof(usfpb))
                znsdr.gltca(writer, (usfpb)value);
            else if (value.GetType() == typeof(fqdmr))
                sbxsp.ydgci(writer, (fqdmr)value);
            else if (value.GetType() == typeof(iizle))
                babsr.wrgis(writer, (iizle)value);
            else if (value.GetType() == typeof(ofhys))
                xqxjk.zlvkn(writer, (ofhys)value);
            else if (value.GetType() == typeof(ilxgx))
                lxanl.rbcdq(writer, (ilxgx)value);
            else if (value.GetType() == typeof(xjoys))
                fxxvq.jgdab(writer, (xjoys)value);
            else if (value.GetType() == typeof(isftv))
                qanpi.gmxyf(writer, (isftv)value);
            else if (value.GetType() == typeof(wznnd))
                zzwsu.dnfpw(writer, (wznnd)value);
            else if (value.GetType() == typeof(iwmoc))
                nbnwj.rgxwz(writer, (iwmoc)value);
            else if (value.GetType() == typeof(lqkhl))
                ikwhb.ufkws(writer, (lqkhl)value);
            else if (value.GetType() == typeof(odoap))
                ffnok.sptdz(writer, (odoap)value);
            else if (value.GetType() == typeof(opesq))
                nwzsu.zvbro(writer, (opesq)value);
            else if (value.GetType() == typeof(sjwdh))
                hhyce.ryxur(writer, (sjwdh)value);
            else if (value.GetType() == typeof(bbxac))
                rlaly.mfjbg(writer, (bbxac)value);
            else if (value.GetType() == typeof(vvmnv))
                pzwud.eyfvx(writer, (vvmnv)value);
            else if (value.GetType() == typeof(txbhr))
                tuvrx.bygak(writer, (txbhr)value);
            else if (value.GetType() == typeof(awerz))
                xkzql.fvivw(writer, (awerz)value);
            else if (value.GetType() == typeof(ehqnz))
                qgjau.fsmdb(writer, (ehqnz)value);
            else if (value.GetType() == typeof(uljrn))
                ggykh.vdidz(writer, (uljrn)value);
            else if (value.GetType() == typeof(lsarv))
                vaiki.xtedp(writer, (lsarv)value);
            else if (value.GetType() == typeof(uowzb))
                judch.uxrga(writer, (uowzb)value);
            else if (value.GetType() == typeof(clbro))
                xraez.fbgag(writer, (clbro)value);
            else if (value.GetType() == typeof(mivgm))
                cfwhz.gmrqy(writer, (mivgm)value);
            else if (value.GetType() == typeof(trhaa))
                qlopx.dsbsz(writer, (trhaa)value);
            else if (value.GetType() == typeof(raaiy))
                zezxf.kcwfe(writer, (raaiy)value);
            else if (value.GetType() == typeof(ojgqb))
                tpvfq.rmoml(writer, (ojgqb)value);
            else if (value.GetType() == typeof(bmisw))
                ifypl.oukxm(writer, (bmisw)value);
            else if (value.GetType() == typeof(brese))
                nphhk.aadwo(writer, (brese)value);
            else if (value.GetType() == typeof(jhrye))
                zncpx.sgnea(writer, (jhrye)value);
            else if (value.GetType() == typeof(rmzzi))
                knnbs.pzulg(writer, (rmzzi)value);
            else if (value.GetType() == typeof(ywcqt))
                kqare.nwiit(writer, (ywcqt)value);
            else if (value.GetType() == typeof(wosnc))
                jwcls.txduk(writer, (wosnc)value);
            else if (value.GetType() == typeof(mmwar))
                kidxq.glxog(writer, (mmwar)value);
            else if (value.GetType() == typeof(ymvpp))
                ecdvs.whvxv(writer, (ymvpp)value);
            else if (value.GetType() == typeof(yojey))
                krgzc.vfoxo(writer, (yojey)value);
            else if (value.GetType() == typeof(ykfos))
                jugav.khcwy(writer, (ykfos)value);
            else if (value.GetType() == typeof(hleuv))
                pgvzq.ciizy(writer, (hleuv)value);
            else if (value.GetType() == typeof(njqwa))
                infzo.sxgwc(writer, (njqwa)value);
            else if (value.GetType() == typeof(odtds))
                zhiox.tfutd(writer, (odtds)value);
            else if (value.GetType() == typeof(tqgcq))
                xuxmy.mmnkg(writer, (tqgcq)value);
            else if (value.GetType() == typeof(dsyfw))
                stmac.djyqg(writer, (dsyfw)value);
            else if (value.GetType() == typeof(piiaq))
                famcd.rzvet(writer, (piiaq)value);
            else if (value.GetType() == typeof(fgold))
                mvtgd.azzgy(writer, (fgold)value);
            else if (value.GetType() == typeof(gjoll))
                kkozh.suzeh(writer, (gjoll)value);
            else if (value.GetType() == typeof(rsetl))
                tftjn.rqtrm(writer, (rsetl)value);
            else if (value.GetType() == typeof(mabwh))
                thivx.maufe(writer, (mabwh)value);
            else if (value.GetType() == typeof(yyeww))
                dzvel.hibvm(writer, (yyeww)value);
            else if (value.GetType() == typeof(pvbip))
                agtai.uilwi(writer, (pvbip)value);
            else if (value.GetType() == typeof(ltngu))
                sgfuc.viuzc(writer, (ltngu)value);
            else if (value.GetType() == typeof(elogb))
                enpjh.gxhlg(writer, (elogb)value);
            else if (value.GetType() == typeof(vsnvd))
                ysvuh.fiktn(writer, (vsnvd)value);
            else if (value.GetType() == typeof(ykksx))
                mznpv.dhcar(writer, (ykksx)value);
            else if (value.GetType() == typeof(vtolz))
                szoey.lvxee(writer, (vtolz)value);
            else if (value.GetType() == typeof(mzsaq))
                xqlxu.uwjcp(writer, (mzsaq)value);
            else if (value.GetType() == typeof(rrzzs))
                ubxzf.sjrfq(writer, (rrzzs)value);
            else if (value.GetType() == typeof(idpuy))
                zhege.byshg(writer, (idpuy)value);
            else if (value.GetType() == typeof(hyvcl))
                ffezv.pqobr(writer, (hyvcl)value);
            else if (value.GetType() == typeof(hyzoq))
                cyvpg.ehinc(writer, (hyzoq)value);
            else if (value.GetType() == typeof(bzrsd))
                pxcea.ymgjp(writer, (bzrsd)value);
            else if (value.GetType() == typeof(uiisj))
                yagrw.yflrt(writer, (uiisj)value);
            else if (value.GetType() == typeof(rghkq))
                jhgpd.pngaa(writer, (rghkq)value);
            else if (value.GetType() == typeof(nvkfq))
                sihfa.krtqa(writer, (nvkfq)value);
            else if (value.GetType() == typeof(nessm))
                bapfe.sewtq(writer, (nessm)value);
            else if (value.GetType() == typeof(nhtqa))
                eujqb.pwyjn(writer, (nhtqa)value);
            else if (value.GetType() == typeof(nfwji))
                onohx.rjoak(writer, (nfwji)value);
            else if (value.GetType() == typeof(zxhiw))
                aamxf.hvwya(writer, (zxhiw)value);
            else if (value.GetType() == typeof(ghciu))
                pyilh.cejol(writer, (ghciu)value);
            else if (value.GetType() == typeof(thrzz))
                fdtwb.evguh(writer, (thrzz)value);
            else if (value.GetType() == typeof(whpkq))
                tyxsc.xfklc(writer, (whpkq)value);
            else if (value.GetType() == typeof(fzgsp))
                vrxwv.pbguc(writer, (fzgsp)value);
            else if (value.GetType() == typeof(hoesl))
                bgmvh.zilli(writer, (hoesl)value);
            else if (value.GetType() == typeof(psntm))
                pqhwr.lhufe(writer, (psntm)value);
            else if (value.GetType() == typeof(cxthf))
                shtgk.kifug(writer, (cxthf)value);
            else if (value.GetType() == typeof(sdchl))
                fzuqa.bhlbc(writer, (sdchl)value);
            else if (value.GetType() == typeof(epngv))
                uutpl.ljspv(writer, (epngv)value);
            else if (value.GetType() == typeof(lxkyr))
                llcaq.kckxo(writer, (lxkyr)value);
            else if (value.GetType() == typeof(gckbc))
                zpzyo.vtzxe(writer, (gckbc)value);
            else if (value.GetType() == typeof(ztepw))
                flbbz.ozrvd(writer, (ztepw)value);
            else if (value.GetType() == typeof(orbxy))
                eourh.ctrmq(writer, (orbxy)value);
        }
    }
}
