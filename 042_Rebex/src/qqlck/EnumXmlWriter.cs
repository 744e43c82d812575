/*
 * Routes a boxed enum value to a type-specific static helper, choosing the helper by comparing the
 * value's exact runtime type against a fixed chain of 128 enum types. The single entry point
 * receives an XmlWriter and a value typed as System.Enum. It tests each candidate type in turn,
 * unboxes the value to the matching enum type, and passes both the writer and the unboxed value to
 * that type's paired static method on a separate class. What is emitted for each value is decided
 * entirely by those paired methods; this code only selects which one runs and then stops. No state
 * is kept between calls, and a value whose type is absent from the chain leaves the writer
 * untouched.
 */
namespace qqlck
{
    using System;
    using System.Xml;

    /// <summary>
    /// Holds only the static dispatch method and declares no fields, so concurrent calls share
    /// nothing here beyond whatever writer instances callers pass in.
    /// </summary>
    internal class EnumXmlWriter
    {
        /// <summary>
        /// Preconditions: value must not be null, because the first check calls value.GetType() and
        /// that throws NullReferenceException on a null reference before any helper runs. The
        /// writer is not inspected here and is forwarded as is, so a null or closed writer surfaces
        /// only inside whichever paired method is chosen. The whole effect of this method is the
        /// one call it makes, and an unmatched type produces no error.
        /// </summary>
        public static void WriteEnum(XmlWriter writer, Enum value)
        {
            // GetType on the boxed value yields its exact enum type, and == compares the Type
            // objects, so a branch fires only for that exact type. An enum's underlying integer
            // type plays no part, so two enums both backed by int never match each other's branch.
            if (value.GetType() == typeof(rqxms))
            {
                // The cast through object is an unboxing conversion, which succeeds only when the
                // target is exactly the boxed value's type. The preceding check guarantees that,
                // so InvalidCastException cannot arise here. The same check-then-unbox shape
                // repeats in every block below.
                cukmw.odwbe(writer, (rqxms)(object)value);
                // Returning right after the helper ends the search at the first match. A value
                // therefore never reaches a later block, and the cost of a call stops at the
                // matching position instead of running the whole chain.
                return;
            }
            if (value.GetType() == typeof(mskbu))
            {
                tdrlj.cnpfj(writer, (mskbu)(object)value);
                return;
            }
            if (value.GetType() == typeof(iceyj))
            {
                ykloh.bbstl(writer, (iceyj)(object)value);
                return;
            }
            if (value.GetType() == typeof(ykgei))
            {
                // Worked example: a value of type ykgei fails the three earlier comparisons and
                // matches here. One call therefore costs four GetType calls and four Type
                // comparisons before gueik.kkwjr receives the unboxed value.
                gueik.kkwjr(writer, (ykgei)(object)value);
                return;
            }
            if (value.GetType() == typeof(axvet))
            {
                utama.iuskh(writer, (axvet)(object)value);
                return;
            }
            if (value.GetType() == typeof(vdtfd))
            {
                wflrb.nmoqc(writer, (vdtfd)(object)value);
                return;
            }
            if (value.GetType() == typeof(fysti))
            {
                cbtcw.axhli(writer, (fysti)(object)value);
                return;
            }
            if (value.GetType() == typeof(upkbg))
            {
                ospdu.blknh(writer, (upkbg)(object)value);
                return;
            }
            if (value.GetType() == typeof(qwzfy))
            {
                oktoo.ztlje(writer, (qwzfy)(object)value);
                return;
            }
            if (value.GetType() == typeof(iewks))
            {
                tvinl.leqht(writer, (iewks)(object)value);
                return;
            }
            // Dispatch is done by plain Type comparisons written out block by block, with no
            // dictionary or reflection lookup. The set of supported types is therefore fixed at
            // compile time and can only grow by editing this method.
            if (value.GetType() == typeof(ixtqa))
            {
                nvhjb.vvylu(writer, (ixtqa)(object)value);
                return;
            }
            if (value.GetType() == typeof(yyfbi))
            {
                cxkqd.vpssu(writer, (yyfbi)(object)value);
                return;
            }
            if (value.GetType() == typeof(cxoup))
            {
                nlgle.povjl(writer, (cxoup)(object)value);
                return;
            }
            if (value.GetType() == typeof(xcmcp))
            {
                wgryy.inowv(writer, (xcmcp)(object)value);
                return;
            }
            if (value.GetType() == typeof(yrbzm))
            {
                mozrr.ljsgf(writer, (yrbzm)(object)value);
                return;
            }
            if (value.GetType() == typeof(dgovr))
            {
                zmcof.raloo(writer, (dgovr)(object)value);
                return;
            }
            if (value.GetType() == typeof(cdver))
            {
                zlhff.qkryc(writer, (cdver)(object)value);
                return;
            }
            if (value.GetType() == typeof(xakzb))
            {
                gnfzl.yuhjr(writer, (xakzb)(object)value);
                return;
            }
            if (value.GetType() == typeof(rbrpy))
            {
                pjofc.vytcv(writer, (rbrpy)(object)value);
                return;
            }
            // This is the one enum in the chain spelled with its full namespace path, because it
            // is not declared in qqlck. It still follows the identical check, unbox and forward
            // pattern, and its paired helper is named without qualification like the others.
            if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType))
            {
                wfjre.mciik(writer, (Rebex.Exchange.SensitivityChoicesType)(object)value);
                return;
            }
            if (value.GetType() == typeof(guari))
            {
                htcdm.yrcsx(writer, (guari)(object)value);
                return;
            }
            if (value.GetType() == typeof(zlesq))
            {
                gkcna.nootn(writer, (zlesq)(object)value);
                return;
            }
            if (value.GetType() == typeof(lnfcg))
            {
                srqba.myrdd(writer, (lnfcg)(object)value);
                return;
            }
            if (value.GetType() == typeof(ngjwr))
            {
                yjnpn.puwze(writer, (ngjwr)(object)value);
                return;
            }
            if (value.GetType() == typeof(cqzwo))
            {
                snzma.hclap(writer, (cqzwo)(object)value);
                return;
            }
            if (value.GetType() == typeof(sddjn))
            {
                zvtls.xvlop(writer, (sddjn)(object)value);
                return;
            }
            if (value.GetType() == typeof(zirqb))
            {
                nukak.mxcwf(writer, (zirqb)(object)value);
                return;
            }
            if (value.GetType() == typeof(zfota))
            {
                zkazh.cvaoe(writer, (zfota)(object)value);
                return;
            }
            if (value.GetType() == typeof(orqhr))
            {
                uqxhi.wwonj(writer, (orqhr)(object)value);
                return;
            }
            if (value.GetType() == typeof(obogt))
            {
                svlov.ugfju(writer, (obogt)(object)value);
                return;
            }
            // Moving a block changes only how many comparisons precede it, provided its type is
            // not listed twice; if a type did appear twice, only the earlier block could ever run.
            // For example, qhidh is the 31st test and pays 31 comparisons per call.
            if (value.GetType() == typeof(qhidh))
            {
                gwwfr.ovxqk(writer, (qhidh)(object)value);
                return;
            }
            if (value.GetType() == typeof(emxxa))
            {
                ruxlk.ypunz(writer, (emxxa)(object)value);
                return;
            }
            if (value.GetType() == typeof(owxyi))
            {
                okmdt.cnxov(writer, (owxyi)(object)value);
                return;
            }
            if (value.GetType() == typeof(tnalz))
            {
                rltbm.weauu(writer, (tnalz)(object)value);
                return;
            }
            if (value.GetType() == typeof(kxksv))
            {
                dvoko.wasot(writer, (kxksv)(object)value);
                return;
            }
            if (value.GetType() == typeof(grwgk))
            {
                vfxfd.ycyfd(writer, (grwgk)(object)value);
                return;
            }
            if (value.GetType() == typeof(uvcfr))
            {
                rbpub.swmvh(writer, (uvcfr)(object)value);
                return;
            }
            if (value.GetType() == typeof(nvgdo))
            {
                lbkap.xkibf(writer, (nvgdo)(object)value);
                return;
            }
            if (value.GetType() == typeof(ibyrc))
            {
                fztff.siteu(writer, (ibyrc)(object)value);
                return;
            }
            if (value.GetType() == typeof(pkoty))
            {
                ngwis.cfqyi(writer, (pkoty)(object)value);
                return;
            }
            // The writer reference is handed to each helper unchanged. This method never writes,
            // flushes or closes it, so element nesting and any start/end pairing around the enum
            // value remain the responsibility of the caller and the chosen helper.
            if (value.GetType() == typeof(ptxge))
            {
                wiwfi.obrmn(writer, (ptxge)(object)value);
                return;
            }
            if (value.GetType() == typeof(beisf))
            {
                qnpie.abjct(writer, (beisf)(object)value);
                return;
            }
            if (value.GetType() == typeof(wjvyf))
            {
                nypol.zgtcv(writer, (wjvyf)(object)value);
                return;
            }
            if (value.GetType() == typeof(hvlrw))
            {
                jvfef.chaul(writer, (hvlrw)(object)value);
                return;
            }
            if (value.GetType() == typeof(pfaul))
            {
                gbgbh.dbnem(writer, (pfaul)(object)value);
                return;
            }
            if (value.GetType() == typeof(mizfu))
            {
                cwgvn.rxdsy(writer, (mizfu)(object)value);
                return;
            }
            if (value.GetType() == typeof(avatp))
            {
                xbjkj.oznjp(writer, (avatp)(object)value);
                return;
            }
            if (value.GetType() == typeof(yezcv))
            {
                lhqsd.jemhn(writer, (yezcv)(object)value);
                return;
            }
            if (value.GetType() == typeof(mjfnb))
            {
                ykghp.rkpsn(writer, (mjfnb)(object)value);
                return;
            }
            if (value.GetType() == typeof(apcjh))
            {
                huili.ppuzt(writer, (apcjh)(object)value);
                return;
            }
            // Each block pairs one enum with one static method. Changing how jliue values are
            // handled means editing dgfhn.vzgfg or repointing this single call, and no other
            // branch is affected. Supporting a new enum type means adding another
            // check-unbox-call-return block of this same shape.
            if (value.GetType() == typeof(jliue))
            {
                dgfhn.vzgfg(writer, (jliue)(object)value);
                return;
            }
            if (value.GetType() == typeof(szgiq))
            {
                qmqri.pynnk(writer, (szgiq)(object)value);
                return;
            }
            if (value.GetType() == typeof(yvtcn))
            {
                zgdyp.jkfqp(writer, (yvtcn)(object)value);
                return;
            }
            if (value.GetType() == typeof(lboxe))
            {
                eazti.qxnyk(writer, (lboxe)(object)value);
                return;
            }
            if (value.GetType() == typeof(amyfc))
            {
                asnxf.yblnb(writer, (amyfc)(object)value);
                return;
            }
            if (value.GetType() == typeof(medib))
            {
                qsytd.hnhyp(writer, (medib)(object)value);
                return;
            }
            if (value.GetType() == typeof(qigod))
            {
                twybt.gwuxc(writer, (qigod)(object)value);
                return;
            }
            if (value.GetType() == typeof(elytt))
            {
                sgbpu.udasp(writer, (elytt)(object)value);
                return;
            }
            if (value.GetType() == typeof(zllit))
            {
                tbjmg.ajmpl(writer, (zllit)(object)value);
                return;
            }
            if (value.GetType() == typeof(ysdur))
            {
                qmklz.htynr(writer, (ysdur)(object)value);
                return;
            }
            // The method catches nothing, so any exception thrown by a paired helper such as
            // kbdqy.upfrd propagates straight to the caller. The return after the call is then
            // skipped, which changes nothing, since no later block would run anyway.
            if (value.GetType() == typeof(ffote))
            {
                kbdqy.upfrd(writer, (ffote)(object)value);
                return;
            }
            if (value.GetType() == typeof(pvhwh))
            {
                uxonl.yjohd(writer, (pvhwh)(object)value);
                return;
            }
            if (value.GetType() == typeof(fkvrs))
            {
                uuinf.mlujy(writer, (fkvrs)(object)value);
                return;
            }
            if (value.GetType() == typeof(pbbin))
            {
                fofpy.cnbhl(writer, (pbbin)(object)value);
                return;
            }
            if (value.GetType() == typeof(kzzyv))
            {
                owkal.dhzlg(writer, (kzzyv)(object)value);
                return;
            }
            if (value.GetType() == typeof(ykrhf))
            {
                hqvmu.rgiku(writer, (ykrhf)(object)value);
                return;
            }
            if (value.GetType() == typeof(dbaok))
            {
                drrhw.ziokr(writer, (dbaok)(object)value);
                return;
            }
            if (value.GetType() == typeof(qqmsm))
            {
                dbgnl.dntvh(writer, (qqmsm)(object)value);
                return;
            }
            if (value.GetType() == typeof(qdulu))
            {
                yelyj.rgngm(writer, (qdulu)(object)value);
                return;
            }
            if (value.GetType() == typeof(rlcxu))
            {
                jnzzc.qafrp(writer, (rlcxu)(object)value);
                return;
            }
            // A jpnyo value, checked 71st, incurs 71 GetType calls. GetType is re-invoked in every
            // condition instead of being read once, so the work grows with the block's position in
            // the chain.
            if (value.GetType() == typeof(jpnyo))
            {
                kllrl.ckaxu(writer, (jpnyo)(object)value);
                return;
            }
            if (value.GetType() == typeof(ftjzz))
            {
                tnoou.ywxmr(writer, (ftjzz)(object)value);
                return;
            }
            if (value.GetType() == typeof(obltg))
            {
                hnioy.vhvls(writer, (obltg)(object)value);
                return;
            }
            if (value.GetType() == typeof(yibrn))
            {
                ijcdm.akgta(writer, (yibrn)(object)value);
                return;
            }
            if (value.GetType() == typeof(qkuct))
            {
                lreoe.exotv(writer, (qkuct)(object)value);
                return;
            }
            if (value.GetType() == typeof(xwfbq))
            {
                czhdk.dcelg(writer, (xwfbq)(object)value);
                return;
            }
            if (value.GetType() == typeof(chily))
            {
                uwyrw.mglfe(writer, (chily)(object)value);
                return;
            }
            if (value.GetType() == typeof(jwtxo))
            {
                qpqdz.aetjo(writer, (jwtxo)(object)value);
                return;
            }
            if (value.GetType() == typeof(stoiw))
            {
                auxak.daery(writer, (stoiw)(object)value);
                return;
            }
            if (value.GetType() == typeof(ozrio))
            {
                deglv.fuycz(writer, (ozrio)(object)value);
                return;
            }
            // Unboxing copies the enum's value into the argument passed to the helper, so the
            // helper works on its own copy. Changes it makes to that parameter cannot flow back
            // into the boxed value the caller passed.
            if (value.GetType() == typeof(zxung))
            {
                scmpu.vamtn(writer, (zxung)(object)value);
                return;
            }
            if (value.GetType() == typeof(rtdzr))
            {
                lucqn.nindu(writer, (rtdzr)(object)value);
                return;
            }
            if (value.GetType() == typeof(xlwwg))
            {
                woopb.wgyyc(writer, (xlwwg)(object)value);
                return;
            }
            if (value.GetType() == typeof(tripv))
            {
                dkwpd.wytjh(writer, (tripv)(object)value);
                return;
            }
            if (value.GetType() == typeof(ojqyn))
            {
                bwqua.cjpnz(writer, (ojqyn)(object)value);
                return;
            }
            if (value.GetType() == typeof(uadqi))
            {
                lhrcb.pldxw(writer, (uadqi)(object)value);
                return;
            }
            if (value.GetType() == typeof(llxvr))
            {
                bniul.rgwku(writer, (llxvr)(object)value);
                return;
            }
            if (value.GetType() == typeof(fzvdp))
            {
                zwran.hwarw(writer, (fzvdp)(object)value);
                return;
            }
            if (value.GetType() == typeof(jurme))
            {
                zibzf.mhpzl(writer, (jurme)(object)value);
                return;
            }
            if (value.GetType() == typeof(nhcjd))
            {
                pbzgq.vnfoi(writer, (nhcjd)(object)value);
                return;
            }
            // Combined flag values or values with no named member need no special handling at this
            // level. Any bit pattern boxed as jpupg still has runtime type jpupg and lands here;
            // how such values are rendered is up to yhvwo.pwnei.
            if (value.GetType() == typeof(jpupg))
            {
                yhvwo.pwnei(writer, (jpupg)(object)value);
                return;
            }
            if (value.GetType() == typeof(ovhia))
            {
                ppmhx.fmmuo(writer, (ovhia)(object)value);
                return;
            }
            if (value.GetType() == typeof(ztkhh))
            {
                zzcce.rlnsf(writer, (ztkhh)(object)value);
                return;
            }
            if (value.GetType() == typeof(dwncf))
            {
                eeube.twyiw(writer, (dwncf)(object)value);
                return;
            }
            if (value.GetType() == typeof(xitxc))
            {
                uizzj.wgwun(writer, (xitxc)(object)value);
                return;
            }
            if (value.GetType() == typeof(xvwjt))
            {
                qgsyj.mcate(writer, (xvwjt)(object)value);
                return;
            }
            if (value.GetType() == typeof(aprfo))
            {
                ljdxx.nzuhr(writer, (aprfo)(object)value);
                return;
            }
            if (value.GetType() == typeof(mbcpt))
            {
                ujptc.wfmwb(writer, (mbcpt)(object)value);
                return;
            }
            if (value.GetType() == typeof(qapbw))
            {
                jhshf.rnnop(writer, (qapbw)(object)value);
                return;
            }
            if (value.GetType() == typeof(bkemk))
            {
                wjcem.ydvzd(writer, (bkemk)(object)value);
                return;
            }
            // gmyxo sits at position 101, so a value of that type passes 100 failed tests first.
            // Moving frequently used types toward the top reduces that work without altering which
            // helper runs.
            if (value.GetType() == typeof(gmyxo))
            {
                mxooa.gjyys(writer, (gmyxo)(object)value);
                return;
            }
            if (value.GetType() == typeof(hlznc))
            {
                idama.fvlfg(writer, (hlznc)(object)value);
                return;
            }
            if (value.GetType() == typeof(tosww))
            {
                lszrc.vbwhr(writer, (tosww)(object)value);
                return;
            }
            if (value.GetType() == typeof(lscdz))
            {
                aoojy.btojz(writer, (lscdz)(object)value);
                return;
            }
            if (value.GetType() == typeof(ijtex))
            {
                abrqk.snuhf(writer, (ijtex)(object)value);
                return;
            }
            if (value.GetType() == typeof(vhlsp))
            {
                zopvd.ykdgr(writer, (vhlsp)(object)value);
                return;
            }
            if (value.GetType() == typeof(cyqtt))
            {
                tgeby.cokxm(writer, (cyqtt)(object)value);
                return;
            }
            if (value.GetType() == typeof(eahqu))
            {
                zjxge.cuvar(writer, (eahqu)(object)value);
                return;
            }
            if (value.GetType() == typeof(uzyxc))
            {
                tcwqd.eiekl(writer, (uzyxc)(object)value);
                return;
            }
            if (value.GetType() == typeof(tcjsv))
            {
                zqtzj.umvqh(writer, (tcjsv)(object)value);
                return;
            }
            // Values arriving here have already been compared against 110 earlier types. Because
            // the parameter is System.Enum, any enum type compiles at the call site, and nothing
            // at compile time ensures the caller's type appears in this chain.
            if (value.GetType() == typeof(tuqnp))
            {
                vjlze.ulsnc(writer, (tuqnp)(object)value);
                return;
            }
            if (value.GetType() == typeof(quqlr))
            {
                ealha.mdkld(writer, (quqlr)(object)value);
                return;
            }
            if (value.GetType() == typeof(moexl))
            {
                pvxir.gynzt(writer, (moexl)(object)value);
                return;
            }
            if (value.GetType() == typeof(tdsov))
            {
                tfqik.sapfl(writer, (tdsov)(object)value);
                return;
            }
            if (value.GetType() == typeof(bgtmu))
            {
                pjlxo.qmjhl(writer, (bgtmu)(object)value);
                return;
            }
            if (value.GetType() == typeof(eevtj))
            {
                orwmn.cwoaq(writer, (eevtj)(object)value);
                return;
            }
            if (value.GetType() == typeof(iyvhj))
            {
                tdysz.cyvxg(writer, (iyvhj)(object)value);
                return;
            }
            if (value.GetType() == typeof(fzgmq))
            {
                cyqrk.qqnqb(writer, (fzgmq)(object)value);
                return;
            }
            if (value.GetType() == typeof(ardvo))
            {
                eqphk.mbbjd(writer, (ardvo)(object)value);
                return;
            }
            if (value.GetType() == typeof(ztjoz))
            {
                otxxb.kwcbj(writer, (ztjoz)(object)value);
                return;
            }
            // The cast target and the typeof operand must name the same enum in every block. If
            // they ever diverged, the check would pass but the unboxing would throw
            // InvalidCastException at run time.
            if (value.GetType() == typeof(slpic))
            {
                nnmrt.iyzek(writer, (slpic)(object)value);
                return;
            }
            if (value.GetType() == typeof(btmif))
            {
                pyqho.xrppn(writer, (btmif)(object)value);
                return;
            }
            if (value.GetType() == typeof(kobad))
            {
                gaqny.zzjod(writer, (kobad)(object)value);
                return;
            }
            if (value.GetType() == typeof(xrneq))
            {
                ezfji.zaaai(writer, (xrneq)(object)value);
                return;
            }
            if (value.GetType() == typeof(qzrqy))
            {
                hlwmo.pthex(writer, (qzrqy)(object)value);
                return;
            }
            if (value.GetType() == typeof(ehkqe))
            {
                sdwll.uofre(writer, (ehkqe)(object)value);
                return;
            }
            if (value.GetType() == typeof(hohsp))
            {
                knjip.odnlm(writer, (hohsp)(object)value);
                return;
            }
            // This last entry is reached only after 127 failed comparisons. If this test also
            // fails, control falls off the end of the method: no helper runs, nothing is written,
            // and the caller gets no exception signalling an unsupported type. A newly introduced
            // enum that is not added to the chain is therefore silently dropped.
            if (value.GetType() == typeof(vxwkf))
            {
                // No return follows this call because it is already the final statement of the
                // method. A block added after this one would need a return here to keep the
                // first-match behavior.
                kflec.viokc(writer, (vxwkf)(object)value);
            }
        }
    }
}
