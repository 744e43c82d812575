/*
 * Passes a boxed enum value to a writing routine picked by its exact runtime type, together with
 * the caller's XmlWriter. WriteEnum is a flat chain of type comparisons. The first comparison that
 * matches unboxes the value to that enum type, hands it and the writer to the paired static
 * method, and returns at once. A value whose type matches no check falls off the end of the chain,
 * and the method returns without calling anything. The class keeps no fields, so each call depends
 * only on its two arguments and on what the paired methods do with the writer.
 */
using System;
using System.Xml;

namespace tuyxp
{
    /// <summary>
    /// Holds one static method and no state, so nothing has to be created or initialized before
    /// WriteEnum is called.
    /// </summary>
    internal class EnumSerializer
    {
        /// <summary>
        /// Takes the value typed as System.Enum, so any enum can be passed boxed. A null value
        /// throws NullReferenceException at the first GetType call, before the writer is used. A
        /// boxed nullable enum that holds a value arrives as its plain enum type, so it is routed
        /// like a non-nullable one. The writer is never checked or used here, only forwarded, so
        /// its state after the call is whatever the chosen routine leaves.
        /// </summary>
        public static void WriteEnum(XmlWriter writer, Enum value)
        {
            // The test is exact type identity, not an is check or an assignability test, so only a
            // value whose runtime type is precisely the named enum takes this branch. GetType is
            // called again for every comparison in the chain.
            if (value.GetType() == typeof(bkazh))
            {
                // The cast from Enum to this enum type is an unboxing conversion. After the
                // identity check above, it cannot throw InvalidCastException.
                jzdjm.pvayj(writer, (bkazh)value);
                // Returning right after the call stops the later comparisons from running. Without
                // it, the remaining checks would still fail for this value, but each would cost
                // one more GetType call and comparison.
                return;
            }
            // Branches are tried in source order and the first equal type wins. Moving a branch
            // changes only how many comparisons a given type needs, not which routine it reaches,
            // as long as no type appears twice.
            if (value.GetType() == typeof(oddzh))
            {
                axxmu.hnvao(writer, (oddzh)value);
                return;
            }
            if (value.GetType() == typeof(pmflb))
            {
                imegs.lereb(writer, (pmflb)value);
                return;
            }
            if (value.GetType() == typeof(ekjgx))
            {
                rbubs.dadvp(writer, (ekjgx)value);
                return;
            }
            if (value.GetType() == typeof(pneqf))
            {
                glebd.zeoyg(writer, (pneqf)value);
                return;
            }
            // Worked example: a value of type vmdex fails the checks for bkazh, oddzh, pmflb,
            // ekjgx and pneqf, then matches here on the sixth comparison and is handed to
            // fskbb.szgzg.
            if (value.GetType() == typeof(vmdex))
            {
                // Any number stored in the enum reaches this routine, even one that matches no
                // named member, because the choice depends only on the type and never on the
                // value. How such a value is written is left to the routine.
                fskbb.szgzg(writer, (vmdex)value);
                return;
            }
            if (value.GetType() == typeof(afwmo))
            {
                nxjnl.hurqm(writer, (afwmo)value);
                return;
            }
            if (value.GetType() == typeof(msqnf))
            {
                ijfpi.sxlpa(writer, (msqnf)value);
                return;
            }
            if (value.GetType() == typeof(gfjvw))
            {
                feowd.itmhd(writer, (gfjvw)value);
                return;
            }
            if (value.GetType() == typeof(efrma))
            {
                vwusg.znqpq(writer, (efrma)value);
                return;
            }
            if (value.GetType() == typeof(maiun))
            {
                msodm.oyqpr(writer, (maiun)value);
                return;
            }
            if (value.GetType() == typeof(vszxu))
            {
                yxmzg.lffpt(writer, (vszxu)value);
                return;
            }
            if (value.GetType() == typeof(tyksj))
            {
                uepdc.svife(writer, (tyksj)value);
                return;
            }
            if (value.GetType() == typeof(ardna))
            {
                jrwdv.aovzn(writer, (ardna)value);
                return;
            }
            if (value.GetType() == typeof(fkdxc))
            {
                sxibt.senvo(writer, (fkdxc)value);
                return;
            }
            if (value.GetType() == typeof(scqqp))
            {
                elpqz.tfucd(writer, (scqqp)value);
                return;
            }
            if (value.GetType() == typeof(tptcm))
            {
                fqjzo.nnhdn(writer, (tptcm)value);
                return;
            }
            if (value.GetType() == typeof(nmndt))
            {
                ftpee.kfuwi(writer, (nmndt)value);
                return;
            }
            if (value.GetType() == typeof(cggef))
            {
                uccwy.hpvsu(writer, (cggef)value);
                return;
            }
            // This is the one type in the chain written with a full namespace path. The comparison
            // works the same way as the others, because typeof resolves it to a single runtime
            // type whatever name appears in source. It is the twentieth check.
            if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType))
            {
                // The cast names the same full path as the check just above, so the unboxing here
                // cannot fail either.
                gwktk.mwqms(writer, (Rebex.Exchange.SensitivityChoicesType)value);
                return;
            }
            // Each branch pairs one enum type with one static method that takes an XmlWriter and
            // that enum type. Supporting another enum means adding one more branch of the same
            // shape, with a type not already listed, anywhere in the chain.
            if (value.GetType() == typeof(jmjae))
            {
                vstyl.brast(writer, (jmjae)value);
                return;
            }
            if (value.GetType() == typeof(xfcho))
            {
                sprzl.qoupt(writer, (xfcho)value);
                return;
            }
            if (value.GetType() == typeof(zfsby))
            {
                xileh.amdeh(writer, (zfsby)value);
                return;
            }
            if (value.GetType() == typeof(mttnp))
            {
                hdhef.phnvk(writer, (mttnp)value);
                return;
            }
            if (value.GetType() == typeof(avzhm))
            {
                pyqbg.iivnk(writer, (avzhm)value);
                return;
            }
            if (value.GetType() == typeof(ndbrg))
            {
                lxlhz.kfwwl(writer, (ndbrg)value);
                return;
            }
            if (value.GetType() == typeof(wjuqd))
            {
                whovc.azixz(writer, (wjuqd)value);
                return;
            }
            if (value.GetType() == typeof(jptlg))
            {
                ovnlr.ggwqc(writer, (jptlg)value);
                return;
            }
            // A value made by combining several flags still has its enum's own runtime type, so
            // such a combination is sent to the same routine as a single member would be.
            if (value.GetType() == typeof(hdeqa))
            {
                uvcvu.zfbuc(writer, (hdeqa)value);
                return;
            }
            if (value.GetType() == typeof(tqloq))
            {
                flivt.jgdnp(writer, (tqloq)value);
                return;
            }
            if (value.GetType() == typeof(myeuq))
            {
                bltmh.ysrsh(writer, (myeuq)value);
                return;
            }
            if (value.GetType() == typeof(wrzsk))
            {
                iywca.drzas(writer, (wrzsk)value);
                return;
            }
            if (value.GetType() == typeof(mjwvc))
            {
                smwvz.aqrcv(writer, (mjwvc)value);
                return;
            }
            // The mapping from type to routine uses no table, dictionary or reflection lookup and
            // exists only as these branches. It cannot be extended at run time, and an enum type
            // not listed here cannot be handled without editing this method.
            if (value.GetType() == typeof(hewcq))
            {
                hrdwu.zziox(writer, (hewcq)value);
                return;
            }
            if (value.GetType() == typeof(lgduh))
            {
                imiiz.rqejn(writer, (lgduh)value);
                return;
            }
            if (value.GetType() == typeof(nfrya))
            {
                joggh.shzdc(writer, (nfrya)value);
                return;
            }
            if (value.GetType() == typeof(ridoj))
            {
                gdgiu.wndhy(writer, (ridoj)value);
                return;
            }
            if (value.GetType() == typeof(edukj))
            {
                udnfw.oxbtj(writer, (edukj)value);
                return;
            }
            // The underlying integer type of each enum plays no part in the match. Two enums with
            // the same underlying type and the same numeric values are still told apart, because
            // only the type is compared.
            if (value.GetType() == typeof(npbgb))
            {
                qeixf.bxesr(writer, (npbgb)value);
                return;
            }
            if (value.GetType() == typeof(ahczu))
            {
                qqkqj.zpkew(writer, (ahczu)value);
                return;
            }
            if (value.GetType() == typeof(mofzd))
            {
                hvakm.bkouu(writer, (mofzd)value);
                return;
            }
            if (value.GetType() == typeof(oklai))
            {
                huhfk.mfhzz(writer, (oklai)value);
                return;
            }
            if (value.GetType() == typeof(pvcde))
            {
                cxveu.supjc(writer, (pvcde)value);
                return;
            }
            if (value.GetType() == typeof(aerdg))
            {
                rantt.rfmuz(writer, (aerdg)value);
                return;
            }
            if (value.GetType() == typeof(wvoac))
            {
                ejjkq.ffrdy(writer, (wvoac)value);
                return;
            }
            if (value.GetType() == typeof(pdsjz))
            {
                vdaqc.qzpqw(writer, (pdsjz)value);
                return;
            }
            if (value.GetType() == typeof(rdtki))
            {
                rkoyg.lntln(writer, (rdtki)value);
                return;
            }
            if (value.GetType() == typeof(zjkof))
            {
                zvxip.asslq(writer, (zjkof)value);
                return;
            }
            if (value.GetType() == typeof(dtqiw))
            {
                ziwpb.eqgqv(writer, (dtqiw)value);
                return;
            }
            if (value.GetType() == typeof(hhpib))
            {
                vqsez.bdudr(writer, (hhpib)value);
                return;
            }
            if (value.GetType() == typeof(svqfb))
            {
                kchkf.mupfh(writer, (svqfb)value);
                return;
            }
            if (value.GetType() == typeof(rjrhb))
            {
                fxdxv.ttknq(writer, (rjrhb)value);
                return;
            }
            if (value.GetType() == typeof(vavzw))
            {
                dkbkv.imimq(writer, (vavzw)value);
                return;
            }
            // Exceptions thrown by a called routine are not caught here. They reach the caller of
            // WriteEnum, and the writer may already hold part of that routine's output.
            if (value.GetType() == typeof(bddgx))
            {
                zytos.cowai(writer, (bddgx)value);
                return;
            }
            if (value.GetType() == typeof(vvtld))
            {
                kdkdo.fldzy(writer, (vvtld)value);
                return;
            }
            if (value.GetType() == typeof(nohey))
            {
                iqhdz.bbvtj(writer, (nohey)value);
                return;
            }
            if (value.GetType() == typeof(jcmha))
            {
                zunsf.ctkht(writer, (jcmha)value);
                return;
            }
            if (value.GetType() == typeof(bstwd))
            {
                ljpvx.zwhoe(writer, (bstwd)value);
                return;
            }
            if (value.GetType() == typeof(ffmin))
            {
                tvebn.bxwof(writer, (ffmin)value);
                return;
            }
            if (value.GetType() == typeof(jivmv))
            {
                ljntl.ejvql(writer, (jivmv)value);
                return;
            }
            if (value.GetType() == typeof(vyqrx))
            {
                vgvbf.apbcg(writer, (vyqrx)value);
                return;
            }
            if (value.GetType() == typeof(zqzjf))
            {
                eqhzd.sesic(writer, (zqzjf)value);
                return;
            }
            if (value.GetType() == typeof(vaxaf))
            {
                mbziu.dgntg(writer, (vaxaf)value);
                return;
            }
            // Type equality compares the runtime types themselves. An enum with the same short
            // name in another namespace or assembly is a different type and does not match this
            // check.
            if (value.GetType() == typeof(esgmp))
            {
                mrwps.jecaa(writer, (esgmp)value);
                return;
            }
            if (value.GetType() == typeof(znstt))
            {
                xjcto.kttxb(writer, (znstt)value);
                return;
            }
            if (value.GetType() == typeof(lkcue))
            {
                jpmos.nhqlc(writer, (lkcue)value);
                return;
            }
            if (value.GetType() == typeof(qcrfv))
            {
                eudip.ooqls(writer, (qcrfv)value);
                return;
            }
            if (value.GetType() == typeof(zarrq))
            {
                jdyxi.bdrtv(writer, (zarrq)value);
                return;
            }
            if (value.GetType() == typeof(zxkbr))
            {
                doifa.pfiba(writer, (zxkbr)value);
                return;
            }
            if (value.GetType() == typeof(hyklb))
            {
                kcggu.gqrtw(writer, (hyklb)value);
                return;
            }
            if (value.GetType() == typeof(vltpi))
            {
                kaqri.nokfu(writer, (vltpi)value);
                return;
            }
            if (value.GetType() == typeof(bjfcx))
            {
                avlwu.wnsfa(writer, (bjfcx)value);
                return;
            }
            if (value.GetType() == typeof(wfcoc))
            {
                splou.ixvsd(writer, (wfcoc)value);
                return;
            }
            // Because the parameter is typed as Enum, a caller holding a strongly typed enum boxes
            // it before this chain begins, and each branch then unboxes it again for its routine.
            if (value.GetType() == typeof(zyfsy))
            {
                mqfiy.duwkz(writer, (zyfsy)value);
                return;
            }
            if (value.GetType() == typeof(yxfhk))
            {
                phbvb.lpmvw(writer, (yxfhk)value);
                return;
            }
            if (value.GetType() == typeof(wkdjz))
            {
                mtzor.rruwi(writer, (wkdjz)value);
                return;
            }
            if (value.GetType() == typeof(xmrtb))
            {
                njezb.cnpsd(writer, (xmrtb)value);
                return;
            }
            if (value.GetType() == typeof(azjax))
            {
                mdgqv.hbfav(writer, (azjax)value);
                return;
            }
            if (value.GetType() == typeof(lxpvc))
            {
                wzmtc.wmhvq(writer, (lxpvc)value);
                return;
            }
            if (value.GetType() == typeof(tdhgr))
            {
                pyrvx.mijkj(writer, (tdhgr)value);
                return;
            }
            if (value.GetType() == typeof(qaxak))
            {
                zqxqv.srsan(writer, (qaxak)value);
                return;
            }
            if (value.GetType() == typeof(cocsa))
            {
                wbfjt.jolqq(writer, (cocsa)value);
                return;
            }
            if (value.GetType() == typeof(qwiam))
            {
                uqzqu.vwgpi(writer, (qwiam)value);
                return;
            }
            // The writer is forwarded as the same reference in every branch. This method opens and
            // closes no element or attribute itself, so any wrapping around the value comes from
            // the caller or the called routine.
            if (value.GetType() == typeof(lsxob))
            {
                kucrh.urfwn(writer, (lsxob)value);
                return;
            }
            if (value.GetType() == typeof(foeqk))
            {
                nqnbk.hgdgm(writer, (foeqk)value);
                return;
            }
            if (value.GetType() == typeof(ikfew))
            {
                fdgic.xoujo(writer, (ikfew)value);
                return;
            }
            if (value.GetType() == typeof(iyzkp))
            {
                yemli.srjqz(writer, (iyzkp)value);
                return;
            }
            if (value.GetType() == typeof(eqgfv))
            {
                kurdr.mfham(writer, (eqgfv)value);
                return;
            }
            // Cost grows with position in the chain: a value of type qgdaw reaches this branch
            // only on the 89th comparison, after 88 failed GetType checks.
            if (value.GetType() == typeof(qgdaw))
            {
                hrzmh.hgujw(writer, (qgdaw)value);
                return;
            }
            if (value.GetType() == typeof(ucrcj))
            {
                jclyj.dmceu(writer, (ucrcj)value);
                return;
            }
            if (value.GetType() == typeof(tmxvl))
            {
                lxblj.mjlgh(writer, (tmxvl)value);
                return;
            }
            if (value.GetType() == typeof(iqupi))
            {
                rvxts.jrdjq(writer, (iqupi)value);
                return;
            }
            if (value.GetType() == typeof(eqbkw))
            {
                njbha.ilksa(writer, (eqbkw)value);
                return;
            }
            if (value.GetType() == typeof(dwswd))
            {
                fptrc.wtvez(writer, (dwswd)value);
                return;
            }
            if (value.GetType() == typeof(ktwlo))
            {
                cugvf.ebxgg(writer, (ktwlo)value);
                return;
            }
            if (value.GetType() == typeof(gtnso))
            {
                kbgna.hjjqx(writer, (gtnso)value);
                return;
            }
            if (value.GetType() == typeof(wcshp))
            {
                znxvj.ojfrr(writer, (wcshp)value);
                return;
            }
            if (value.GetType() == typeof(llobe))
            {
                fcnoi.vzmjz(writer, (llobe)value);
                return;
            }
            if (value.GetType() == typeof(zgyhz))
            {
                soahn.veccy(writer, (zgyhz)value);
                return;
            }
            if (value.GetType() == typeof(xzgtt))
            {
                rksyo.oljpt(writer, (xzgtt)value);
                return;
            }
            if (value.GetType() == typeof(olyzr))
            {
                nfbfc.xmdmb(writer, (olyzr)value);
                return;
            }
            if (value.GetType() == typeof(dbrnc))
            {
                xbkvf.yuvsi(writer, (dbrnc)value);
                return;
            }
            if (value.GetType() == typeof(uqjbh))
            {
                noshw.zindx(writer, (uqjbh)value);
                return;
            }
            // Each call reaches at most one routine. A match returns immediately, so no branch
            // ever runs after another for the same value.
            if (value.GetType() == typeof(ivtox))
            {
                vtrfg.mippf(writer, (ivtox)value);
                return;
            }
            if (value.GetType() == typeof(ghchk))
            {
                ccxwy.zsljn(writer, (ghchk)value);
                return;
            }
            if (value.GetType() == typeof(bjzlj))
            {
                goxxd.hhcsn(writer, (bjzlj)value);
                return;
            }
            if (value.GetType() == typeof(xuhml))
            {
                gansl.msrjt(writer, (xuhml)value);
                return;
            }
            if (value.GetType() == typeof(qaocd))
            {
                svuvj.adtqn(writer, (qaocd)value);
                return;
            }
            if (value.GetType() == typeof(kfnwp))
            {
                nbvah.mslgb(writer, (kfnwp)value);
                return;
            }
            if (value.GetType() == typeof(eaoti))
            {
                usdxm.lwwsn(writer, (eaoti)value);
                return;
            }
            if (value.GetType() == typeof(yxdrn))
            {
                oqedw.ovwpk(writer, (yxdrn)value);
                return;
            }
            if (value.GetType() == typeof(erqmi))
            {
                lukfa.dqgjw(writer, (erqmi)value);
                return;
            }
            if (value.GetType() == typeof(jjujz))
            {
                nfmue.mwlvi(writer, (jjujz)value);
                return;
            }
            if (value.GetType() == typeof(zuebj))
            {
                dgqln.pehnb(writer, (zuebj)value);
                return;
            }
            if (value.GetType() == typeof(jhzak))
            {
                subof.wzvoe(writer, (jhzak)value);
                return;
            }
            if (value.GetType() == typeof(yrfyh))
            {
                pfxbt.gyelh(writer, (yrfyh)value);
                return;
            }
            if (value.GetType() == typeof(czxkh))
            {
                kzmse.iuvin(writer, (czxkh)value);
                return;
            }
            if (value.GetType() == typeof(rdgkq))
            {
                tvcgl.tvvnm(writer, (rdgkq)value);
                return;
            }
            // Types this far down, such as uqfvw, need 119 comparisons before they match.
            if (value.GetType() == typeof(uqfvw))
            {
                dfmjb.tjwoa(writer, (uqfvw)value);
                return;
            }
            if (value.GetType() == typeof(bsnmt))
            {
                gkhqf.ieppg(writer, (bsnmt)value);
                return;
            }
            if (value.GetType() == typeof(mryrn))
            {
                ksuda.kjekh(writer, (mryrn)value);
                return;
            }
            if (value.GetType() == typeof(lvfyc))
            {
                jhwpw.kbbld(writer, (lvfyc)value);
                return;
            }
            if (value.GetType() == typeof(vlrcm))
            {
                ezrlf.zngje(writer, (vlrcm)value);
                return;
            }
            if (value.GetType() == typeof(ppzyq))
            {
                allzw.senaf(writer, (ppzyq)value);
                return;
            }
            if (value.GetType() == typeof(crrgd))
            {
                stcvr.hiyov(writer, (crrgd)value);
                return;
            }
            if (value.GetType() == typeof(rdfng))
            {
                xiqev.brtsj(writer, (rdfng)value);
                return;
            }
            if (value.GetType() == typeof(ifnlw))
            {
                esuqq.crjun(writer, (ifnlw)value);
                return;
            }
            // This is the last check, so a value of type ptkty needs all 128 comparisons. If it
            // fails too, control leaves the chain and the method returns normally without writing
            // or raising anything. An enum type missing from the list therefore produces no output
            // and gives the caller no sign.
            if (value.GetType() == typeof(ptkty))
            {
                // As in every other branch, the value arrives here already unboxed to its own
                // type, so the routines never see the Enum base type.
                xvyft.wtrcj(writer, (ptkty)value);
                return;
            }
        }
    }
}
