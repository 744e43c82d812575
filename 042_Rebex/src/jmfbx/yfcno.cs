/*
 * Writes a boxed enum value to an XmlWriter by finding the routine for its exact enum type and
 * handing that routine the writer and the unboxed value. The one static method compares the
 * value's runtime type against a fixed list of 128 enum types, in order, and stops at the first
 * match. Each branch calls its own static method, so the form of the output is decided entirely by
 * those callees. The class holds no state, and a value whose type is not in the list leaves the
 * writer untouched.
 */
using System;

namespace jmfbx
{
    /// <summary>
    /// Acts only as a type switch: it has no fields and no instance members, so nothing has to be
    /// constructed or set up before the dispatch method is called.
    /// </summary>
    internal class yfcno
    {
        /// <summary>
        /// The value is taken as System.Enum, so any enum arrives boxed, and the runtime type of
        /// that box, not the declared parameter type, selects the branch. The value itself is never
        /// inspected here: flag combinations and numbers outside an enum's defined members are
        /// forwarded exactly as given. A null value fails at the first GetType call with a
        /// NullReferenceException, while the writer is passed on without any check of its own.
        /// </summary>
        public static void xtlyc(System.Xml.XmlWriter writer, System.Enum value)
        {
            // GetType on a boxed enum yields the concrete enum type, and the comparison is exact,
            // so each branch matches one enum type and nothing else; the enum's underlying integer
            // type plays no part in the choice.
            if (value.GetType() == typeof(telcw))
            {
                // The cast through object unboxes the value to the enum type just confirmed, so it
                // cannot fail here; the callee receives a copy of the value, not the caller's box.
                qjjgp.oqhox(writer, (telcw)(object)value);
                // Returning right after the call is what makes the first match final; without it,
                // control would go on through the remaining comparisons after the value has
                // already been written.
                return;
            }
            if (value.GetType() == typeof(kslpg))
            {
                // For example, a boxed kslpg value fails the telcw test above, matches here on the
                // second comparison, is unboxed, goes to tclnw.uzjyw, and the method returns
                // without looking at any later type.
                tclnw.uzjyw(writer, (kslpg)(object)value);
                return;
            }
            // Every block has the same four steps of test, unbox, call and return, so supporting
            // another enum means adding one more block of that shape with the same type in both
            // the test and the cast.
            if (value.GetType() == typeof(qzmpu))
            {
                dehcu.oixqc(writer, (qzmpu)(object)value);
                return;
            }
            // Branches are tried in the order written, so a type's position in this chain sets how
            // many comparisons its values cost: an eskmm value, fourth in the list, pays four.
            if (value.GetType() == typeof(eskmm))
            {
                nhupr.fdsbk(writer, (eskmm)(object)value);
                return;
            }
            if (value.GetType() == typeof(yazcb))
            {
                uttjs.xwomd(writer, (yazcb)(object)value);
                return;
            }
            if (value.GetType() == typeof(driyy))
            {
                ixsrc.vkcxb(writer, (driyy)(object)value);
                return;
            }
            if (value.GetType() == typeof(edmvi))
            {
                xzpfb.iifzi(writer, (edmvi)(object)value);
                return;
            }
            if (value.GetType() == typeof(vcxvk))
            {
                plnwq.itxxq(writer, (vcxvk)(object)value);
                return;
            }
            // Order matters only for cost, not for which routine runs, as long as each type
            // appears once: moving a block up or down changes how quickly its type is found and
            // nothing else.
            if (value.GetType() == typeof(mgfze))
            {
                uopfo.ddrxg(writer, (mgfze)(object)value);
                return;
            }
            if (value.GetType() == typeof(weehk))
            {
                xysbl.orjwe(writer, (weehk)(object)value);
                return;
            }
            // An enum that shares a name with one of these types but lives in another namespace
            // does not match, since Type equality compares the full runtime type rather than a
            // name.
            if (value.GetType() == typeof(muawu))
            {
                terpa.totvw(writer, (muawu)(object)value);
                return;
            }
            if (value.GetType() == typeof(gaepo))
            {
                fnhvo.qqwio(writer, (gaepo)(object)value);
                return;
            }
            if (value.GetType() == typeof(vpmtz))
            {
                ckkcu.cyqle(writer, (vpmtz)(object)value);
                return;
            }
            if (value.GetType() == typeof(pdyuh))
            {
                xxvaz.hopbs(writer, (pdyuh)(object)value);
                return;
            }
            if (value.GetType() == typeof(szpqq))
            {
                eitju.qvcrn(writer, (szpqq)(object)value);
                return;
            }
            if (value.GetType() == typeof(egthe))
            {
                ifnip.uuzro(writer, (egthe)(object)value);
                return;
            }
            if (value.GetType() == typeof(mxnow))
            {
                gxufl.jmhzx(writer, (mxnow)(object)value);
                return;
            }
            if (value.GetType() == typeof(qevxr))
            {
                hodua.tpugi(writer, (qevxr)(object)value);
                return;
            }
            if (value.GetType() == typeof(ebinr))
            {
                etagl.ueuqh(writer, (ebinr)(object)value);
                return;
            }
            // SensitivityChoicesType is written with its full namespace, unlike the types around
            // it, which are written without one; the dispatch for it works exactly as for the
            // rest.
            if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType))
            {
                // The callee gets the unboxed SensitivityChoicesType value and the same writer, so
                // whatever it writes goes to the writer's current position, as with every other
                // branch.
                tvnnp.qfnqy(writer, (Rebex.Exchange.SensitivityChoicesType)(object)value);
                return;
            }
            if (value.GetType() == typeof(gfmpe))
            {
                eehar.kgmcd(writer, (gfmpe)(object)value);
                return;
            }
            if (value.GetType() == typeof(whspy))
            {
                uiyyk.lxqwj(writer, (whspy)(object)value);
                return;
            }
            if (value.GetType() == typeof(riecv))
            {
                aqtmw.rqtym(writer, (riecv)(object)value);
                return;
            }
            if (value.GetType() == typeof(bjspu))
            {
                caipi.drklt(writer, (bjspu)(object)value);
                return;
            }
            if (value.GetType() == typeof(cynzd))
            {
                gklmi.xtrei(writer, (cynzd)(object)value);
                return;
            }
            if (value.GetType() == typeof(jyizx))
            {
                irsko.ztslc(writer, (jyizx)(object)value);
                return;
            }
            if (value.GetType() == typeof(mszbf))
            {
                ptshf.belqx(writer, (mszbf)(object)value);
                return;
            }
            if (value.GetType() == typeof(jugit))
            {
                axujy.sbdau(writer, (jugit)(object)value);
                return;
            }
            // A combined value such as two members OR'd together still has the enum's own runtime
            // type, so it lands in the same branch as a single member and is forwarded unchanged.
            if (value.GetType() == typeof(vzsbf))
            {
                jyhvw.nnoml(writer, (vzsbf)(object)value);
                return;
            }
            if (value.GetType() == typeof(quqss))
            {
                wkykw.hylqj(writer, (quqss)(object)value);
                return;
            }
            if (value.GetType() == typeof(hvbkv))
            {
                akbct.hdyge(writer, (hvbkv)(object)value);
                return;
            }
            if (value.GetType() == typeof(zhkpy))
            {
                obeuw.vfarq(writer, (zhkpy)(object)value);
                return;
            }
            if (value.GetType() == typeof(fseub))
            {
                nbuxp.izvzx(writer, (fseub)(object)value);
                return;
            }
            if (value.GetType() == typeof(umisi))
            {
                edmkr.icnjp(writer, (umisi)(object)value);
                return;
            }
            if (value.GetType() == typeof(ohpcm))
            {
                ijbqw.ywphe(writer, (ohpcm)(object)value);
                return;
            }
            if (value.GetType() == typeof(zhfej))
            {
                tzpzs.viihu(writer, (zhfej)(object)value);
                return;
            }
            if (value.GetType() == typeof(awucy))
            {
                yifrw.enehf(writer, (awucy)(object)value);
                return;
            }
            if (value.GetType() == typeof(qnuca))
            {
                nahaf.qevvj(writer, (qnuca)(object)value);
                return;
            }
            // The same writer instance flows unchanged into whichever branch fires; this method
            // opens and closes no elements itself, so the writer's state on return is whatever the
            // callee left.
            if (value.GetType() == typeof(drpmv))
            {
                atdpm.zbcsg(writer, (drpmv)(object)value);
                return;
            }
            if (value.GetType() == typeof(gcwdp))
            {
                dvlke.pvefy(writer, (gcwdp)(object)value);
                return;
            }
            if (value.GetType() == typeof(giccv))
            {
                bwyqo.sqevh(writer, (giccv)(object)value);
                return;
            }
            if (value.GetType() == typeof(icckv))
            {
                iphmm.wgytn(writer, (icckv)(object)value);
                return;
            }
            if (value.GetType() == typeof(zrpjg))
            {
                xcfei.lowfh(writer, (zrpjg)(object)value);
                return;
            }
            if (value.GetType() == typeof(wlibd))
            {
                cossl.qlhnm(writer, (wlibd)(object)value);
                return;
            }
            if (value.GetType() == typeof(ocjbg))
            {
                iijbs.afqqi(writer, (ocjbg)(object)value);
                return;
            }
            if (value.GetType() == typeof(ptikx))
            {
                syapt.gdszu(writer, (ptikx)(object)value);
                return;
            }
            if (value.GetType() == typeof(fpvdn))
            {
                mklog.skmwl(writer, (fpvdn)(object)value);
                return;
            }
            if (value.GetType() == typeof(sxxdt))
            {
                vysfz.vqiae(writer, (sxxdt)(object)value);
                return;
            }
            // A value cast from a plain integer, for example (tijxn)5, is still a boxed tijxn when
            // it arrives, so it matches here even if 5 names no member; this method does no such
            // check.
            if (value.GetType() == typeof(tijxn))
            {
                fkewh.rrfco(writer, (tijxn)(object)value);
                return;
            }
            if (value.GetType() == typeof(ahlgi))
            {
                xrhew.avbqn(writer, (ahlgi)(object)value);
                return;
            }
            if (value.GetType() == typeof(gmzlr))
            {
                mihka.fsras(writer, (gmzlr)(object)value);
                return;
            }
            if (value.GetType() == typeof(qgign))
            {
                iuzot.ksmvy(writer, (qgign)(object)value);
                return;
            }
            if (value.GetType() == typeof(nkxiw))
            {
                ougzn.ecyvz(writer, (nkxiw)(object)value);
                return;
            }
            if (value.GetType() == typeof(ouivv))
            {
                lzcab.zrirb(writer, (ouivv)(object)value);
                return;
            }
            if (value.GetType() == typeof(xnkot))
            {
                finmf.obtft(writer, (xnkot)(object)value);
                return;
            }
            if (value.GetType() == typeof(zylxd))
            {
                vkjsu.lgkrv(writer, (zylxd)(object)value);
                return;
            }
            if (value.GetType() == typeof(sypek))
            {
                orzmk.rxpvc(writer, (sypek)(object)value);
                return;
            }
            if (value.GetType() == typeof(mgkhb))
            {
                svwwz.bhysp(writer, (mgkhb)(object)value);
                return;
            }
            if (value.GetType() == typeof(xogej))
            {
                vnjwb.yvrwm(writer, (xogej)(object)value);
                return;
            }
            if (value.GetType() == typeof(wownt))
            {
                tkorw.eirxd(writer, (wownt)(object)value);
                return;
            }
            if (value.GetType() == typeof(kssmp))
            {
                nodzr.kbnyx(writer, (kssmp)(object)value);
                return;
            }
            if (value.GetType() == typeof(ncpyy))
            {
                qgbfz.yahds(writer, (ncpyy)(object)value);
                return;
            }
            if (value.GetType() == typeof(fcotx))
            {
                svvcu.wzegh(writer, (fcotx)(object)value);
                return;
            }
            if (value.GetType() == typeof(xaqnv))
            {
                tzgud.uwzrv(writer, (xaqnv)(object)value);
                return;
            }
            // vepjt sits 65th in the chain, so a value of that type is compared against 65 types
            // before its routine runs; the cost grows linearly with position.
            if (value.GetType() == typeof(vepjt))
            {
                zwtcc.rqspz(writer, (vepjt)(object)value);
                return;
            }
            if (value.GetType() == typeof(lcdmv))
            {
                efjqn.evqyf(writer, (lcdmv)(object)value);
                return;
            }
            if (value.GetType() == typeof(iosrt))
            {
                fsnhf.gvnnt(writer, (iosrt)(object)value);
                return;
            }
            if (value.GetType() == typeof(hdmfc))
            {
                luaio.wgczp(writer, (hdmfc)(object)value);
                return;
            }
            if (value.GetType() == typeof(lrkdn))
            {
                urnhe.stvqt(writer, (lrkdn)(object)value);
                return;
            }
            if (value.GetType() == typeof(kjhdq))
            {
                cwrxg.zdisg(writer, (kjhdq)(object)value);
                return;
            }
            if (value.GetType() == typeof(eaiif))
            {
                lgxpa.gvwpf(writer, (eaiif)(object)value);
                return;
            }
            if (value.GetType() == typeof(ynjyd))
            {
                ludii.vtbuy(writer, (ynjyd)(object)value);
                return;
            }
            if (value.GetType() == typeof(yfbqc))
            {
                ykwkz.aksma(writer, (yfbqc)(object)value);
                return;
            }
            if (value.GetType() == typeof(poiac))
            {
                frpav.tkwge(writer, (poiac)(object)value);
                return;
            }
            if (value.GetType() == typeof(shefq))
            {
                soijo.fkafi(writer, (shefq)(object)value);
                return;
            }
            if (value.GetType() == typeof(bjcus))
            {
                usbnf.trrsl(writer, (bjcus)(object)value);
                return;
            }
            if (value.GetType() == typeof(fcznq))
            {
                xtihq.wvcrc(writer, (fcznq)(object)value);
                return;
            }
            if (value.GetType() == typeof(qktsu))
            {
                ohnzu.sxuzh(writer, (qktsu)(object)value);
                return;
            }
            // The unbox copies the value out of its box as an fhmad for the call; the box the
            // caller passed is not altered by this method.
            if (value.GetType() == typeof(fhmad))
            {
                cgvem.zdbyc(writer, (fhmad)(object)value);
                return;
            }
            if (value.GetType() == typeof(lauyx))
            {
                hfdqb.vhmxn(writer, (lauyx)(object)value);
                return;
            }
            if (value.GetType() == typeof(odggv))
            {
                lvmrp.ijhzc(writer, (odggv)(object)value);
                return;
            }
            if (value.GetType() == typeof(esuow))
            {
                fkarl.utgtz(writer, (esuow)(object)value);
                return;
            }
            if (value.GetType() == typeof(rgtlt))
            {
                ebbbh.ikdcg(writer, (rgtlt)(object)value);
                return;
            }
            if (value.GetType() == typeof(uulaw))
            {
                glgnq.ulssd(writer, (uulaw)(object)value);
                return;
            }
            if (value.GetType() == typeof(ohddl))
            {
                ugtzb.vopnu(writer, (ohddl)(object)value);
                return;
            }
            if (value.GetType() == typeof(wfhpj))
            {
                wazgk.uinwh(writer, (wfhpj)(object)value);
                return;
            }
            if (value.GetType() == typeof(fgpno))
            {
                bpiyt.czowc(writer, (fgpno)(object)value);
                return;
            }
            // Each type's branch names the routine that writes it, so changing how one enum is
            // written means changing that routine, not this chain.
            if (value.GetType() == typeof(evolx))
            {
                zrpjz.lfxco(writer, (evolx)(object)value);
                return;
            }
            if (value.GetType() == typeof(goxyk))
            {
                sxiec.vhuzz(writer, (goxyk)(object)value);
                return;
            }
            if (value.GetType() == typeof(htzyn))
            {
                cwubk.jlfru(writer, (htzyn)(object)value);
                return;
            }
            if (value.GetType() == typeof(bkdvp))
            {
                dcdtl.xyfnt(writer, (bkdvp)(object)value);
                return;
            }
            if (value.GetType() == typeof(hftqj))
            {
                ubeni.hjhfj(writer, (hftqj)(object)value);
                return;
            }
            if (value.GetType() == typeof(zkhie))
            {
                jdgrj.qmcqc(writer, (zkhie)(object)value);
                return;
            }
            if (value.GetType() == typeof(pnnwa))
            {
                wbnjl.vadoh(writer, (pnnwa)(object)value);
                return;
            }
            if (value.GetType() == typeof(uvuep))
            {
                qwoyg.pfqyg(writer, (uvuep)(object)value);
                return;
            }
            if (value.GetType() == typeof(bcmhr))
            {
                ozlwx.sbfab(writer, (bcmhr)(object)value);
                return;
            }
            if (value.GetType() == typeof(ebdgv))
            {
                ycxfr.ejpnf(writer, (ebdgv)(object)value);
                return;
            }
            if (value.GetType() == typeof(bvowg))
            {
                fohwp.eevkx(writer, (bvowg)(object)value);
                return;
            }
            // The method is static and reads no fields, so two calls share nothing here beyond
            // what their callees and writers share; calls with separate writers do not interact in
            // this method.
            if (value.GetType() == typeof(gnbnp))
            {
                zaxtv.yyzwp(writer, (gnbnp)(object)value);
                return;
            }
            if (value.GetType() == typeof(kqsmx))
            {
                bpmtp.uphlb(writer, (kqsmx)(object)value);
                return;
            }
            if (value.GetType() == typeof(lejwo))
            {
                fssxq.weres(writer, (lejwo)(object)value);
                return;
            }
            if (value.GetType() == typeof(gjkow))
            {
                vzzqb.qrdll(writer, (gjkow)(object)value);
                return;
            }
            if (value.GetType() == typeof(eegvx))
            {
                hbfyh.hxdpt(writer, (eegvx)(object)value);
                return;
            }
            if (value.GetType() == typeof(botug))
            {
                yslbf.pmewv(writer, (botug)(object)value);
                return;
            }
            if (value.GetType() == typeof(qhjtr))
            {
                zseto.nnybb(writer, (qhjtr)(object)value);
                return;
            }
            if (value.GetType() == typeof(jeixk))
            {
                htiua.jlrus(writer, (jeixk)(object)value);
                return;
            }
            if (value.GetType() == typeof(qdvlb))
            {
                yzbnu.ynibh(writer, (qdvlb)(object)value);
                return;
            }
            if (value.GetType() == typeof(rscmp))
            {
                stdjv.fmwli(writer, (rscmp)(object)value);
                return;
            }
            // Each test calls GetType again rather than reading a cached local, so every failed
            // comparison re-reads the runtime type of the same box before comparing Type objects.
            if (value.GetType() == typeof(lhtmy))
            {
                qpilt.ybtmo(writer, (lhtmy)(object)value);
                return;
            }
            if (value.GetType() == typeof(hztpr))
            {
                wbabn.yxjul(writer, (hztpr)(object)value);
                return;
            }
            if (value.GetType() == typeof(dqzam))
            {
                uwwro.lkptq(writer, (dqzam)(object)value);
                return;
            }
            if (value.GetType() == typeof(dougq))
            {
                ftica.rlafx(writer, (dougq)(object)value);
                return;
            }
            if (value.GetType() == typeof(wszuy))
            {
                mtwsp.hrgmh(writer, (wszuy)(object)value);
                return;
            }
            if (value.GetType() == typeof(szplx))
            {
                vtoeg.qdusi(writer, (szplx)(object)value);
                return;
            }
            if (value.GetType() == typeof(mgyhk))
            {
                hutcz.rueqg(writer, (mgyhk)(object)value);
                return;
            }
            if (value.GetType() == typeof(tyckv))
            {
                iixmy.lzsix(writer, (tyckv)(object)value);
                return;
            }
            if (value.GetType() == typeof(gqwsi))
            {
                obobs.hgawa(writer, (gqwsi)(object)value);
                return;
            }
            if (value.GetType() == typeof(woohn))
            {
                picnb.wvodw(writer, (woohn)(object)value);
                return;
            }
            // Dispatch happens at run time on the boxed type, so a caller that already holds a
            // gxnay and passes it here still goes through every comparison above this one before
            // mdvmk.txhod runs.
            if (value.GetType() == typeof(gxnay))
            {
                mdvmk.txhod(writer, (gxnay)(object)value);
                return;
            }
            if (value.GetType() == typeof(wfydc))
            {
                pzluj.ltcvz(writer, (wfydc)(object)value);
                return;
            }
            if (value.GetType() == typeof(yogzh))
            {
                ykawh.wzixk(writer, (yogzh)(object)value);
                return;
            }
            if (value.GetType() == typeof(vywtl))
            {
                jrmje.qcmpj(writer, (vywtl)(object)value);
                return;
            }
            if (value.GetType() == typeof(tbxco))
            {
                pjdqw.szpau(writer, (tbxco)(object)value);
                return;
            }
            if (value.GetType() == typeof(fdugj))
            {
                ewrdn.mpegh(writer, (fdugj)(object)value);
                return;
            }
            if (value.GetType() == typeof(sfsja))
            {
                qxpft.uocvd(writer, (sfsja)(object)value);
                return;
            }
            if (value.GetType() == typeof(otqgh))
            {
                lczjv.tuzos(writer, (otqgh)(object)value);
                return;
            }
            if (value.GetType() == typeof(mtary))
            {
                eqpex.pnajq(writer, (mtary)(object)value);
                return;
            }
            // heubt is the 128th and final type tested, so its values, and any value of an
            // unlisted type, pay all 128 comparisons.
            if (value.GetType() == typeof(heubt))
            {
                // This last block has no return because the method ends right after it. When no
                // block matches, control simply reaches the end: no exception is thrown and
                // nothing is written, so an enum type missing from the list produces no output and
                // no error. A block appended below this one would also need this block to return,
                // or heubt values would run one extra comparison after being written.
                aztdj.fqlmd(writer, (heubt)(object)value);
            }
        }
    }
}
