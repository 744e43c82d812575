/*
 * Routes an enum value to a type-specific static method by comparing its exact runtime Type
 * against a fixed list of enum types. On a match it unboxes the value to that type and passes it,
 * with the caller's XmlWriter, to the method paired with that type. The class keeps no state and
 * writes nothing itself, so the writer reaches each callee exactly as the caller left it. Matching
 * is a linear scan in source order, so the cost grows with how far down the list a type sits. A
 * value whose type is on no branch leads to no call.
 */
namespace uspns {
    using System;

    /// <summary>
    /// Has no fields and one static method, so there is nothing to construct or initialise before
    /// calling it; being internal, it can be reached only from code in the same assembly.
    /// </summary>
    internal class EnumXmlWriter {
        /// <summary>
        /// Takes the value as System.Enum, so any enum arrives boxed. A Nullable enum that has a
        /// value boxes to the underlying enum and takes that enum's branch, while an empty one
        /// boxes to null, and a null value makes the first GetType call throw
        /// NullReferenceException before anything is passed on. The writer is not checked here.
        /// Returning void, the method gives the caller no sign of whether a branch matched.
        /// </summary>
        public static void WriteEnum(System.Xml.XmlWriter writer, System.Enum value) {
            // Compares Type objects for equality instead of testing with is; enum types are
            // sealed, so both tests would match the same values here. GetType is evaluated again
            // in every condition, so a value near the end of the list pays for each earlier
            // comparison as well.
            if (value.GetType() == 
                typeof(cojfm)
                ) {
                // The cast is an unboxing conversion and cannot fail here, because the condition
                // just proved the boxed value is exactly this enum type. The callee's parameter is
                // checked at compile time against the cast type, so a callee that does not accept
                // this enum would not compile. Only the type is tested, so a number outside the
                // enum's named members, such as one cast from 999, still takes this branch.
                vnzbi.qsyqd(writer, (cojfm)value);
                // Leaves before the second chain. Without this return the outcome would be the
                // same, since no later condition can equal this type, but all 127 remaining
                // comparisons would still run.
                return;
            } 
            // Starts a separate if/else-if chain; because of the else-if form, at most one branch
            // below runs per call.
            if (value.GetType() == 
                typeof(jxcur)
                ) {
                // A value of this type matches on the second comparison overall. Flag combinations
                // still have their enum's type, so a value combining several members takes the
                // same single branch as one member would; this method never looks at the bits.
                jiwux.ymccs(writer, (jxcur)value);
            } else if (value.GetType() == 
                    typeof(ytwyk)
                    ) {
                uarjc.ogiqi(writer, (ytwyk)value);
            } else if (value.GetType() == 
                    typeof(elwsb)
                    ) {
                oaaum.tjdjy(writer, (elwsb)value);
            } else if (value.GetType() == 
                    typeof(vnxac)
                    ) {
                yydze.uxrtt(writer, (vnxac)value);
            } else if (value.GetType() == 
                    typeof(fqnzt)
                    ) {
                swgpk.xlerf(writer, (fqnzt)value);
            } else if (value.GetType() == 
                    typeof(hrdgb)
                    ) {
                pafth.cguaj(writer, (hrdgb)value);
            } else if (value.GetType() == 
                    typeof(bmuvt)
                    ) {
                mzdny.bmscj(writer, (bmuvt)value);
            } else if (value.GetType() == 
                    typeof(wjbph)
                    ) {
                qwjuy.wonoy(writer, (wjbph)value);
            } else if (value.GetType() == 
                    typeof(iksgc)
                    ) {
                aaojc.apbva(writer, (iksgc)value);
            } else if (value.GetType() == 
                    typeof(puwxy)
                    ) {
                ywhta.qxgsp(writer, (puwxy)value);
            } else if (value.GetType() == 
                    typeof(rtote)
                    ) {
                xkaxp.wukyv(writer, (rtote)value);
            } else if (value.GetType() == 
                    typeof(dqupl)
                    ) {
                nbgki.jwoph(writer, (dqupl)value);
            } else if (value.GetType() == 
                    typeof(vnxnj)
                    ) {
                tuxcq.nxett(writer, (vnxnj)value);
            } else if (value.GetType() == 
                    typeof(lbsjh)
                    ) {
                oxnvv.oddos(writer, (lbsjh)value);
            } else if (value.GetType() == 
                    typeof(smxww)
                    ) {
                boiae.uxoju(writer, (smxww)value);
            } else if (value.GetType() == 
                    typeof(nzinu)
                    ) {
                riwmm.awanb(writer, (nzinu)value);
            } else if (value.GetType() == 
                    typeof(qgbrc)
                    ) {
                stmtj.fyhom(writer, (qgbrc)value);
            } else if (value.GetType() == 
                    typeof(wllxm)
                    ) {
                czfxl.ggwpa(writer, (wllxm)value);
            } else if (value.GetType() == 
                    typeof(Rebex.Exchange.SensitivityChoicesType
                    )) {
                // The only type on the list written with a namespace-qualified name; it is
                // dispatched like the others, with an equality test followed by an unboxing cast.
                // Counting the opening if, this is the 20th comparison.
                opzme.qrjun(writer, (Rebex.Exchange.SensitivityChoicesType)value);
            } else if (value.GetType() == 
                    typeof(mkwwz)
                    ) {
                fclto.pnzeh(writer, (mkwwz)value);
            } else if (value.GetType() == 
                    typeof(qyumn)
                    ) {
                aimxy.zjtjx(writer, (qyumn)value);
            } else if (value.GetType() == 
                    typeof(insia)
                    ) {
                // Worked cost: a value of this enum type is matched on the 23rd comparison, one in
                // the opening if and then 22 in this chain, with the qualified sensitivity type
                // counted as the 20th.
                jbzsy.puteg(writer, (insia)value);
            } else if (value.GetType() == 
                    typeof(oakzb)
                    ) {
                feuyp.edldm(writer, (oakzb)value);
            } else if (value.GetType() == 
                    typeof(kzsjx)
                    ) {
                aiesn.ziyka(writer, (kzsjx)value);
            } else if (value.GetType() == 
                    typeof(jtbhx)
                    ) {
                orpjh.sqcce(writer, (jtbhx)value);
            } else if (value.GetType() == 
                    typeof(uwboq)
                    ) {
                mowwy.gdzcj(writer, (uwboq)value);
            } else if (value.GetType() == 
                    typeof(pnabp)
                    ) {
                owdyl.mhdil(writer, (pnabp)value);
            } else if (value.GetType() == 
                    typeof(mcypx)
                    ) {
                khova.pophb(writer, (mcypx)value);
            } else if (value.GetType() == 
                    typeof(rlqeb)
                    ) {
                aamzg.zmuox(writer, (rlqeb)value);
            } else if (value.GetType() == 
                    typeof(cddec)
                    ) {
                jvbwd.ihcth(writer, (cddec)value);
            } else if (value.GetType() == 
                    typeof(yyiew)
                    ) {
                xytgz.ylqyd(writer, (yyiew)value);
            } else if (value.GetType() == 
                    typeof(irybg)
                    ) {
                itcqm.uorge(writer, (irybg)value);
            } else if (value.GetType() == 
                    typeof(lkwyc)
                    ) {
                ufcuj.yzizr(writer, (lkwyc)value);
            } else if (value.GetType() == 
                    typeof(tdanu)
                    ) {
                jbvmf.ahtcs(writer, (tdanu)value);
            } else if (value.GetType() == 
                    typeof(lxjqt)
                    ) {
                stjsm.gpvej(writer, (lxjqt)value);
            } else if (value.GetType() == 
                    typeof(yzyut)
                    ) {
                neqcx.xyjax(writer, (yzyut)value);
            } else if (value.GetType() == 
                    typeof(avyxv)
                    ) {
                // Nothing here catches exceptions, so if a callee throws, the exception goes
                // straight to the caller, and whatever the writer had already received stays
                // written.
                qnzsb.fttkv(writer, (avyxv)value);
            } else if (value.GetType() == 
                    typeof(qbbgp)
                    ) {
                qdwzc.crdfi(writer, (qbbgp)value);
            } else if (value.GetType() == 
                    typeof(uinvt)
                    ) {
                qeyjg.tpgqt(writer, (uinvt)value);
            } else if (value.GetType() == 
                    typeof(zuzvh)
                    ) {
                vyspx.lgoqz(writer, (zuzvh)value);
            } else if (value.GetType() == 
                    typeof(qqand)
                    ) {
                hzork.zzizf(writer, (qqand)value);
            } else if (value.GetType() == 
                    typeof(iydiu)
                    ) {
                dpatl.wzakb(writer, (iydiu)value);
            } else if (value.GetType() == 
                    typeof(vxgxy)
                    ) {
                eczsv.pckve(writer, (vxgxy)value);
            } else if (value.GetType() == 
                    typeof(zhbtp)
                    ) {
                ggjtt.mrttx(writer, (zhbtp)value);
            } else if (value.GetType() == 
                    typeof(qirht)
                    ) {
                gewjo.itaqw(writer, (qirht)value);
            } else if (value.GetType() == 
                    typeof(mfzhh)
                    ) {
                ovamr.aturh(writer, (mfzhh)value);
            } else if (value.GetType() == 
                    typeof(arfcn)
                    ) {
                // Moving a branch changes only how many comparisons its type costs. A value has
                // one runtime type and the chain stops at its first match, so only a type listed
                // twice could behave differently after reordering.
                pmafq.chywc(writer, (arfcn)value);
            } else if (value.GetType() == 
                    typeof(vawti)
                    ) {
                qyihy.igsdk(writer, (vawti)value);
            } else if (value.GetType() == 
                    typeof(yvoao)
                    ) {
                acdny.qzyvv(writer, (yvoao)value);
            } else if (value.GetType() == 
                    typeof(kxtme)
                    ) {
                oegnz.fulbk(writer, (kxtme)value);
            } else if (value.GetType() == 
                    typeof(aozlb)
                    ) {
                oozwr.ezqib(writer, (aozlb)value);
            } else if (value.GetType() == 
                    typeof(xmnyy)
                    ) {
                cdfcw.vtoas(writer, (xmnyy)value);
            } else if (value.GetType() == 
                    typeof(fykda)
                    ) {
                hpnbv.ietnb(writer, (fykda)value);
            } else if (value.GetType() == 
                    typeof(uwrta)
                    ) {
                rbube.axghp(writer, (uwrta)value);
            } else if (value.GetType() == 
                    typeof(gsqct)
                    ) {
                hycvs.qfvbe(writer, (gsqct)value);
            } else if (value.GetType() == 
                    typeof(pfgde)
                    ) {
                dbikz.rrdej(writer, (pfgde)value);
            } else if (value.GetType() == 
                    typeof(opoos)
                    ) {
                jomnc.ylyxk(writer, (opoos)value);
            } else if (value.GetType() == 
                    typeof(uuopv)
                    ) {
                bmeon.ssizs(writer, (uuopv)value);
            } else if (value.GetType() == 
                    typeof(inltf)
                    ) {
                ntflq.jkikr(writer, (inltf)value);
            } else if (value.GetType() == 
                    typeof(rctlc)
                    ) {
                lpbsg.lhjid(writer, (rctlc)value);
            } else if (value.GetType() == 
                    typeof(ebnae)
                    ) {
                // Every callee gets the same writer instance the caller passed, with no element
                // opened or closed in between, so whatever the callee emits lands at the writer's
                // current position.
                nkejr.zyzgp(writer, (ebnae)value);
            } else if (value.GetType() == 
                    typeof(bowfr)
                    ) {
                qmedn.rntsd(writer, (bowfr)value);
            } else if (value.GetType() == 
                    typeof(rqgfv)
                    ) {
                avucm.ekixr(writer, (rqgfv)value);
            } else if (value.GetType() == 
                    typeof(rerht)
                    ) {
                tcazt.ukbcp(writer, (rerht)value);
            } else if (value.GetType() == 
                    typeof(uviyc)
                    ) {
                ewgor.zoqrw(writer, (uviyc)value);
            } else if (value.GetType() == 
                    typeof(hxmlq)
                    ) {
                osqeh.cusqb(writer, (hxmlq)value);
            } else if (value.GetType() == 
                    typeof(inyjo)
                    ) {
                oaqem.pjjzm(writer, (inyjo)value);
            } else if (value.GetType() == 
                    typeof(rzhil)
                    ) {
                zkdvm.dasnb(writer, (rzhil)value);
            } else if (value.GetType() == 
                    typeof(trydz)
                    ) {
                piaam.ysvfj(writer, (trydz)value);
            } else if (value.GetType() == 
                    typeof(xalfi)
                    ) {
                szcyw.ujmrd(writer, (xalfi)value);
            } else if (value.GetType() == 
                    typeof(dekho)
                    ) {
                iocyb.lvolm(writer, (dekho)value);
            } else if (value.GetType() == 
                    typeof(saipv)
                    ) {
                // Supporting another enum means adding one more else-if with the same three parts:
                // the Type test, the unboxing cast to that same type, and the call. A type left
                // off the list produces no call and no error.
                qdqsd.vzavf(writer, (saipv)value);
            } else if (value.GetType() == 
                    typeof(qmqeo)
                    ) {
                yvzwz.oarcy(writer, (qmqeo)value);
            } else if (value.GetType() == 
                    typeof(ntuje)
                    ) {
                aeqpn.jdllh(writer, (ntuje)value);
            } else if (value.GetType() == 
                    typeof(sfodp)
                    ) {
                jzfne.ynwnf(writer, (sfodp)value);
            } else if (value.GetType() == 
                    typeof(ayvdz)
                    ) {
                wvgcy.bcata(writer, (ayvdz)value);
            } else if (value.GetType() == 
                    typeof(lfajg)
                    ) {
                ppshz.nbvcc(writer, (lfajg)value);
            } else if (value.GetType() == 
                    typeof(arhen)
                    ) {
                zyrcw.rfjio(writer, (arhen)value);
            } else if (value.GetType() == 
                    typeof(oyesm)
                    ) {
                wulrn.kxnck(writer, (oyesm)value);
            } else if (value.GetType() == 
                    typeof(sqrdn)
                    ) {
                tjeam.yswat(writer, (sqrdn)value);
            } else if (value.GetType() == 
                    typeof(qwpfe)
                    ) {
                nimln.htckp(writer, (qwpfe)value);
            } else if (value.GetType() == 
                    typeof(zsars)
                    ) {
                ijptf.gaoih(writer, (zsars)value);
            } else if (value.GetType() == 
                    typeof(ylvcb)
                    ) {
                uxnto.ovdqe(writer, (ylvcb)value);
            } else if (value.GetType() == 
                    typeof(rmvzl)
                    ) {
                idrxz.kjsjx(writer, (rmvzl)value);
            } else if (value.GetType() == 
                    typeof(pgqqv)
                    ) {
                bmntq.nlnmq(writer, (pgqqv)value);
            } else if (value.GetType() == 
                    typeof(rhssn)
                    ) {
                oonzk.ixcpz(writer, (rhssn)value);
            } else if (value.GetType() == 
                    typeof(ufmme)
                    ) {
                mrfql.nkdno(writer, (ufmme)value);
            } else if (value.GetType() == 
                    typeof(mvfnm)
                    ) {
                gcguq.wkhdh(writer, (mvfnm)value);
            } else if (value.GetType() == 
                    typeof(tglzx)
                    ) {
                qjywc.vvplj(writer, (tglzx)value);
            } else if (value.GetType() == 
                    typeof(svnpy)
                    ) {
                ygsdf.bixwb(writer, (svnpy)value);
            } else if (value.GetType() == 
                    typeof(ogfei)
                    ) {
                qshak.pybch(writer, (ogfei)value);
            } else if (value.GetType() == 
                    typeof(kvaru)
                    ) {
                autuz.eylzu(writer, (kvaru)value);
            } else if (value.GetType() == 
                    typeof(bivdx)
                    ) {
                tvpjt.pgvao(writer, (bivdx)value);
            } else if (value.GetType() == 
                    typeof(hlrkw)
                    ) {
                drxhi.uhsfr(writer, (hlrkw)value);
            } else if (value.GetType() == 
                    typeof(hwbyq)
                    ) {
                fwxgj.witmg(writer, (hwbyq)value);
            } else if (value.GetType() == 
                    typeof(azroz)
                    ) {
                soqrr.hqwwf(writer, (azroz)value);
            } else if (value.GetType() == 
                    typeof(slqfg)
                    ) {
                // Because the parameter is System.Enum, a plain boxed number cannot be passed in.
                // Matching is on the enum type, never on the underlying integral type or numeric
                // value, so two enums that share a number stay on separate branches.
                iwkuu.kfxdc(writer, (slqfg)value);
            } else if (value.GetType() == 
                    typeof(hjbtf)
                    ) {
                tjffl.ximsf(writer, (hjbtf)value);
            } else if (value.GetType() == 
                    typeof(gczsd)
                    ) {
                limuw.qpjsx(writer, (gczsd)value);
            } else if (value.GetType() == 
                    typeof(ttwve)
                    ) {
                utpdz.vszka(writer, (ttwve)value);
            } else if (value.GetType() == 
                    typeof(ztqeb)
                    ) {
                hikvz.xrpfl(writer, (ztqeb)value);
            } else if (value.GetType() == 
                    typeof(uvnha)
                    ) {
                uvarr.wshbd(writer, (uvnha)value);
            } else if (value.GetType() == 
                    typeof(rgxso)
                    ) {
                leccq.ljeab(writer, (rgxso)value);
            } else if (value.GetType() == 
                    typeof(fpjsm)
                    ) {
                xlvoa.vvajo(writer, (fpjsm)value);
            } else if (value.GetType() == 
                    typeof(hofgo)
                    ) {
                tmsww.zgecm(writer, (hofgo)value);
            } else if (value.GetType() == 
                    typeof(ktypf)
                    ) {
                wjcjo.ugkky(writer, (ktypf)value);
            } else if (value.GetType() == 
                    typeof(ysiph)
                    ) {
                zznrk.pbndc(writer, (ysiph)value);
            } else if (value.GetType() == 
                    typeof(fzogv)
                    ) {
                alpuz.vsyhz(writer, (fzogv)value);
            } else if (value.GetType() == 
                    typeof(cykoq)
                    ) {
                xinoz.tmvmu(writer, (cykoq)value);
            } else if (value.GetType() == 
                    typeof(rtpwr)
                    ) {
                hgkez.mlazj(writer, (rtpwr)value);
            } else if (value.GetType() == 
                    typeof(amcxw)
                    ) {
                jxadf.kojcj(writer, (amcxw)value);
            } else if (value.GetType() == 
                    typeof(eifld)
                    ) {
                vqoyc.ikafm(writer, (eifld)value);
            } else if (value.GetType() == 
                    typeof(yhvfa)
                    ) {
                ktrcs.pclns(writer, (yhvfa)value);
            } else if (value.GetType() == 
                    typeof(sygnb)
                    ) {
                mqksp.leccn(writer, (sygnb)value);
            } else if (value.GetType() == 
                    typeof(amiwm)
                    ) {
                lwapc.hhetr(writer, (amiwm)value);
            } else if (value.GetType() == 
                    typeof(mqkhl)
                    ) {
                kydwp.ssrmw(writer, (mqkhl)value);
            } else if (value.GetType() == 
                    typeof(docec)
                    ) {
                qzxkf.kigkg(writer, (docec)value);
            } else if (value.GetType() == 
                    typeof(rmrwg)
                    ) {
                bzkmo.anyrf(writer, (rmrwg)value);
            } else if (value.GetType() == 
                    typeof(eynax)
                    ) {
                kxqsp.zwlqi(writer, (eynax)value);
            } else if (value.GetType() == 
                    typeof(bibmp)
                    ) {
                drkwn.cgidh(writer, (bibmp)value);
            } else if (value.GetType() == 
                    typeof(hdcpb)
                    ) {
                qvrpn.umdgg(writer, (hdcpb)value);
            } else if (value.GetType() == 
                    typeof(cnbpw)
                    ) {
                mwlav.klauz(writer, (cnbpw)value);
            } else if (value.GetType() == 
                    typeof(wyzpe)
                    ) {
                wmsjl.prrle(writer, (wyzpe)value);
            } else if (value.GetType() == 
                    typeof(ejtek)
                    ) {
                kwgxq.hdfhv(writer, (ejtek)value);
            } else if (value.GetType() == 
                    typeof(jwuap)
                    ) {
                ngyde.znksv(writer, (jwuap)value);
            } else if (value.GetType() == 
                    typeof(atpzg)
                    ) {
                ofizy.bkszy(writer, (atpzg)value);
            } else if (value.GetType() == 
                    typeof(nfind)
                    ) {
                // Last branch, with no closing else. A value of this type is matched on the 128th
                // comparison. A value whose type is none of the 128 listed enums, for example
                // System.DayOfWeek, fails all 128 comparisons, reaches no call, and the method
                // returns having done nothing with the writer.
                sohjy.zzpzg(writer, (nfind)value);
            }
        }
    }
}
