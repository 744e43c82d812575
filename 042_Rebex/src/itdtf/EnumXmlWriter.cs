/*
 * Writes a boxed enum value to an XmlWriter by finding the value's exact runtime type in a fixed
 * chain of type tests and handing the unboxed value, with the same writer, to the static method
 * paired with that type. WriteEnum is the only entry point. The class keeps no fields, so calls
 * share no state and need no set order. Whatever the paired method writes goes into the caller's
 * writer at its current position. A value whose type is in none of the 128 tests makes the method
 * return without writing anything and without an error.
 */
namespace itdtf {
    using System.Xml;
    using System.Xml.Schema;

    /// <summary>
    /// Holds only the static dispatcher below. Each enum type it supports is tied to exactly one
    /// writer method through one if-block in WriteEnum, so supporting another enum type means
    /// adding a block there.
    /// </summary>
    internal class EnumXmlWriter {
        /// <summary>
        /// Takes the enum boxed as System.Enum so one signature can accept every enum type. value
        /// must not be null: the first statement calls value.GetType(), so a null value throws
        /// NullReferenceException before anything is written. writer is not checked here; it is
        /// passed unchanged to whichever method is chosen, and that method alone decides what
        /// appears in the XML.
        /// </summary>
        public static void WriteEnum(System.Xml.XmlWriter writer, System.Enum value) {
            // The test compares Type objects with ==, so it is an exact match on the runtime type.
            // Enum types cannot be derived from, so this gives the same result as an "is" test.
            // The underlying numeric type plays no part: two enums with the same integer values
            // but different types go to different methods. For example, a value of type wqheq
            // matches here, is written by wdssz.sjkmb and never reaches the test below.
            if (value.GetType() == typeof(wqheq)) {
                // Casting to object and then to the enum type unboxes the value. The unboxing
                // cannot throw, because the test above already proved the runtime type is exactly
                // wqheq. Enums are value types, so the callee receives its own copy of the value.
                wdssz.sjkmb(writer, (wqheq)(object)value);
                // Returning right after the call means exactly one writer method runs for each
                // call. If a return were dropped, execution would carry on through every later
                // test. A value has only one runtime type, so only a second test for that same
                // type could match again, and it would write the value twice.
                return;
            }
            // Every block below has the same shape: an exact type test, an unboxing cast to that
            // type, a call to its paired static method, then a return. The blocks are tried
            // strictly top to bottom.
            if (value.GetType() == typeof(djapx)) {
                wphur.zkwxe(writer, (djapx)(object)value);
                return;
            }
            if (value.GetType() == typeof(jzytk)) {
                szxmk.ffpcv(writer, (jzytk)(object)value);
                return;
            }
            if (value.GetType() == typeof(korsn)) {
                thlab.yralv(writer, (korsn)(object)value);
                return;
            }
            if (value.GetType() == typeof(kqrii)) {
                guonw.soepz(writer, (kqrii)(object)value);
                return;
            }
            if (value.GetType() == typeof(ubdvc)) {
                kxaxw.bkihm(writer, (ubdvc)(object)value);
                return;
            }
            if (value.GetType() == typeof(kukec)) {
                shvcs.vpope(writer, (kukec)(object)value);
                return;
            }
            if (value.GetType() == typeof(bhbcl)) {
                kkgyc.sawue(writer, (bhbcl)(object)value);
                return;
            }
            if (value.GetType() == typeof(hbmkz)) {
                xjlth.sjyhg(writer, (hbmkz)(object)value);
                return;
            }
            if (value.GetType() == typeof(vnxio)) {
                kqxsu.oxlia(writer, (vnxio)(object)value);
                return;
            }
            if (value.GetType() == typeof(wpcyd)) {
                cnymk.obcos(writer, (wpcyd)(object)value);
                return;
            }
            if (value.GetType() == typeof(nrofw)) {
                iosae.bmcyl(writer, (nrofw)(object)value);
                return;
            }
            if (value.GetType() == typeof(srrhp)) {
                gduen.vzrbl(writer, (srrhp)(object)value);
                return;
            }
            if (value.GetType() == typeof(lyrui)) {
                lsmxx.frdzw(writer, (lyrui)(object)value);
                return;
            }
            if (value.GetType() == typeof(ilclv)) {
                bkjek.nrasy(writer, (ilclv)(object)value);
                return;
            }
            if (value.GetType() == typeof(kjzos)) {
                qgtpk.jbxls(writer, (kjzos)(object)value);
                return;
            }
            if (value.GetType() == typeof(ldbyw)) {
                fdcjt.qwxdq(writer, (ldbyw)(object)value);
                return;
            }
            if (value.GetType() == typeof(wprse)) {
                pjary.nolrt(writer, (wprse)(object)value);
                return;
            }
            if (value.GetType() == typeof(eabhv)) {
                jvwsc.ajhgo(writer, (eabhv)(object)value);
                return;
            }
            // This is the only tested type written with its full namespace qualification. It is
            // matched, unboxed and dispatched the same way as the short-named types around it.
            if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType)) {
                tlaow.tafmu(writer, (Rebex.Exchange.SensitivityChoicesType)(object)value);
                return;
            }
            if (value.GetType() == typeof(rhtjm)) {
                gwxtv.ewjph(writer, (rhtjm)(object)value);
                return;
            }
            if (value.GetType() == typeof(zaobv)) {
                ejzty.pwgvp(writer, (zaobv)(object)value);
                return;
            }
            if (value.GetType() == typeof(ziogx)) {
                cnxek.dfqwx(writer, (ziogx)(object)value);
                return;
            }
            if (value.GetType() == typeof(kkxbz)) {
                lgddk.varnl(writer, (kkxbz)(object)value);
                return;
            }
            if (value.GetType() == typeof(bvelq)) {
                ibbcs.shykb(writer, (bvelq)(object)value);
                return;
            }
            if (value.GetType() == typeof(gxzge)) {
                cmbnh.shlly(writer, (gxzge)(object)value);
                return;
            }
            if (value.GetType() == typeof(ifezp)) {
                xyuwt.awgqh(writer, (ifezp)(object)value);
                return;
            }
            if (value.GetType() == typeof(klhro)) {
                vnoyk.fsvzd(writer, (klhro)(object)value);
                return;
            }
            if (value.GetType() == typeof(cqioj)) {
                llkkj.bgptg(writer, (cqioj)(object)value);
                return;
            }
            if (value.GetType() == typeof(diogf)) {
                mohme.pykja(writer, (diogf)(object)value);
                return;
            }
            // The chain is a linear scan. A value whose type is tested near the top costs one or a
            // few GetType calls and comparisons. A value of the type in the last test costs all
            // 128. Moving a block changes only how many comparisons its type needs, unless the
            // same type were tested twice, in which case only the earlier block could ever run.
            if (value.GetType() == typeof(qilsw)) {
                xiepu.ftcag(writer, (qilsw)(object)value);
                return;
            }
            if (value.GetType() == typeof(xvftp)) {
                mqefk.iaxfb(writer, (xvftp)(object)value);
                return;
            }
            if (value.GetType() == typeof(safhj)) {
                ohquq.nmklk(writer, (safhj)(object)value);
                return;
            }
            if (value.GetType() == typeof(qqprs)) {
                ifzrh.vwplf(writer, (qqprs)(object)value);
                return;
            }
            if (value.GetType() == typeof(tilcw)) {
                uopeq.waomv(writer, (tilcw)(object)value);
                return;
            }
            if (value.GetType() == typeof(zclal)) {
                hoomd.pkikd(writer, (zclal)(object)value);
                return;
            }
            if (value.GetType() == typeof(xjyjg)) {
                ivgbh.qfmvk(writer, (xjyjg)(object)value);
                return;
            }
            if (value.GetType() == typeof(diqmf)) {
                ydjna.fkwyw(writer, (diqmf)(object)value);
                return;
            }
            if (value.GetType() == typeof(uwiyc)) {
                wzfxb.pcgqa(writer, (uwiyc)(object)value);
                return;
            }
            if (value.GetType() == typeof(dhajl)) {
                hsyib.flthb(writer, (dhajl)(object)value);
                return;
            }
            if (value.GetType() == typeof(pponh)) {
                vdawu.bczcu(writer, (pponh)(object)value);
                return;
            }
            if (value.GetType() == typeof(zsvum)) {
                wsifd.kpwab(writer, (zsvum)(object)value);
                return;
            }
            if (value.GetType() == typeof(zwhvl)) {
                zrrgh.ohjxf(writer, (zwhvl)(object)value);
                return;
            }
            if (value.GetType() == typeof(twzzb)) {
                jobpv.nxcwy(writer, (twzzb)(object)value);
                return;
            }
            if (value.GetType() == typeof(hptgf)) {
                gperd.wvrvz(writer, (hptgf)(object)value);
                return;
            }
            if (value.GetType() == typeof(ctjdl)) {
                fhmib.bagpi(writer, (ctjdl)(object)value);
                return;
            }
            if (value.GetType() == typeof(dgbti)) {
                jgkls.qthwv(writer, (dgbti)(object)value);
                return;
            }
            if (value.GetType() == typeof(efvzv)) {
                wbyis.tkfyi(writer, (efvzv)(object)value);
                return;
            }
            if (value.GetType() == typeof(giohv)) {
                fiexs.jiajk(writer, (giohv)(object)value);
                return;
            }
            if (value.GetType() == typeof(hyamo)) {
                baqzk.lxysw(writer, (hyamo)(object)value);
                return;
            }
            if (value.GetType() == typeof(eexjr)) {
                kppnl.npwva(writer, (eexjr)(object)value);
                return;
            }
            if (value.GetType() == typeof(qkycs)) {
                foquc.iktgr(writer, (qkycs)(object)value);
                return;
            }
            if (value.GetType() == typeof(yxhpf)) {
                ngtyu.edqgl(writer, (yxhpf)(object)value);
                return;
            }
            if (value.GetType() == typeof(krikp)) {
                yalsr.hgtkh(writer, (krikp)(object)value);
                return;
            }
            if (value.GetType() == typeof(vrzzs)) {
                qxahz.fliuj(writer, (vrzzs)(object)value);
                return;
            }
            if (value.GetType() == typeof(rycju)) {
                vsder.njvqe(writer, (rycju)(object)value);
                return;
            }
            if (value.GetType() == typeof(cpajf)) {
                pjsww.lpceg(writer, (cpajf)(object)value);
                return;
            }
            if (value.GetType() == typeof(smwcn)) {
                kproy.srzds(writer, (smwcn)(object)value);
                return;
            }
            if (value.GetType() == typeof(zwcvq)) {
                izxgv.qtjaf(writer, (zwcvq)(object)value);
                return;
            }
            if (value.GetType() == typeof(afhdt)) {
                pvacu.zjzrp(writer, (afhdt)(object)value);
                return;
            }
            if (value.GetType() == typeof(zsvym)) {
                psugh.njldc(writer, (zsvym)(object)value);
                return;
            }
            if (value.GetType() == typeof(uvbmo)) {
                ymtgw.xkgit(writer, (uvbmo)(object)value);
                return;
            }
            if (value.GetType() == typeof(djwxq)) {
                yebwx.ephme(writer, (djwxq)(object)value);
                return;
            }
            // When adding a type, copy this block's shape exactly and make the type in the test
            // match the type in the cast. A cast to a different type than the one tested would
            // throw InvalidCastException at run time, because unboxing requires the exact enum
            // type.
            if (value.GetType() == typeof(nrzfw)) {
                iqcyo.ycynp(writer, (nrzfw)(object)value);
                return;
            }
            if (value.GetType() == typeof(guofn)) {
                osuyr.lkdna(writer, (guofn)(object)value);
                return;
            }
            if (value.GetType() == typeof(iimql)) {
                onjij.jvdbt(writer, (iimql)(object)value);
                return;
            }
            if (value.GetType() == typeof(aedzg)) {
                ecmrz.lxnge(writer, (aedzg)(object)value);
                return;
            }
            if (value.GetType() == typeof(fijvn)) {
                rlnrd.dhzck(writer, (fijvn)(object)value);
                return;
            }
            if (value.GetType() == typeof(cfroc)) {
                hrljg.monkq(writer, (cfroc)(object)value);
                return;
            }
            if (value.GetType() == typeof(qgmvm)) {
                xizgs.wnlip(writer, (qgmvm)(object)value);
                return;
            }
            if (value.GetType() == typeof(xcnji)) {
                kjyqj.sjqae(writer, (xcnji)(object)value);
                return;
            }
            if (value.GetType() == typeof(kzwwf)) {
                ryryx.ddcvp(writer, (kzwwf)(object)value);
                return;
            }
            if (value.GetType() == typeof(uximo)) {
                jujrb.rltux(writer, (uximo)(object)value);
                return;
            }
            if (value.GetType() == typeof(mlcsm)) {
                sgkyt.rqjby(writer, (mlcsm)(object)value);
                return;
            }
            if (value.GetType() == typeof(osfgd)) {
                ahllx.zkwig(writer, (osfgd)(object)value);
                return;
            }
            if (value.GetType() == typeof(fbaoq)) {
                mcvfx.plsqf(writer, (fbaoq)(object)value);
                return;
            }
            if (value.GetType() == typeof(ewngt)) {
                grjyi.itoic(writer, (ewngt)(object)value);
                return;
            }
            if (value.GetType() == typeof(trtyh)) {
                mfquw.pfzyx(writer, (trtyh)(object)value);
                return;
            }
            if (value.GetType() == typeof(sysrf)) {
                vkdbx.fxrgs(writer, (sysrf)(object)value);
                return;
            }
            if (value.GetType() == typeof(vnxvm)) {
                qkdst.gexkg(writer, (vnxvm)(object)value);
                return;
            }
            if (value.GetType() == typeof(woipy)) {
                mjucl.xurxd(writer, (woipy)(object)value);
                return;
            }
            if (value.GetType() == typeof(oijwv)) {
                kopky.wzttv(writer, (oijwv)(object)value);
                return;
            }
            if (value.GetType() == typeof(aezrc)) {
                merul.nynij(writer, (aezrc)(object)value);
                return;
            }
            if (value.GetType() == typeof(bldjy)) {
                kphwy.kbxfi(writer, (bldjy)(object)value);
                return;
            }
            if (value.GetType() == typeof(jdabn)) {
                gqcbl.qymdd(writer, (jdabn)(object)value);
                return;
            }
            if (value.GetType() == typeof(phtiw)) {
                shzzx.acmie(writer, (phtiw)(object)value);
                return;
            }
            if (value.GetType() == typeof(uhjsk)) {
                gnzah.aewrn(writer, (uhjsk)(object)value);
                return;
            }
            if (value.GetType() == typeof(whhfm)) {
                pzder.qktzx(writer, (whhfm)(object)value);
                return;
            }
            if (value.GetType() == typeof(jdnqd)) {
                omitf.iotak(writer, (jdnqd)(object)value);
                return;
            }
            if (value.GetType() == typeof(ysmcp)) {
                jttsr.cjznd(writer, (ysmcp)(object)value);
                return;
            }
            if (value.GetType() == typeof(jkonb)) {
                gglkt.uoggv(writer, (jkonb)(object)value);
                return;
            }
            if (value.GetType() == typeof(waavg)) {
                mvpxd.blcrk(writer, (waavg)(object)value);
                return;
            }
            if (value.GetType() == typeof(cvmnf)) {
                autyi.dxwga(writer, (cvmnf)(object)value);
                return;
            }
            if (value.GetType() == typeof(odglt)) {
                grsii.qivqv(writer, (odglt)(object)value);
                return;
            }
            if (value.GetType() == typeof(lztoi)) {
                hmdtl.dkueh(writer, (lztoi)(object)value);
                return;
            }
            if (value.GetType() == typeof(jbfum)) {
                zyazk.nuajs(writer, (jbfum)(object)value);
                return;
            }
            if (value.GetType() == typeof(btdmw)) {
                mxjzw.glnhe(writer, (btdmw)(object)value);
                return;
            }
            if (value.GetType() == typeof(hhqgi)) {
                bjbtv.japhg(writer, (hhqgi)(object)value);
                return;
            }
            // A supported type with no block here is not rejected. Its values pass every test and
            // fall off the end of the method, so the XML silently lacks that value. Check that
            // each enum type meant to be serialized has a block.
            if (value.GetType() == typeof(udite)) {
                wodxq.hdosk(writer, (udite)(object)value);
                return;
            }
            if (value.GetType() == typeof(szmqb)) {
                qxali.qqiwv(writer, (szmqb)(object)value);
                return;
            }
            if (value.GetType() == typeof(uwogy)) {
                mllsf.xylni(writer, (uwogy)(object)value);
                return;
            }
            if (value.GetType() == typeof(ikgtv)) {
                peqnv.krpqt(writer, (ikgtv)(object)value);
                return;
            }
            if (value.GetType() == typeof(uornc)) {
                rdaxm.kzfuh(writer, (uornc)(object)value);
                return;
            }
            if (value.GetType() == typeof(qtxry)) {
                wfzes.khhum(writer, (qtxry)(object)value);
                return;
            }
            if (value.GetType() == typeof(ibkui)) {
                lpqzk.wvqfg(writer, (ibkui)(object)value);
                return;
            }
            if (value.GetType() == typeof(jqtrm)) {
                bogrs.nvzgs(writer, (jqtrm)(object)value);
                return;
            }
            if (value.GetType() == typeof(bzhaw)) {
                kwtwb.fnatc(writer, (bzhaw)(object)value);
                return;
            }
            if (value.GetType() == typeof(slhlh)) {
                ouvdd.hyktl(writer, (slhlh)(object)value);
                return;
            }
            if (value.GetType() == typeof(wkxtg)) {
                tzkwe.fcuve(writer, (wkxtg)(object)value);
                return;
            }
            if (value.GetType() == typeof(vkqhz)) {
                hamsc.fzogp(writer, (vkqhz)(object)value);
                return;
            }
            if (value.GetType() == typeof(uzlvn)) {
                kexns.zqatj(writer, (uzlvn)(object)value);
                return;
            }
            if (value.GetType() == typeof(ncdoq)) {
                tjhsh.bvevy(writer, (ncdoq)(object)value);
                return;
            }
            if (value.GetType() == typeof(cgdcp)) {
                rfwgg.ffusz(writer, (cgdcp)(object)value);
                return;
            }
            if (value.GetType() == typeof(zqeei)) {
                vpowx.ffnsn(writer, (zqeei)(object)value);
                return;
            }
            if (value.GetType() == typeof(trsda)) {
                gaigk.hwheu(writer, (trsda)(object)value);
                return;
            }
            if (value.GetType() == typeof(zhiuj)) {
                toqmr.keiro(writer, (zhiuj)(object)value);
                return;
            }
            if (value.GetType() == typeof(rklmt)) {
                bhuve.zalcp(writer, (rklmt)(object)value);
                return;
            }
            if (value.GetType() == typeof(emcms)) {
                llplh.eenbw(writer, (emcms)(object)value);
                return;
            }
            if (value.GetType() == typeof(ybzch)) {
                ntwyq.omsba(writer, (ybzch)(object)value);
                return;
            }
            if (value.GetType() == typeof(jldkc)) {
                dpqoy.vhbrj(writer, (jldkc)(object)value);
                return;
            }
            if (value.GetType() == typeof(qqwgg)) {
                uyjkv.wbask(writer, (qqwgg)(object)value);
                return;
            }
            if (value.GetType() == typeof(hjgnq)) {
                wmsty.klulh(writer, (hjgnq)(object)value);
                return;
            }
            if (value.GetType() == typeof(lhkez)) {
                awoia.yognt(writer, (lhkez)(object)value);
                return;
            }
            if (value.GetType() == typeof(dtkkc)) {
                sdmoo.anmlt(writer, (dtkkc)(object)value);
                return;
            }
            if (value.GetType() == typeof(rvvsj)) {
                vcnfw.fwyfq(writer, (rvvsj)(object)value);
                return;
            }
            if (value.GetType() == typeof(stecg)) {
                nwttw.cokfp(writer, (stecg)(object)value);
                return;
            }
            if (value.GetType() == typeof(jbvwl)) {
                edeco.jqxby(writer, (jbvwl)(object)value);
                return;
            }
            // This is the last test in the chain. A value that fails it too leaves the method
            // through the closing brace with nothing written and no exception. The caller gets no
            // sign that the type was unsupported, so the output simply lacks that value.
            if (value.GetType() == typeof(xaoey)) {
                // As in every other block, the unboxed value and the same writer go to the paired
                // method. Any exception that method throws propagates unchanged to the caller of
                // WriteEnum, and anything it has already written stays in the writer.
                wthtp.ijrik(writer, (xaoey)(object)value);
                return;
            }
        }
    }
}
