/*
 * Writes an enumeration value to XML by finding the writer method for its exact runtime type and
 * handing the work to it. WriteEnum is the single entry point. The caller passes an XmlWriter and
 * the enum boxed as System.Enum. The method compares the value's runtime type against a fixed
 * chain of enum types, top to bottom, and calls the matching class's static method with the same
 * writer and the value cast back to its concrete type. No state is kept between calls, and a value
 * whose type is not in the chain produces no output and no error.
 */
namespace teukv
{
    using System;
    using System.Xml;

    /// <summary>
    /// Declared without the static modifier, but it has no fields and its only member is static, so
    /// nothing depends on an instance and successive calls share no state.
    /// </summary>
    internal class EnumValueWriter
    {
        /// <summary>
        /// The parameter type System.Enum means callers must pass a real enum value, boxed as that
        /// type; a plain integer does not convert to it implicitly. A null value makes
        /// value.GetType() throw NullReferenceException in the first condition, before the writer
        /// is touched. The writer is not checked here and is passed to the callee unchanged. The
        /// method returns void, so a caller cannot tell whether any branch matched or whether
        /// anything was written.
        /// </summary>
        public static void WriteEnum(XmlWriter writer, System.Enum value)
        {
            // Each condition compares Type objects with ==, so only the exact runtime type
            // matches. Because enum types cannot be derived from, this picks the same branch an is
            // test would. GetType is called again in every condition that is reached, and the
            // first match ends the chain.
            if (value.GetType() == typeof(gjcen))
            {
                // The cast unboxes the System.Enum back to its concrete enum type. It cannot fail
                // here, because the condition just proved the exact type. The callee receives a
                // typed enum value rather than the box.
                mvogh.ulcvw(writer, (gjcen)value);
            }
            else if (value.GetType() == typeof(msrux))
            {
                // Worked example: for a value of type msrux, the test against gjcen above is false
                // and this test is true. wxehc.vaalu then receives the writer and the unboxed
                // msrux, and every later condition is skipped.
                wxehc.vaalu(writer, (msrux)value);
            }
            else if (value.GetType() == typeof(lirih))
            {
                // A value outside an enum's named members, such as an integer cast to lirih, still
                // has lirih as its runtime type and so still lands in this branch. How such a
                // value is written is left entirely to the callee.
                hcdyy.eijkb(writer, (lirih)value);
            }
            else if (value.GetType() == typeof(qjkzr))
            {
                bctlx.auwva(writer, (qjkzr)value);
            }
            else if (value.GetType() == typeof(bygss))
            {
                fqmac.vbxvg(writer, (bygss)value);
            }
            else if (value.GetType() == typeof(trfmp))
            {
                ewajg.zygzm(writer, (trfmp)value);
            }
            else if (value.GetType() == typeof(mxkfo))
            {
                odjlp.ypqvx(writer, (mxkfo)value);
            }
            else if (value.GetType() == typeof(xfcbl))
            {
                khizr.gqpyt(writer, (xfcbl)value);
            }
            else if (value.GetType() == typeof(hnkoy))
            {
                ynlul.ijaqs(writer, (hnkoy)value);
            }
            else if (value.GetType() == typeof(zgtvu))
            {
                imqzu.rdlpu(writer, (zgtvu)value);
            }
            else if (value.GetType() == typeof(nrcez))
            {
                uhstn.ohpva(writer, (nrcez)value);
            }
            else if (value.GetType() == typeof(jkjpa))
            {
                yafxe.cdbuo(writer, (jkjpa)value);
            }
            else if (value.GetType() == typeof(amzhv))
            {
                wevsf.tkcgn(writer, (amzhv)value);
            }
            else if (value.GetType() == typeof(mupnu))
            {
                zltlk.keolt(writer, (mupnu)value);
            }
            else if (value.GetType() == typeof(jwczb))
            {
                kivcn.plykt(writer, (jwczb)value);
            }
            else if (value.GetType() == typeof(fcwkg))
            {
                mwyrx.jknna(writer, (fcwkg)value);
            }
            else if (value.GetType() == typeof(shdpv))
            {
                xvmxt.zcagc(writer, (shdpv)value);
            }
            else if (value.GetType() == typeof(pqvig))
            {
                dgqmd.dolzo(writer, (pqvig)value);
            }
            else if (value.GetType() == typeof(oiwam))
            {
                jndhj.vlvyu(writer, (oiwam)value);
            }
            else if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType))
            {
                // Unlike the other types in the chain, this one is written with its full
                // namespace, Rebex.Exchange, which places it outside teukv. Its writer class ichto
                // is named unqualified like the rest, and the dispatch is the same: an exact type
                // test, an unboxing cast and one call.
                ichto.wdwjf(writer, (Rebex.Exchange.SensitivityChoicesType)value);
            }
            else if (value.GetType() == typeof(rdugr))
            {
                pszxw.hlvru(writer, (rdugr)value);
            }
            else if (value.GetType() == typeof(rvcfb))
            {
                plceo.bzvkg(writer, (rvcfb)value);
            }
            else if (value.GetType() == typeof(lxxnp))
            {
                oahin.cscud(writer, (lxxnp)value);
            }
            else if (value.GetType() == typeof(yjvef))
            {
                yhwmm.dsciz(writer, (yjvef)value);
            }
            else if (value.GetType() == typeof(zkkvb))
            {
                nikha.vxics(writer, (zkkvb)value);
            }
            else if (value.GetType() == typeof(mijpg))
            {
                kyngv.cwnoc(writer, (mijpg)value);
            }
            else if (value.GetType() == typeof(xjyzd))
            {
                owpjs.ywynw(writer, (xjyzd)value);
            }
            else if (value.GetType() == typeof(hdjrz))
            {
                qirxy.fyoaf(writer, (hdjrz)value);
            }
            else if (value.GetType() == typeof(xjdrf))
            {
                updnz.mrzcv(writer, (xjdrf)value);
            }
            else if (value.GetType() == typeof(jtgdd))
            {
                hjhgb.yryiz(writer, (jtgdd)value);
            }
            else if (value.GetType() == typeof(aknco))
            {
                errbg.kurln(writer, (aknco)value);
            }
            else if (value.GetType() == typeof(nhyvv))
            {
                bzgep.eouew(writer, (nhyvv)value);
            }
            else if (value.GetType() == typeof(jxwqu))
            {
                rolxf.dddyh(writer, (jxwqu)value);
            }
            else if (value.GetType() == typeof(jrbin))
            {
                fgkky.bbrpu(writer, (jrbin)value);
            }
            else if (value.GetType() == typeof(cxexy))
            {
                hruzf.uiebn(writer, (cxexy)value);
            }
            else if (value.GetType() == typeof(zvpkp))
            {
                etcaz.ddgad(writer, (zvpkp)value);
            }
            else if (value.GetType() == typeof(aqgoz))
            {
                pmioq.ozlje(writer, (aqgoz)value);
            }
            else if (value.GetType() == typeof(jlbhj))
            {
                ahkee.gqtwt(writer, (jlbhj)value);
            }
            else if (value.GetType() == typeof(wodsj))
            {
                bamgd.uhkfm(writer, (wodsj)value);
            }
            else if (value.GetType() == typeof(fhdit))
            {
                ugmck.rpmnq(writer, (fhdit)value);
            }
            else if (value.GetType() == typeof(dwlhj))
            {
                // The writer is passed straight through, so whatever the callee writes goes to the
                // writer's current position. The surrounding element or attribute context is
                // therefore set by whoever calls WriteEnum, not by this method.
                vyvci.vputh(writer, (dwlhj)value);
            }
            else if (value.GetType() == typeof(mouks))
            {
                ljckg.pyprq(writer, (mouks)value);
            }
            else if (value.GetType() == typeof(wyper))
            {
                ebxdh.xofel(writer, (wyper)value);
            }
            else if (value.GetType() == typeof(zhyrt))
            {
                trcfm.vfhmr(writer, (zhyrt)value);
            }
            else if (value.GetType() == typeof(gcyps))
            {
                nhfkk.kexoz(writer, (gcyps)value);
            }
            else if (value.GetType() == typeof(hqjrk))
            {
                wkndc.sjnpj(writer, (hqjrk)value);
            }
            else if (value.GetType() == typeof(aeclm))
            {
                ohoiy.yzqth(writer, (aeclm)value);
            }
            else if (value.GetType() == typeof(juzgq))
            {
                hnfri.hexrz(writer, (juzgq)value);
            }
            else if (value.GetType() == typeof(nwmni))
            {
                azajf.vpusj(writer, (nwmni)value);
            }
            else if (value.GetType() == typeof(egpsx))
            {
                ocrfk.lpffr(writer, (egpsx)value);
            }
            else if (value.GetType() == typeof(cyfwh))
            {
                cpozg.vpngj(writer, (cyfwh)value);
            }
            else if (value.GetType() == typeof(slgou))
            {
                vvqyu.lfxrr(writer, (slgou)value);
            }
            else if (value.GetType() == typeof(pzbqq))
            {
                ablnz.mpzdl(writer, (pzbqq)value);
            }
            else if (value.GetType() == typeof(xmvkw))
            {
                nyyzi.xnbwp(writer, (xmvkw)value);
            }
            else if (value.GetType() == typeof(quidk))
            {
                ymxsy.jkxjg(writer, (quidk)value);
            }
            else if (value.GetType() == typeof(xyioa))
            {
                ozvjy.kochv(writer, (xyioa)value);
            }
            else if (value.GetType() == typeof(onwvy))
            {
                ltxex.ozorm(writer, (onwvy)value);
            }
            else if (value.GetType() == typeof(bkdnz))
            {
                uicpl.ukzth(writer, (bkdnz)value);
            }
            else if (value.GetType() == typeof(kfbyk))
            {
                yualf.zqzpi(writer, (kfbyk)value);
            }
            else if (value.GetType() == typeof(nafcg))
            {
                bdekb.ztsjf(writer, (nafcg)value);
            }
            else if (value.GetType() == typeof(mfnol))
            {
                rrxdj.qlntl(writer, (mfnol)value);
            }
            else if (value.GetType() == typeof(namlh))
            {
                lasgs.dbten(writer, (namlh)value);
            }
            else if (value.GetType() == typeof(fpeto))
            {
                milgw.xxjzc(writer, (fpeto)value);
            }
            else if (value.GetType() == typeof(ppyvw))
            {
                // Two enums with the same underlying numbers but different types still go to
                // different writers. Only the runtime type decides the branch, never the numeric
                // value.
                lsmee.rhgvk(writer, (ppyvw)value);
            }
            else if (value.GetType() == typeof(ymefg))
            {
                plenp.yzqmp(writer, (ymefg)value);
            }
            else if (value.GetType() == typeof(sztao))
            {
                mpomc.gvcpv(writer, (sztao)value);
            }
            else if (value.GetType() == typeof(dpsmd))
            {
                jcnsu.heezn(writer, (dpsmd)value);
            }
            else if (value.GetType() == typeof(hhsai))
            {
                kmtho.dagtr(writer, (hhsai)value);
            }
            else if (value.GetType() == typeof(rfbno))
            {
                iyeoo.wwdgm(writer, (rfbno)value);
            }
            else if (value.GetType() == typeof(rjggs))
            {
                qazxj.bjeyt(writer, (rjggs)value);
            }
            else if (value.GetType() == typeof(qhuvk))
            {
                xbdos.mzlrw(writer, (qhuvk)value);
            }
            else if (value.GetType() == typeof(pgzkq))
            {
                spxnr.edpwb(writer, (pgzkq)value);
            }
            else if (value.GetType() == typeof(zfvia))
            {
                msmcx.cwpgd(writer, (zfvia)value);
            }
            else if (value.GetType() == typeof(rivis))
            {
                aqtwe.xrsdl(writer, (rivis)value);
            }
            else if (value.GetType() == typeof(lbvet))
            {
                jzack.nurnb(writer, (lbvet)value);
            }
            else if (value.GetType() == typeof(ssoqt))
            {
                nrypr.zunxh(writer, (ssoqt)value);
            }
            else if (value.GetType() == typeof(flbjh))
            {
                vgovc.puohl(writer, (flbjh)value);
            }
            else if (value.GetType() == typeof(msnrv))
            {
                qlofa.gzwzh(writer, (msnrv)value);
            }
            else if (value.GetType() == typeof(crvuq))
            {
                duepn.mqnlu(writer, (crvuq)value);
            }
            else if (value.GetType() == typeof(kencf))
            {
                // Because the tests run top to bottom, the time to find a branch grows with its
                // position. A type near the top costs a single comparison, while types this far
                // down first fail every comparison above them.
                sioxx.ytfhn(writer, (kencf)value);
            }
            else if (value.GetType() == typeof(jufub))
            {
                vckew.kjvhd(writer, (jufub)value);
            }
            else if (value.GetType() == typeof(fsgkv))
            {
                alpaz.doahx(writer, (fsgkv)value);
            }
            else if (value.GetType() == typeof(pcfyl))
            {
                tcmra.xnvuz(writer, (pcfyl)value);
            }
            else if (value.GetType() == typeof(ezgth))
            {
                ugafm.uhbne(writer, (ezgth)value);
            }
            else if (value.GetType() == typeof(rhlag))
            {
                mamyk.jsrpz(writer, (rhlag)value);
            }
            else if (value.GetType() == typeof(pvooo))
            {
                htmas.rteny(writer, (pvooo)value);
            }
            else if (value.GetType() == typeof(zgtxg))
            {
                kzswa.ojzwi(writer, (zgtxg)value);
            }
            else if (value.GetType() == typeof(xyqjj))
            {
                gdzmb.oqxjb(writer, (xyqjj)value);
            }
            else if (value.GetType() == typeof(ldetv))
            {
                ptsax.fxmkg(writer, (ldetv)value);
            }
            else if (value.GetType() == typeof(swwdt))
            {
                zjlwb.theor(writer, (swwdt)value);
            }
            else if (value.GetType() == typeof(dhvdo))
            {
                ydrlc.ealeq(writer, (dhvdo)value);
            }
            else if (value.GetType() == typeof(cviad))
            {
                iytva.intaa(writer, (cviad)value);
            }
            else if (value.GetType() == typeof(nexve))
            {
                vtyfx.zoshu(writer, (nexve)value);
            }
            else if (value.GetType() == typeof(ywmal))
            {
                fervy.vakua(writer, (ywmal)value);
            }
            else if (value.GetType() == typeof(xyppj))
            {
                mucvl.oelsl(writer, (xyppj)value);
            }
            else if (value.GetType() == typeof(nmxrh))
            {
                sjdtz.dpvkf(writer, (nmxrh)value);
            }
            else if (value.GetType() == typeof(exals))
            {
                qnkkq.sjdoe(writer, (exals)value);
            }
            else if (value.GetType() == typeof(yrcmv))
            {
                // Each type should appear in only one branch. If a type were listed twice, only
                // the earlier branch could ever run, since the chain stops at the first match.
                yeosy.dwevd(writer, (yrcmv)value);
            }
            else if (value.GetType() == typeof(eocmq))
            {
                luhbw.jmnep(writer, (eocmq)value);
            }
            else if (value.GetType() == typeof(puunq))
            {
                xgivj.xwoyo(writer, (puunq)value);
            }
            else if (value.GetType() == typeof(judyv))
            {
                cawlw.hxqht(writer, (judyv)value);
            }
            else if (value.GetType() == typeof(hmgnw))
            {
                gdfhs.twcek(writer, (hmgnw)value);
            }
            else if (value.GetType() == typeof(nqhqy))
            {
                paski.cazrd(writer, (nqhqy)value);
            }
            else if (value.GetType() == typeof(vulgx))
            {
                xgogt.xhufo(writer, (vulgx)value);
            }
            else if (value.GetType() == typeof(knwbj))
            {
                fowgl.etite(writer, (knwbj)value);
            }
            else if (value.GetType() == typeof(xbpoj))
            {
                qfwcz.kjlel(writer, (xbpoj)value);
            }
            else if (value.GetType() == typeof(jekuh))
            {
                oklsr.cgozi(writer, (jekuh)value);
            }
            else if (value.GetType() == typeof(iszdi))
            {
                // Exceptions thrown inside a callee, including any raised by the XmlWriter, are
                // not caught here and propagate to the caller of WriteEnum.
                whpel.qcvan(writer, (iszdi)value);
            }
            else if (value.GetType() == typeof(outnz))
            {
                zcqqg.aenlz(writer, (outnz)value);
            }
            else if (value.GetType() == typeof(hxnje))
            {
                qirwa.azriq(writer, (hxnje)value);
            }
            else if (value.GetType() == typeof(wwxrl))
            {
                bivgb.cifrf(writer, (wwxrl)value);
            }
            else if (value.GetType() == typeof(jzboi))
            {
                vhyep.vqtut(writer, (jzboi)value);
            }
            else if (value.GetType() == typeof(idofn))
            {
                // Supporting a new enum type needs a new branch in this chain alongside its
                // writer. Without one, values of that type pass through this method silently and
                // leave nothing in the XML.
                nzxxo.xvhmj(writer, (idofn)value);
            }
            else if (value.GetType() == typeof(vbbhr))
            {
                jnued.ffxif(writer, (vbbhr)value);
            }
            else if (value.GetType() == typeof(rrrqo))
            {
                nnynh.qsnfh(writer, (rrrqo)value);
            }
            else if (value.GetType() == typeof(xaumc))
            {
                csday.hqhte(writer, (xaumc)value);
            }
            else if (value.GetType() == typeof(rjpob))
            {
                phcvj.pvxvs(writer, (rjpob)value);
            }
            else if (value.GetType() == typeof(sptud))
            {
                xeyqc.whzyo(writer, (sptud)value);
            }
            else if (value.GetType() == typeof(zfzdi))
            {
                wqcck.btink(writer, (zfzdi)value);
            }
            else if (value.GetType() == typeof(nnvay))
            {
                bfxdh.jvxhz(writer, (nnvay)value);
            }
            else if (value.GetType() == typeof(ggltj))
            {
                ngusb.bwekz(writer, (ggltj)value);
            }
            else if (value.GetType() == typeof(vuhep))
            {
                eykhr.lbrdh(writer, (vuhep)value);
            }
            else if (value.GetType() == typeof(lxqyz))
            {
                uewym.wxapn(writer, (lxqyz)value);
            }
            else if (value.GetType() == typeof(fudsp))
            {
                usagg.vmwxk(writer, (fudsp)value);
            }
            else if (value.GetType() == typeof(cpedc))
            {
                afwox.jemub(writer, (cpedc)value);
            }
            else if (value.GetType() == typeof(kdhma))
            {
                sqgmp.aqzqj(writer, (kdhma)value);
            }
            else if (value.GetType() == typeof(mjugz))
            {
                yvhfa.gfsdz(writer, (mjugz)value);
            }
            else if (value.GetType() == typeof(aqmad))
            {
                // A value of type aqmad is tested against every earlier type before reaching this
                // call, which makes it the longest lookup in the chain. After this branch there is
                // no else and no throw, so a value whose type matches no condition simply returns
                // without writing anything.
                fzxup.bmgjx(writer, (aqmad)value);
            }
        }
    }
}
