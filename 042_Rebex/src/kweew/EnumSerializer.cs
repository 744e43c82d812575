/*
 * Writes an enum value to an XmlWriter by finding the routine that matches the value's exact
 * runtime enum type. Serialize reads the type once, then walks a long if/else-if chain, comparing
 * it with each supported enum type in turn. On the first match it unboxes the value to that enum
 * and passes writer and value to a static method of a paired class, which does all the writing. No
 * state is kept between calls, and an enum type that no branch tests falls through with nothing
 * written and no error raised.
 */
using System;

namespace kweew {
    /// <summary>
    /// This type contains methods related to serialization.
    /// </summary>
    internal class EnumSerializer {
        /// <summary>
        /// Serializes value of given enum into given <see cref="System.Xml.XmlWriter"/>.
        /// </summary>
        public static void Serialize(System.Xml.XmlWriter writer, Enum value) {
            // GetType on the boxed Enum returns the concrete enum type, not System.Enum, and the
            // typeof comparisons below depend on that. A null value fails here with
            // NullReferenceException before any branch runs, so nothing reaches the writer.
            Type valueType = value.GetType();

            // The comparison is exact Type equality, so a branch fires only for that one enum
            // type. The chain is tested from top to bottom and the first equal type wins, so a
            // value whose type sits near the end pays for every comparison before it. Reordering
            // branches changes only that cost, not which routine runs, as long as each type is
            // tested once.
            if (valueType == typeof(irpvt)) {
                // The cast through object unboxes the Enum into irpvt. It cannot fail here,
                // because the branch condition has already shown that the runtime type is exactly
                // irpvt.
                pynuc.xkiwp(writer, (irpvt)(object)value);
            }
            else if (valueType == typeof(pyroo)) {
                // Every branch follows the same pattern, pairing one enum type with one static
                // method of a separate class, here pyroo with itfqj.biaow. The writer is passed
                // through unchanged, so the helper writes at whatever position the writer is in
                // when Serialize is called.
                itfqj.biaow(writer, (pyroo)(object)value);
            }
            else if (valueType == typeof(fwzfe)) {
                hlipe.wymbw(writer, (fwzfe)(object)value);
            }
            else if (valueType == typeof(dvmaw)) {
                omzpt.cbhzt(writer, (dvmaw)(object)value);
            }
            else if (valueType == typeof(dmaxr)) {
                // Each helper takes the writer first and the typed value second, and any return
                // value is discarded. Results reach the caller only through what has been written
                // to the writer.
                qdkya.momcd(writer, (dmaxr)(object)value);
            }
            else if (valueType == typeof(mhejm)) {
                hcjwm.gxcuy(writer, (mhejm)(object)value);
            }
            else if (valueType == typeof(czksg)) {
                ubgth.djcff(writer, (czksg)(object)value);
            }
            else if (valueType == typeof(aooqs)) {
                idapt.wwvsr(writer, (aooqs)(object)value);
            }
            else if (valueType == typeof(jyylt)) {
                aodng.vdcbm(writer, (jyylt)(object)value);
            }
            else if (valueType == typeof(lkzrw)) {
                rxuqg.vmibz(writer, (lkzrw)(object)value);
            }
            else if (valueType == typeof(gkdnm)) {
                cdohh.wamxy(writer, (gkdnm)(object)value);
            }
            else if (valueType == typeof(hfbjn)) {
                wkllk.nffty(writer, (hfbjn)(object)value);
            }
            else if (valueType == typeof(utlcs)) {
                qsgru.lzcbj(writer, (utlcs)(object)value);
            }
            else if (valueType == typeof(yadqz)) {
                sdluz.kkcvw(writer, (yadqz)(object)value);
            }
            else if (valueType == typeof(ncxkw)) {
                qzuzq.xcizx(writer, (ncxkw)(object)value);
            }
            else if (valueType == typeof(wkgim)) {
                chvqw.uhimu(writer, (wkgim)(object)value);
            }
            else if (valueType == typeof(mkavv)) {
                gimqu.vxbiu(writer, (mkavv)(object)value);
            }
            else if (valueType == typeof(ywshe)) {
                hhabn.meyxy(writer, (ywshe)(object)value);
            }
            else if (valueType == typeof(zcyar)) {
                hggdk.ylhqg(writer, (zcyar)(object)value);
            }
            else if (valueType == typeof(Rebex.Exchange.SensitivityChoicesType)) {
                // This is the only branch that names its type with a namespace,
                // Rebex.Exchange.SensitivityChoicesType; the other types are named bare and
                // resolve from within kweew. It is dispatched exactly like the rest, to
                // cbuub.cduif.
                cbuub.cduif(writer, (Rebex.Exchange.SensitivityChoicesType)(object)value);
            }
            else if (valueType == typeof(xhdes)) {
                jyfld.snmsi(writer, (xhdes)(object)value);
            }
            else if (valueType == typeof(ubdti)) {
                wtrtk.esltb(writer, (ubdti)(object)value);
            }
            else if (valueType == typeof(scesi)) {
                surfq.uznwy(writer, (scesi)(object)value);
            }
            else if (valueType == typeof(yswwa)) {
                elhsh.zvpsf(writer, (yswwa)(object)value);
            }
            else if (valueType == typeof(shckj)) {
                eyrlg.qdoqy(writer, (shckj)(object)value);
            }
            else if (valueType == typeof(hgkri)) {
                mcpnf.nhcda(writer, (hgkri)(object)value);
            }
            else if (valueType == typeof(tcgcb)) {
                ivwas.aihio(writer, (tcgcb)(object)value);
            }
            else if (valueType == typeof(lnhol)) {
                ihfvn.sdauo(writer, (lnhol)(object)value);
            }
            else if (valueType == typeof(efbjc)) {
                // Serialize itself neither opens nor closes an element, and it does not flush or
                // dispose the writer. Whatever the chosen helper emits is all this call adds, and
                // the caller keeps ownership of writer.
                xuwae.rqzhb(writer, (efbjc)(object)value);
            }
            else if (valueType == typeof(prhtx)) {
                uafhl.llzej(writer, (prhtx)(object)value);
            }
            else if (valueType == typeof(xvlqa)) {
                mrhvs.vhmpm(writer, (xvlqa)(object)value);
            }
            else if (valueType == typeof(voovr)) {
                pqpsv.rfmas(writer, (voovr)(object)value);
            }
            else if (valueType == typeof(vqwte)) {
                wopmy.tciwc(writer, (vqwte)(object)value);
            }
            else if (valueType == typeof(wynpz)) {
                nrpdg.fsiau(writer, (wynpz)(object)value);
            }
            else if (valueType == typeof(ssfqa)) {
                cnfqf.iniym(writer, (ssfqa)(object)value);
            }
            else if (valueType == typeof(qejch)) {
                obwqr.myuek(writer, (qejch)(object)value);
            }
            else if (valueType == typeof(qjliq)) {
                apmeq.oxnzf(writer, (qjliq)(object)value);
            }
            else if (valueType == typeof(eedmw)) {
                xxtav.ziddl(writer, (eedmw)(object)value);
            }
            else if (valueType == typeof(dqeca)) {
                mjdzb.crjwv(writer, (dqeca)(object)value);
            }
            else if (valueType == typeof(enyng)) {
                hmbjk.ylhoi(writer, (enyng)(object)value);
            }
            else if (valueType == typeof(mfiwi)) {
                lhdax.cgvzn(writer, (mfiwi)(object)value);
            }
            else if (valueType == typeof(nsxpr)) {
                kvupu.uqgmm(writer, (nsxpr)(object)value);
            }
            else if (valueType == typeof(khloe)) {
                tbgdu.tnxfr(writer, (khloe)(object)value);
            }
            else if (valueType == typeof(zxjoi)) {
                sxqfw.peaud(writer, (zxjoi)(object)value);
            }
            else if (valueType == typeof(ogyjt)) {
                dldgz.kyxfr(writer, (ogyjt)(object)value);
            }
            else if (valueType == typeof(lgubh)) {
                ragnw.bceaz(writer, (lgubh)(object)value);
            }
            else if (valueType == typeof(heegp)) {
                biydk.bwdfw(writer, (heegp)(object)value);
            }
            else if (valueType == typeof(swybu)) {
                rcojs.dwqhl(writer, (swybu)(object)value);
            }
            else if (valueType == typeof(ggjuz)) {
                hdqyh.wbbzo(writer, (ggjuz)(object)value);
            }
            else if (valueType == typeof(ixxiv)) {
                oiblb.opcrn(writer, (ixxiv)(object)value);
            }
            else if (valueType == typeof(sdoqa)) {
                metpy.kggii(writer, (sdoqa)(object)value);
            }
            else if (valueType == typeof(pceii)) {
                aphgd.lcktc(writer, (pceii)(object)value);
            }
            else if (valueType == typeof(pujdl)) {
                ndzri.pnaua(writer, (pujdl)(object)value);
            }
            else if (valueType == typeof(iisbc)) {
                vvwbn.nydno(writer, (iisbc)(object)value);
            }
            else if (valueType == typeof(yhnjd)) {
                pgrdq.cdibr(writer, (yhnjd)(object)value);
            }
            else if (valueType == typeof(ghlbj)) {
                wwvik.yzfpu(writer, (ghlbj)(object)value);
            }
            else if (valueType == typeof(jhgfe)) {
                qgivj.kgcvk(writer, (jhgfe)(object)value);
            }
            else if (valueType == typeof(dlzka)) {
                zxhvr.jcdgk(writer, (dlzka)(object)value);
            }
            else if (valueType == typeof(shatm)) {
                krfiw.damfb(writer, (shatm)(object)value);
            }
            else if (valueType == typeof(ygwrw)) {
                bahyu.kibnz(writer, (ygwrw)(object)value);
            }
            else if (valueType == typeof(dcafq)) {
                ssehz.lszaz(writer, (dcafq)(object)value);
            }
            else if (valueType == typeof(itduh)) {
                // To support another enum type, add one more else-if with its typeof test, its
                // cast and its helper call. Without such a branch, a value of that type reaches
                // the end of the chain and is dropped with no output.
                hzujl.lfisj(writer, (itduh)(object)value);
            }
            else if (valueType == typeof(gelzx)) {
                dmcph.icdsn(writer, (gelzx)(object)value);
            }
            else if (valueType == typeof(lhzba)) {
                ewedl.vglfd(writer, (lhzba)(object)value);
            }
            else if (valueType == typeof(wualz)) {
                aijhw.mjgzq(writer, (wualz)(object)value);
            }
            else if (valueType == typeof(ffxdq)) {
                hbwei.ryczt(writer, (ffxdq)(object)value);
            }
            else if (valueType == typeof(wjukr)) {
                yhmma.kdune(writer, (wjukr)(object)value);
            }
            else if (valueType == typeof(tsubf)) {
                rwehw.wasbw(writer, (tsubf)(object)value);
            }
            else if (valueType == typeof(npzum)) {
                krqyb.vatjo(writer, (npzum)(object)value);
            }
            else if (valueType == typeof(rhooc)) {
                ufwnz.msxxz(writer, (rhooc)(object)value);
            }
            else if (valueType == typeof(kwagx)) {
                kichn.dydtl(writer, (kwagx)(object)value);
            }
            else if (valueType == typeof(idzsi)) {
                acnsk.hkvzo(writer, (idzsi)(object)value);
            }
            else if (valueType == typeof(amhrn)) {
                cqeof.pmmlm(writer, (amhrn)(object)value);
            }
            else if (valueType == typeof(ecnlo)) {
                kmdnw.tokzr(writer, (ecnlo)(object)value);
            }
            else if (valueType == typeof(qpjqm)) {
                omyla.iziea(writer, (qpjqm)(object)value);
            }
            else if (valueType == typeof(zxqmj)) {
                nldfk.prxhs(writer, (zxqmj)(object)value);
            }
            else if (valueType == typeof(ehgjn)) {
                thgfw.ezckz(writer, (ehgjn)(object)value);
            }
            else if (valueType == typeof(mzqkz)) {
                gagtt.eursl(writer, (mzqkz)(object)value);
            }
            else if (valueType == typeof(glmxe)) {
                // The type tests only compare Type objects and read no member names or attributes.
                // How a value is spelled in the XML is decided entirely inside the helper, for
                // example aajra.gdhjp for glmxe.
                aajra.gdhjp(writer, (glmxe)(object)value);
            }
            else if (valueType == typeof(cbvjx)) {
                afyxf.rbzou(writer, (cbvjx)(object)value);
            }
            else if (valueType == typeof(lgxxu)) {
                njopy.ydsre(writer, (lgxxu)(object)value);
            }
            else if (valueType == typeof(lfrkj)) {
                uasrb.ioseu(writer, (lfrkj)(object)value);
            }
            else if (valueType == typeof(jtslv)) {
                oevei.vxouj(writer, (jtslv)(object)value);
            }
            else if (valueType == typeof(xmeic)) {
                phihk.npzvg(writer, (xmeic)(object)value);
            }
            else if (valueType == typeof(agzas)) {
                jtxzr.qwegz(writer, (agzas)(object)value);
            }
            else if (valueType == typeof(foapt)) {
                btwnt.vrgoe(writer, (foapt)(object)value);
            }
            else if (valueType == typeof(eejeo)) {
                bgiwp.yxcsj(writer, (eejeo)(object)value);
            }
            else if (valueType == typeof(gnpqs)) {
                wwlit.qmuws(writer, (gnpqs)(object)value);
            }
            else if (valueType == typeof(fajws)) {
                qxijt.jyazu(writer, (fajws)(object)value);
            }
            else if (valueType == typeof(gvecg)) {
                ssdmb.tyshn(writer, (gvecg)(object)value);
            }
            else if (valueType == typeof(cbugt)) {
                pbgil.utkjk(writer, (cbugt)(object)value);
            }
            else if (valueType == typeof(wazym)) {
                jlfzp.pqhsj(writer, (wazym)(object)value);
            }
            else if (valueType == typeof(kwbhc)) {
                qrwnz.bwlzm(writer, (kwbhc)(object)value);
            }
            else if (valueType == typeof(ygcje)) {
                vqtfz.ywbbe(writer, (ygcje)(object)value);
            }
            else if (valueType == typeof(wwhef)) {
                xfulk.apruq(writer, (wwhef)(object)value);
            }
            else if (valueType == typeof(qdwvd)) {
                // Worked trace: a value of type qdwvd fails every equality test above and matches
                // here. It is unboxed to qdwvd and written by zhhxa.uwlty, and because of the
                // else-if form no later branch is evaluated.
                zhhxa.uwlty(writer, (qdwvd)(object)value);
            }
            else if (valueType == typeof(oqtwo)) {
                dwjlu.utyma(writer, (oqtwo)(object)value);
            }
            else if (valueType == typeof(elgfd)) {
                wmuin.tyink(writer, (elgfd)(object)value);
            }
            else if (valueType == typeof(wdkmv)) {
                lvevb.yygdt(writer, (wdkmv)(object)value);
            }
            else if (valueType == typeof(fazal)) {
                ogoyw.isrrm(writer, (fazal)(object)value);
            }
            else if (valueType == typeof(etgiu)) {
                julcf.qpbjq(writer, (etgiu)(object)value);
            }
            else if (valueType == typeof(pkwxv)) {
                jigrz.eqflh(writer, (pkwxv)(object)value);
            }
            else if (valueType == typeof(jfinh)) {
                clkob.uzskd(writer, (jfinh)(object)value);
            }
            else if (valueType == typeof(frwkv)) {
                zearo.dfhsh(writer, (frwkv)(object)value);
            }
            else if (valueType == typeof(fqmge)) {
                wzmzx.eusdp(writer, (fqmge)(object)value);
            }
            else if (valueType == typeof(wqdph)) {
                ngndy.viiln(writer, (wqdph)(object)value);
            }
            else if (valueType == typeof(nstur)) {
                vgsmw.axsrc(writer, (nstur)(object)value);
            }
            else if (valueType == typeof(rmnml)) {
                rhsoh.mwemt(writer, (rmnml)(object)value);
            }
            else if (valueType == typeof(ienzr)) {
                xnvdk.duwrz(writer, (ienzr)(object)value);
            }
            else if (valueType == typeof(qclrf)) {
                yykar.htwxt(writer, (qclrf)(object)value);
            }
            else if (valueType == typeof(trkrl)) {
                fkfhk.dbsjm(writer, (trkrl)(object)value);
            }
            else if (valueType == typeof(rorah)) {
                bdshl.anuyq(writer, (rorah)(object)value);
            }
            else if (valueType == typeof(fdijp)) {
                ykduh.tuama(writer, (fdijp)(object)value);
            }
            else if (valueType == typeof(vxezx)) {
                // A combined or numeric value that has no named member still carries its enum's
                // runtime type. It therefore takes the same branch as the named members, and how
                // it is written is left to the helper, here ownwh.mlbta.
                ownwh.mlbta(writer, (vxezx)(object)value);
            }
            else if (valueType == typeof(nsvak)) {
                olsdu.skpnu(writer, (nsvak)(object)value);
            }
            else if (valueType == typeof(ybybg)) {
                uuqfk.ikdzx(writer, (ybybg)(object)value);
            }
            else if (valueType == typeof(auwlz)) {
                flsbv.sheku(writer, (auwlz)(object)value);
            }
            else if (valueType == typeof(iapzl)) {
                rayte.eyrun(writer, (iapzl)(object)value);
            }
            else if (valueType == typeof(wkqyp)) {
                xojae.siend(writer, (wkqyp)(object)value);
            }
            else if (valueType == typeof(kmzwg)) {
                aeuuu.szfox(writer, (kmzwg)(object)value);
            }
            else if (valueType == typeof(pmmyp)) {
                ajdue.azbyh(writer, (pmmyp)(object)value);
            }
            else if (valueType == typeof(zjnye)) {
                nahnw.klkup(writer, (zjnye)(object)value);
            }
            else if (valueType == typeof(wbwry)) {
                iipac.wwpxw(writer, (wbwry)(object)value);
            }
            else if (valueType == typeof(aejbe)) {
                rjieu.zvstp(writer, (aejbe)(object)value);
            }
            else if (valueType == typeof(pdogd)) {
                dvgrc.qsntb(writer, (pdogd)(object)value);
            }
            else if (valueType == typeof(yrfmi)) {
                eopyb.hmehc(writer, (yrfmi)(object)value);
            }
            else if (valueType == typeof(nlirl)) {
                kpwcz.wlvgz(writer, (nlirl)(object)value);
            }
            else if (valueType == typeof(kktwv)) {
                // This is the last branch, so a kktwv value is compared against every earlier type
                // before it matches. If this test fails too, the method returns without writing or
                // throwing. Callers cannot tell from Serialize alone whether anything was written.
                nhxri.iyads(writer, (kktwv)(object)value);
            }
        }
    }
}
