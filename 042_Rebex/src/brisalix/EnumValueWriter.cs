/*
 * Writes a boxed enum value to an XmlWriter. It finds the value's exact runtime type in a long
 * chain of type tests, then passes the writer and the unboxed value to a static method on a
 * companion class picked for that type. The method holds no state, and the writer is handed on
 * exactly as the caller left it. Control leaves at the first matching branch. A value whose type
 * matches no branch returns without anything being written and without any error.
 */
using System;
using System.Xml;

namespace brisalix {
    /// <summary>
    /// Has no fields and only one static method, so the class does no setup and keeps nothing
    /// between calls; each call depends only on its two arguments.
    /// </summary>
    class EnumValueWriter {
        /// <summary>
        /// The value must not be null, because the first test calls value.GetType(), which throws
        /// NullReferenceException on null before any branch runs. The writer is not checked here
        /// and goes to the chosen method unchanged. The void return gives no sign of whether a
        /// branch matched, so a caller cannot tell an unknown enum type from a written one.
        /// </summary>
        public static void Write(XmlWriter writer, Enum value) {
            // The test compares the exact runtime Type with ==, not with "is"; an enum value
            // passed as Enum is boxed with its concrete enum type, and typeof yields the same Type
            // object for that type, so the comparison is true only for that one enum. GetType() is
            // called again in every branch rather than stored once.
            if (value.GetType() == typeof(cnlsa)) {
                // Casting to object and then to the enum type unboxes the value into a copy of the
                // enum; the cast cannot fail here because the test above has already proved the
                // exact type. The writer goes first and the typed value second, the same argument
                // order used in every branch below.
                erdrl.xrbwv(writer, (cnlsa)((object)value));
                // Returning at once means at most one writer method runs per call and the
                // remaining comparisons are skipped.
                return;
            }
            // A value has exactly one runtime type, so the order of these tests does not change
            // which method runs when each type appears once. Order only changes speed: a value of
            // the type tested tenth goes through nine failed comparisons before it matches.
            if (value.GetType() == typeof(quxnc)) {
                zbmea.pclyz(writer, (quxnc)((object)value));
                return;
            }
            // Every branch has the same three steps: test the exact type, unbox to that type, then
            // call one static method and return. Supporting another enum type means adding one
            // more branch of this shape with its own type and method. Leaving it out does not
            // cause a compile error; values of that type are then silently skipped.
            if (value.GetType() == typeof(fupnv)) {
                mgdls.lumye(writer, (fupnv)((object)value));
                return;
            }
            if (value.GetType() == typeof(mcqqy)) {
                rhkzv.lsztu(writer, (mcqqy)((object)value));
                return;
            }
            if (value.GetType() == typeof(oppmf)) {
                pymcu.gnpej(writer, (oppmf)((object)value));
                return;
            }
            // Nothing in this method starts or ends an element, writes an attribute or flushes the
            // writer. Whatever XML structure surrounds the value is left to the caller and to the
            // called method, so they must agree on the writer's position before the call.
            if (value.GetType() == typeof(zichw)) {
                vcocj.utiau(writer, (zichw)((object)value));
                return;
            }
            if (value.GetType() == typeof(zvazq)) {
                furmz.hcjkf(writer, (zvazq)((object)value));
                return;
            }
            if (value.GetType() == typeof(uzowu)) {
                frnqr.mcsxu(writer, (uzowu)((object)value));
                return;
            }
            if (value.GetType() == typeof(ectyk)) {
                qkdru.uitwv(writer, (ectyk)((object)value));
                return;
            }
            if (value.GetType() == typeof(vkubx)) {
                kxsqs.dfdzd(writer, (vkubx)((object)value));
                return;
            }
            // There is no try or catch anywhere in the method, so any exception thrown by a called
            // writer method, including one from the XmlWriter itself, passes straight out to the
            // caller. Nothing here has changed the writer before the call.
            if (value.GetType() == typeof(rxdfr)) {
                zxihz.uwmkw(writer, (rxdfr)((object)value));
                return;
            }
            if (value.GetType() == typeof(pglqf)) {
                urwug.jmbhu(writer, (pglqf)((object)value));
                return;
            }
            if (value.GetType() == typeof(qvdha)) {
                bcnbt.yckyi(writer, (qvdha)((object)value));
                return;
            }
            if (value.GetType() == typeof(rmcfj)) {
                ojzkj.xxsjh(writer, (rmcfj)((object)value));
                return;
            }
            if (value.GetType() == typeof(coetu)) {
                xcqdv.zxmce(writer, (coetu)((object)value));
                return;
            }
            if (value.GetType() == typeof(fgwbl)) {
                hbwzx.kdjym(writer, (fgwbl)((object)value));
                return;
            }
            if (value.GetType() == typeof(kevwm)) {
                tfjef.kooft(writer, (kevwm)((object)value));
                return;
            }
            if (value.GetType() == typeof(xwjgb)) {
                vtzfs.qbtlw(writer, (xwjgb)((object)value));
                return;
            }
            if (value.GetType() == typeof(uttcq)) {
                clipy.sqpxg(writer, (uttcq)((object)value));
                return;
            }
            // This is the only type written with a full namespace qualifier, because it is
            // declared outside brisalix. It is tested, unboxed and sent on in exactly the same way
            // as the rest.
            if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType)) {
                // The qualified name has to be repeated in the cast, since the same exact type
                // must be named both in the typeof test and in the unboxing cast.
                cwrln.kfxez(writer, (Rebex.Exchange.SensitivityChoicesType)((object)value));
                return;
            }
            if (value.GetType() == typeof(oqllj)) {
                pbmkh.tberp(writer, (oqllj)((object)value));
                return;
            }
            if (value.GetType() == typeof(nuwly)) {
                kqmuh.njrmg(writer, (nuwly)((object)value));
                return;
            }
            if (value.GetType() == typeof(etzmm)) {
                sbalw.jkeim(writer, (etzmm)((object)value));
                return;
            }
            // Dispatch uses only the type, never the numeric value. A combined flags value, or a
            // number not defined in the enum, still reaches the same method as any defined member
            // of its type, and whatever is written for it is decided there.
            if (value.GetType() == typeof(pbqmc)) {
                lufmt.qxsok(writer, (pbqmc)((object)value));
                return;
            }
            if (value.GetType() == typeof(gcnno)) {
                afmtk.rreba(writer, (gcnno)((object)value));
                return;
            }
            if (value.GetType() == typeof(eiedr)) {
                loqtm.ecbsa(writer, (eiedr)((object)value));
                return;
            }
            if (value.GetType() == typeof(bnjnw)) {
                flinz.optub(writer, (bnjnw)((object)value));
                return;
            }
            if (value.GetType() == typeof(zrehn)) {
                ziiql.zdhcm(writer, (zrehn)((object)value));
                return;
            }
            if (value.GetType() == typeof(btwlw)) {
                cdaxg.tqfue(writer, (btwlw)((object)value));
                return;
            }
            if (value.GetType() == typeof(zlllp)) {
                aqsea.naduf(writer, (zlllp)((object)value));
                return;
            }
            if (value.GetType() == typeof(wljqg)) {
                lgtwy.llocb(writer, (wljqg)((object)value));
                return;
            }
            if (value.GetType() == typeof(cslfb)) {
                uyxxs.owpfo(writer, (cslfb)((object)value));
                return;
            }
            if (value.GetType() == typeof(vvcyp)) {
                bstbe.lfvdp(writer, (vvcyp)((object)value));
                return;
            }
            if (value.GetType() == typeof(sbnqt)) {
                lnhua.iofnu(writer, (sbnqt)((object)value));
                return;
            }
            if (value.GetType() == typeof(nfzrq)) {
                xctqg.xblsq(writer, (nfzrq)((object)value));
                return;
            }
            // Checks are linear in count. A value of the type in the final branch is matched only
            // after every earlier comparison has failed, so a frequently written type placed near
            // the end costs the most comparisons per call.
            if (value.GetType() == typeof(inokl)) {
                appcf.jgzwa(writer, (inokl)((object)value));
                return;
            }
            if (value.GetType() == typeof(aiyoz)) {
                ncdow.qtybk(writer, (aiyoz)((object)value));
                return;
            }
            if (value.GetType() == typeof(beomp)) {
                fpxce.umkzi(writer, (beomp)((object)value));
                return;
            }
            if (value.GetType() == typeof(wlcnq)) {
                brfkj.dlbuf(writer, (wlcnq)((object)value));
                return;
            }
            if (value.GetType() == typeof(fdrjm)) {
                jwcjx.hjhmz(writer, (fdrjm)((object)value));
                return;
            }
            if (value.GetType() == typeof(hgrav)) {
                lnxdv.ziyuc(writer, (hgrav)((object)value));
                return;
            }
            if (value.GetType() == typeof(yzrbq)) {
                zacbv.sntfq(writer, (yzrbq)((object)value));
                return;
            }
            if (value.GetType() == typeof(nszeu)) {
                pexfa.dpbve(writer, (nszeu)((object)value));
                return;
            }
            if (value.GetType() == typeof(aiwkm)) {
                wzfwh.enzjs(writer, (aiwkm)((object)value));
                return;
            }
            if (value.GetType() == typeof(xkizm)) {
                qwtxl.nptob(writer, (xkizm)((object)value));
                return;
            }
            if (value.GetType() == typeof(lwhnw)) {
                siwax.iltvj(writer, (lwhnw)((object)value));
                return;
            }
            if (value.GetType() == typeof(oyzth)) {
                aiwun.qdivm(writer, (oyzth)((object)value));
                return;
            }
            if (value.GetType() == typeof(osvmc)) {
                afcnx.wdzcm(writer, (osvmc)((object)value));
                return;
            }
            // A null writer passes every check here unchanged and is handed to the matched method,
            // so any failure on a null writer appears inside that method, not at this point.
            if (value.GetType() == typeof(mqzib)) {
                hjjop.qxywg(writer, (mqzib)((object)value));
                return;
            }
            if (value.GetType() == typeof(dvlnq)) {
                enfsc.kfjim(writer, (dvlnq)((object)value));
                return;
            }
            if (value.GetType() == typeof(wzoob)) {
                uddze.ivtxo(writer, (wzoob)((object)value));
                return;
            }
            if (value.GetType() == typeof(vjdsq)) {
                gcxyb.fppxw(writer, (vjdsq)((object)value));
                return;
            }
            if (value.GetType() == typeof(vmtta)) {
                lcitn.zwnee(writer, (vmtta)((object)value));
                return;
            }
            if (value.GetType() == typeof(egzwv)) {
                bnziq.hxjwp(writer, (egzwv)((object)value));
                return;
            }
            if (value.GetType() == typeof(iutrk)) {
                zeuvy.xcwzs(writer, (iutrk)((object)value));
                return;
            }
            if (value.GetType() == typeof(atadn)) {
                pnmob.wxzes(writer, (atadn)((object)value));
                return;
            }
            if (value.GetType() == typeof(bdvhg)) {
                gmhcs.qizrf(writer, (bdvhg)((object)value));
                return;
            }
            if (value.GetType() == typeof(qmuuk)) {
                rcdxy.rxoeb(writer, (qmuuk)((object)value));
                return;
            }
            if (value.GetType() == typeof(rkloi)) {
                macyf.tsajn(writer, (rkloi)((object)value));
                return;
            }
            if (value.GetType() == typeof(bdomq)) {
                gthpo.pwjzq(writer, (bdomq)((object)value));
                return;
            }
            if (value.GetType() == typeof(uhfhm)) {
                wfdfh.nywpq(writer, (uhfhm)((object)value));
                return;
            }
            if (value.GetType() == typeof(iyxxw)) {
                eiznt.eercm(writer, (iyxxw)((object)value));
                return;
            }
            if (value.GetType() == typeof(qhxpk)) {
                rzzgl.lhiro(writer, (qhxpk)((object)value));
                return;
            }
            if (value.GetType() == typeof(nmqnp)) {
                zmeyo.agmwd(writer, (nmqnp)((object)value));
                return;
            }
            if (value.GetType() == typeof(pcsdd)) {
                bqhjf.txsgu(writer, (pcsdd)((object)value));
                return;
            }
            if (value.GetType() == typeof(rxmwg)) {
                hzxoj.mznsv(writer, (rxmwg)((object)value));
                return;
            }
            if (value.GetType() == typeof(akoem)) {
                eupmr.rimtz(writer, (akoem)((object)value));
                return;
            }
            if (value.GetType() == typeof(pnkrk)) {
                ltybg.letjq(writer, (pnkrk)((object)value));
                return;
            }
            if (value.GetType() == typeof(spqiq)) {
                krktv.jqqzm(writer, (spqiq)((object)value));
                return;
            }
            if (value.GetType() == typeof(qxkry)) {
                sukvp.mdlme(writer, (qxkry)((object)value));
                return;
            }
            if (value.GetType() == typeof(dugnr)) {
                ovytv.qizyt(writer, (dugnr)((object)value));
                return;
            }
            if (value.GetType() == typeof(gqsji)) {
                zkfuf.ivscp(writer, (gqsji)((object)value));
                return;
            }
            if (value.GetType() == typeof(xrahd)) {
                jgjwl.szusq(writer, (xrahd)((object)value));
                return;
            }
            // If the same enum type were ever tested in two branches, only the earlier one would
            // run, because of the return after it. The later branch would then be unreachable,
            // with no warning at compile time.
            if (value.GetType() == typeof(qozyb)) {
                jckxl.enbpy(writer, (qozyb)((object)value));
                return;
            }
            if (value.GetType() == typeof(klegt)) {
                zwunp.sqyyx(writer, (klegt)((object)value));
                return;
            }
            if (value.GetType() == typeof(nwczd)) {
                pxufe.hbcvt(writer, (nwczd)((object)value));
                return;
            }
            if (value.GetType() == typeof(xcorv)) {
                hwdkv.kyxmk(writer, (xcorv)((object)value));
                return;
            }
            if (value.GetType() == typeof(svvlx)) {
                pivsn.tsvdb(writer, (svvlx)((object)value));
                return;
            }
            if (value.GetType() == typeof(meiyb)) {
                hnyog.yprgd(writer, (meiyb)((object)value));
                return;
            }
            if (value.GetType() == typeof(pxaxi)) {
                mypua.rjbbs(writer, (pxaxi)((object)value));
                return;
            }
            if (value.GetType() == typeof(pppyf)) {
                ajqsf.wmaoa(writer, (pppyf)((object)value));
                return;
            }
            if (value.GetType() == typeof(gdueq)) {
                xisby.vkexd(writer, (gdueq)((object)value));
                return;
            }
            if (value.GetType() == typeof(clcky)) {
                rycnw.oreyd(writer, (clcky)((object)value));
                return;
            }
            if (value.GetType() == typeof(nwrbu)) {
                bsqji.engsw(writer, (nwrbu)((object)value));
                return;
            }
            if (value.GetType() == typeof(pgmze)) {
                pppjf.hizlp(writer, (pgmze)((object)value));
                return;
            }
            if (value.GetType() == typeof(reeve)) {
                ytwvd.bldgn(writer, (reeve)((object)value));
                return;
            }
            if (value.GetType() == typeof(bvcrl)) {
                qjwac.wiuog(writer, (bvcrl)((object)value));
                return;
            }
            if (value.GetType() == typeof(obpbp)) {
                dtzvw.eyikc(writer, (obpbp)((object)value));
                return;
            }
            // Each unboxing cast copies the enum value, so the called method gets its own copy of
            // that value type. Nothing it does to its parameter can change the boxed value the
            // caller passed in.
            if (value.GetType() == typeof(phnlc)) {
                occcm.bqrnf(writer, (phnlc)((object)value));
                return;
            }
            if (value.GetType() == typeof(pclyf)) {
                sgnmq.huinh(writer, (pclyf)((object)value));
                return;
            }
            if (value.GetType() == typeof(zlduy)) {
                lnarv.nqcun(writer, (zlduy)((object)value));
                return;
            }
            if (value.GetType() == typeof(nttlu)) {
                icrpw.oxcxx(writer, (nttlu)((object)value));
                return;
            }
            if (value.GetType() == typeof(hplrr)) {
                walot.qtmcp(writer, (hplrr)((object)value));
                return;
            }
            if (value.GetType() == typeof(spqhe)) {
                yaeri.ordiq(writer, (spqhe)((object)value));
                return;
            }
            if (value.GetType() == typeof(aawuh)) {
                tevht.drtet(writer, (aawuh)((object)value));
                return;
            }
            if (value.GetType() == typeof(lmidm)) {
                tyqnq.aqbyc(writer, (lmidm)((object)value));
                return;
            }
            if (value.GetType() == typeof(rcaek)) {
                kdjez.lyivy(writer, (rcaek)((object)value));
                return;
            }
            if (value.GetType() == typeof(kfcpm)) {
                daihb.kdcdp(writer, (kfcpm)((object)value));
                return;
            }
            if (value.GetType() == typeof(sombt)) {
                ckvsd.krfpk(writer, (sombt)((object)value));
                return;
            }
            if (value.GetType() == typeof(gmnqy)) {
                ozfcl.jxlls(writer, (gmnqy)((object)value));
                return;
            }
            if (value.GetType() == typeof(qagdz)) {
                bfoeq.dflyt(writer, (qagdz)((object)value));
                return;
            }
            // Because there is one fixed list of types, the set of enum types that can be written
            // is closed at compile time. Nothing read or registered at run time can add a branch.
            if (value.GetType() == typeof(hdyen)) {
                idebu.jagah(writer, (hdyen)((object)value));
                return;
            }
            if (value.GetType() == typeof(lsqji)) {
                avwch.xucdt(writer, (lsqji)((object)value));
                return;
            }
            if (value.GetType() == typeof(xmcll)) {
                fyazp.vojha(writer, (xmcll)((object)value));
                return;
            }
            if (value.GetType() == typeof(tkapp)) {
                ihubv.hwdrz(writer, (tkapp)((object)value));
                return;
            }
            if (value.GetType() == typeof(wjagn)) {
                jnkjs.bfdpq(writer, (wjagn)((object)value));
                return;
            }
            if (value.GetType() == typeof(zjgvp)) {
                kabxh.etnhm(writer, (zjgvp)((object)value));
                return;
            }
            if (value.GetType() == typeof(jqrfq)) {
                unefw.szuev(writer, (jqrfq)((object)value));
                return;
            }
            if (value.GetType() == typeof(rwhca)) {
                hoxzq.moplr(writer, (rwhca)((object)value));
                return;
            }
            if (value.GetType() == typeof(vlrht)) {
                xkjrm.dfkvo(writer, (vlrht)((object)value));
                return;
            }
            if (value.GetType() == typeof(xsyoq)) {
                ohotg.hphrm(writer, (xsyoq)((object)value));
                return;
            }
            if (value.GetType() == typeof(kyler)) {
                jtjmi.xyekj(writer, (kyler)((object)value));
                return;
            }
            if (value.GetType() == typeof(vecko)) {
                zqbru.hvqgv(writer, (vecko)((object)value));
                return;
            }
            // The companion classes are reached only through static calls, so no instance is
            // created or held on their behalf, and nothing needs to be set up before this method
            // is called.
            if (value.GetType() == typeof(tgwsw)) {
                scqbk.eauvm(writer, (tgwsw)((object)value));
                return;
            }
            if (value.GetType() == typeof(giurc)) {
                rltfo.znuli(writer, (giurc)((object)value));
                return;
            }
            if (value.GetType() == typeof(kmprr)) {
                ceydj.uymui(writer, (kmprr)((object)value));
                return;
            }
            if (value.GetType() == typeof(mxaqf)) {
                nxlpb.ggbmi(writer, (mxaqf)((object)value));
                return;
            }
            if (value.GetType() == typeof(ecpjt)) {
                sibtc.nftaf(writer, (ecpjt)((object)value));
                return;
            }
            if (value.GetType() == typeof(irvfl)) {
                sbiyh.xryzw(writer, (irvfl)((object)value));
                return;
            }
            if (value.GetType() == typeof(hyjto)) {
                ydgsp.zyanv(writer, (hyjto)((object)value));
                return;
            }
            if (value.GetType() == typeof(yqcld)) {
                inbaf.vouzs(writer, (yqcld)((object)value));
                return;
            }
            if (value.GetType() == typeof(zzqhj)) {
                ldgfb.fyyce(writer, (zzqhj)((object)value));
                return;
            }
            if (value.GetType() == typeof(nipiu)) {
                ewvpf.kbjhc(writer, (nipiu)((object)value));
                return;
            }
            if (value.GetType() == typeof(jwsoc)) {
                jlxba.udazs(writer, (jwsoc)((object)value));
                return;
            }
            if (value.GetType() == typeof(yhwkp)) {
                aidpo.nqzpu(writer, (yhwkp)((object)value));
                return;
            }
            if (value.GetType() == typeof(silqc)) {
                ijwmo.dkqtg(writer, (silqc)((object)value));
                return;
            }
            if (value.GetType() == typeof(zidex)) {
                pjahz.lbmou(writer, (zidex)((object)value));
                return;
            }
            // This is the final branch. A value that gets past it matched no test, and the method
            // ends without touching the writer, so its enum type produces no XML output and no
            // exception.
            if (value.GetType() == typeof(dmohx)) {
                icyal.viejj(writer, (dmohx)((object)value));
                return;
            }
        }
    }
}
