/*
 * Writes a boxed enum value to an XmlWriter by finding its exact runtime type in a fixed chain of
 * type checks and handing the value, unboxed to that enum type, to a static helper written for
 * that type. The checks run top to bottom and the first match calls its helper and returns at
 * once, so exactly one helper runs per recognised value. A value whose type is not in the chain
 * falls out of the end of the method without writing anything and without throwing. Nothing is
 * kept between calls: the writer and the value come in as arguments and are passed straight
 * through to the chosen helper. The global usings above make the listed System namespaces
 * available to every file in the project, not only to this one.
 */
global using global::System;
global using global::System.Collections.Generic;
global using global::System.Collections.ObjectModel;
global using global::System.Dynamic;
global using global::System.Globalization;
global using global::System.IO;
global using global::System.Security.Cryptography;
global using global::System.Text;
global using global::System.Xml;

namespace acogs {
/// <summary>
/// Holds only the static Write method and declares no fields, so calls to it share no state with
/// one another.
/// </summary>
internal class EnumValueWriter {
    /// <summary>
    /// The caller owns the writer, and whatever the chosen helper emits goes at the writer's
    /// current position. Write does not check the writer for null; it passes it through unchanged,
    /// so any handling of a null writer happens in the helper. The value must not be null, because
    /// every branch starts by calling value.GetType(), and a null value throws a
    /// NullReferenceException there before any output is written.
    /// </summary>
    public static void Write(System.Xml.XmlWriter writer, System.Enum value) {
        // A boxed enum reports its declared enum type from GetType(), so this is an exact type
        // match and never a match on the underlying integral type. For example, if value is a
        // boxed mablb, this test fails, the next test matches, the mablb helper runs, and the
        // method returns without making any of the later comparisons.
        if (value.GetType() == typeof(bxlrm)) {
            // Casting through object unboxes the value to the enum type that was just matched, so
            // the cast cannot fail here. The helper receives the value already typed as its own
            // enum.
            xwadf.iyahi(writer, (bxlrm)(object)value);
            // Returning right after the helper keeps the output to a single write per call and
            // skips the rest of the chain. Every branch below follows the same three steps:
            // compare, call, return.
            return;
        }
        if (value.GetType() == typeof(mablb)) {
            epcng.twbeh(writer, (mablb)(object)value);
            return;
        }
        if (value.GetType() == typeof(cgvud)) {
            lwtut.iqsii(writer, (cgvud)(object)value);
            return;
        }
        if (value.GetType() == typeof(nybxl)) {
            wxwko.pmijr(writer, (nybxl)(object)value);
            return;
        }
        if (value.GetType() == typeof(vxebq)) {
            fbiba.bsnun(writer, (vxebq)(object)value);
            return;
        }
        if (value.GetType() == typeof(epfrk)) {
            dfvyq.cvruk(writer, (epfrk)(object)value);
            return;
        }
        if (value.GetType() == typeof(qkmor)) {
            kyfba.nsgof(writer, (qkmor)(object)value);
            return;
        }
        if (value.GetType() == typeof(ptrhl)) {
            mzaev.lvevi(writer, (ptrhl)(object)value);
            return;
        }
        if (value.GetType() == typeof(ohuig)) {
            ndmoc.yvcga(writer, (ohuig)(object)value);
            return;
        }
        if (value.GetType() == typeof(mlfax)) {
            nrdrf.ntobp(writer, (mlfax)(object)value);
            return;
        }
        if (value.GetType() == typeof(qwpbe)) {
            xpgjp.mduqn(writer, (qwpbe)(object)value);
            return;
        }
        if (value.GetType() == typeof(zvklz)) {
            ogtdy.gyzzk(writer, (zvklz)(object)value);
            return;
        }
        if (value.GetType() == typeof(gfdci)) {
            ohxnh.ikskc(writer, (gfdci)(object)value);
            return;
        }
        if (value.GetType() == typeof(nedzk)) {
            fhain.kbsvj(writer, (nedzk)(object)value);
            return;
        }
        if (value.GetType() == typeof(hdkpe)) {
            gmfif.kslfb(writer, (hdkpe)(object)value);
            return;
        }
        if (value.GetType() == typeof(lxxik)) {
            mgkjr.zraai(writer, (lxxik)(object)value);
            return;
        }
        if (value.GetType() == typeof(zhakz)) {
            txbiv.nruie(writer, (zhakz)(object)value);
            return;
        }
        if (value.GetType() == typeof(lxeva)) {
            oxess.xiqdl(writer, (lxeva)(object)value);
            return;
        }
        if (value.GetType() == typeof(wzrig)) {
            cemgr.fsfuj(writer, (wzrig)(object)value);
            return;
        }
        // This is the only type in the chain named with its full namespace, Rebex.Exchange, rather
        // than being resolved inside acogs. It is dispatched exactly like the others, with the
        // same exact-type test and unboxing cast.
        if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType)) {
            hrqme.igaeb(writer, (Rebex.Exchange.SensitivityChoicesType)(object)value);
            return;
        }
        if (value.GetType() == typeof(iudhr)) {
            fwarq.ltkkv(writer, (iudhr)(object)value);
            return;
        }
        if (value.GetType() == typeof(huqys)) {
            unkwi.bgjuy(writer, (huqys)(object)value);
            return;
        }
        if (value.GetType() == typeof(pajsh)) {
            shxsl.xzkpi(writer, (pajsh)(object)value);
            return;
        }
        if (value.GetType() == typeof(rkibf)) {
            xskxt.nbcbm(writer, (rkibf)(object)value);
            return;
        }
        if (value.GetType() == typeof(igyfv)) {
            kvoqx.qqcie(writer, (igyfv)(object)value);
            return;
        }
        if (value.GetType() == typeof(yveno)) {
            aisjb.ptgaw(writer, (yveno)(object)value);
            return;
        }
        if (value.GetType() == typeof(qawgk)) {
            bgcrg.falyk(writer, (qawgk)(object)value);
            return;
        }
        if (value.GetType() == typeof(epvvu)) {
            pwurk.xducd(writer, (epvvu)(object)value);
            return;
        }
        if (value.GetType() == typeof(mhujk)) {
            bgvle.fnoth(writer, (mhujk)(object)value);
            return;
        }
        if (value.GetType() == typeof(zigmx)) {
            crulh.ydayc(writer, (zigmx)(object)value);
            return;
        }
        if (value.GetType() == typeof(rsjcs)) {
            lkawo.mmomb(writer, (rsjcs)(object)value);
            return;
        }
        if (value.GetType() == typeof(wkclk)) {
            jtbdm.nvjvu(writer, (wkclk)(object)value);
            return;
        }
        if (value.GetType() == typeof(ejhie)) {
            lwcwy.pkphs(writer, (ejhie)(object)value);
            return;
        }
        if (value.GetType() == typeof(qnsun)) {
            mxare.mmhcr(writer, (qnsun)(object)value);
            return;
        }
        // value.GetType() is evaluated again in every condition, so reaching a branch this far
        // down costs one GetType call and one type comparison for each branch above it.
        if (value.GetType() == typeof(liymq)) {
            casdb.cnjoq(writer, (liymq)(object)value);
            return;
        }
        if (value.GetType() == typeof(fkphm)) {
            qvequ.aeodg(writer, (fkphm)(object)value);
            return;
        }
        if (value.GetType() == typeof(ondjy)) {
            fuiiz.vbcbr(writer, (ondjy)(object)value);
            return;
        }
        if (value.GetType() == typeof(ghfut)) {
            affeg.hckyj(writer, (ghfut)(object)value);
            return;
        }
        if (value.GetType() == typeof(qrcfm)) {
            tnlef.sbxqs(writer, (qrcfm)(object)value);
            return;
        }
        if (value.GetType() == typeof(gyqml)) {
            owuba.wpkjj(writer, (gyqml)(object)value);
            return;
        }
        if (value.GetType() == typeof(zijkf)) {
            fuozj.mkgfr(writer, (zijkf)(object)value);
            return;
        }
        if (value.GetType() == typeof(mcviw)) {
            mclgm.hpdrs(writer, (mcviw)(object)value);
            return;
        }
        if (value.GetType() == typeof(fkczo)) {
            yoyzj.gwplw(writer, (fkczo)(object)value);
            return;
        }
        if (value.GetType() == typeof(lperv)) {
            jujku.vufry(writer, (lperv)(object)value);
            return;
        }
        if (value.GetType() == typeof(ihzoy)) {
            vopml.qzeay(writer, (ihzoy)(object)value);
            return;
        }
        if (value.GetType() == typeof(ymkew)) {
            auoba.chahc(writer, (ymkew)(object)value);
            return;
        }
        // The chain is a linear search, so a type's position changes only how many comparisons
        // happen before its helper runs, never which helper runs.
        if (value.GetType() == typeof(owlkw)) {
            zjvvz.rhvzi(writer, (owlkw)(object)value);
            return;
        }
        if (value.GetType() == typeof(fpyog)) {
            ydzmu.pxexb(writer, (fpyog)(object)value);
            return;
        }
        if (value.GetType() == typeof(tefgx)) {
            ygwmz.nszlq(writer, (tefgx)(object)value);
            return;
        }
        if (value.GetType() == typeof(bbvux)) {
            pomsi.udtov(writer, (bbvux)(object)value);
            return;
        }
        if (value.GetType() == typeof(fuqyt)) {
            enihe.yvllo(writer, (fuqyt)(object)value);
            return;
        }
        if (value.GetType() == typeof(pecwk)) {
            sokpf.borth(writer, (pecwk)(object)value);
            return;
        }
        if (value.GetType() == typeof(jbyzj)) {
            mychp.ewttp(writer, (jbyzj)(object)value);
            return;
        }
        if (value.GetType() == typeof(pkdkc)) {
            lsydr.vywlr(writer, (pkdkc)(object)value);
            return;
        }
        if (value.GetType() == typeof(gbztk)) {
            qsifq.smxhh(writer, (gbztk)(object)value);
            return;
        }
        if (value.GetType() == typeof(ecrla)) {
            jlyep.nzhyn(writer, (ecrla)(object)value);
            return;
        }
        if (value.GetType() == typeof(uytqg)) {
            smvcg.laray(writer, (uytqg)(object)value);
            return;
        }
        if (value.GetType() == typeof(txrfk)) {
            rjxzn.jpouc(writer, (txrfk)(object)value);
            return;
        }
        if (value.GetType() == typeof(tlurk)) {
            pdlua.pytyv(writer, (tlurk)(object)value);
            return;
        }
        if (value.GetType() == typeof(yfoxl)) {
            fcvcj.gkfka(writer, (yfoxl)(object)value);
            return;
        }
        if (value.GetType() == typeof(ogxcr)) {
            ragxw.xaiis(writer, (ogxcr)(object)value);
            return;
        }
        if (value.GetType() == typeof(ozglu)) {
            tmped.enmuk(writer, (ozglu)(object)value);
            return;
        }
        if (value.GetType() == typeof(lutup)) {
            vptad.enmsp(writer, (lutup)(object)value);
            return;
        }
        if (value.GetType() == typeof(yfick)) {
            epehh.fhhdx(writer, (yfick)(object)value);
            return;
        }
        // Because each value has a single runtime type, at most one condition can be true for a
        // given call. The first true condition is the one that takes effect, and the return stops
        // the search there.
        if (value.GetType() == typeof(ugcsm)) {
            aqmcy.rsios(writer, (ugcsm)(object)value);
            return;
        }
        if (value.GetType() == typeof(moedg)) {
            dplgz.sdqgp(writer, (moedg)(object)value);
            return;
        }
        if (value.GetType() == typeof(tmilu)) {
            guvth.rcweu(writer, (tmilu)(object)value);
            return;
        }
        if (value.GetType() == typeof(spqws)) {
            nuxph.hdsua(writer, (spqws)(object)value);
            return;
        }
        if (value.GetType() == typeof(anirc)) {
            naehv.neynd(writer, (anirc)(object)value);
            return;
        }
        if (value.GetType() == typeof(vpnrw)) {
            voqxi.ghbyc(writer, (vpnrw)(object)value);
            return;
        }
        if (value.GetType() == typeof(flcuz)) {
            keafj.nawjo(writer, (flcuz)(object)value);
            return;
        }
        if (value.GetType() == typeof(skddv)) {
            ugptu.vpyzg(writer, (skddv)(object)value);
            return;
        }
        if (value.GetType() == typeof(odidu)) {
            ztxlx.leayb(writer, (odidu)(object)value);
            return;
        }
        if (value.GetType() == typeof(kngbv)) {
            fbaak.psvyq(writer, (kngbv)(object)value);
            return;
        }
        if (value.GetType() == typeof(jlkxr)) {
            rlval.asexp(writer, (jlkxr)(object)value);
            return;
        }
        if (value.GetType() == typeof(pfhto)) {
            xbrnv.fhljz(writer, (pfhto)(object)value);
            return;
        }
        if (value.GetType() == typeof(wegqh)) {
            ozcqm.koadk(writer, (wegqh)(object)value);
            return;
        }
        if (value.GetType() == typeof(dqyaa)) {
            sqsqk.tdqst(writer, (dqyaa)(object)value);
            return;
        }
        if (value.GetType() == typeof(azbjo)) {
            lowxo.dwkuk(writer, (azbjo)(object)value);
            return;
        }
        if (value.GetType() == typeof(yqdjm)) {
            bdbee.rpezf(writer, (yqdjm)(object)value);
            return;
        }
        // Each helper has its own signature taking one specific enum type, so a value has to reach
        // this method through its type test before that helper can be called with it.
        if (value.GetType() == typeof(bpexv)) {
            pydov.yfacd(writer, (bpexv)(object)value);
            return;
        }
        if (value.GetType() == typeof(pjrmd)) {
            phpbn.rolgy(writer, (pjrmd)(object)value);
            return;
        }
        if (value.GetType() == typeof(ypjdh)) {
            skxhb.jfmkk(writer, (ypjdh)(object)value);
            return;
        }
        if (value.GetType() == typeof(eajpv)) {
            zrnky.qxbgc(writer, (eajpv)(object)value);
            return;
        }
        if (value.GetType() == typeof(ckvle)) {
            evcfy.faerl(writer, (ckvle)(object)value);
            return;
        }
        if (value.GetType() == typeof(etzso)) {
            yzdjn.iomve(writer, (etzso)(object)value);
            return;
        }
        if (value.GetType() == typeof(qvdnu)) {
            omsax.rfvvb(writer, (qvdnu)(object)value);
            return;
        }
        if (value.GetType() == typeof(hthby)) {
            bapdv.zgkni(writer, (hthby)(object)value);
            return;
        }
        if (value.GetType() == typeof(nofik)) {
            ioxjt.vgohr(writer, (nofik)(object)value);
            return;
        }
        if (value.GetType() == typeof(uvjtb)) {
            ujzor.dtmqv(writer, (uvjtb)(object)value);
            return;
        }
        if (value.GetType() == typeof(ewyex)) {
            oiqrw.iirtr(writer, (ewyex)(object)value);
            return;
        }
        if (value.GetType() == typeof(atbxd)) {
            lxxkr.siadx(writer, (atbxd)(object)value);
            return;
        }
        if (value.GetType() == typeof(gzkam)) {
            fagof.fzphc(writer, (gzkam)(object)value);
            return;
        }
        if (value.GetType() == typeof(rmlre)) {
            yrpsn.zefdd(writer, (rmlre)(object)value);
            return;
        }
        if (value.GetType() == typeof(uankx)) {
            jugad.vxqim(writer, (uankx)(object)value);
            return;
        }
        if (value.GetType() == typeof(zobig)) {
            glacf.wezls(writer, (zobig)(object)value);
            return;
        }
        if (value.GetType() == typeof(gbbgr)) {
            vyxfe.vwzmn(writer, (gbbgr)(object)value);
            return;
        }
        if (value.GetType() == typeof(iinxc)) {
            yymqs.mekps(writer, (iinxc)(object)value);
            return;
        }
        if (value.GetType() == typeof(iflip)) {
            qdebz.yeyph(writer, (iflip)(object)value);
            return;
        }
        if (value.GetType() == typeof(awago)) {
            dqgwz.nasni(writer, (awago)(object)value);
            return;
        }
        if (value.GetType() == typeof(jsozk)) {
            xengw.cxxbd(writer, (jsozk)(object)value);
            return;
        }
        if (value.GetType() == typeof(zgprd)) {
            bpffi.qfwhq(writer, (zgprd)(object)value);
            return;
        }
        if (value.GetType() == typeof(zepsx)) {
            ehyyi.bvgry(writer, (zepsx)(object)value);
            return;
        }
        if (value.GetType() == typeof(nvnnc)) {
            ymgnd.hdlay(writer, (nvnnc)(object)value);
            return;
        }
        if (value.GetType() == typeof(yxkgz)) {
            eqdtz.klhsq(writer, (yxkgz)(object)value);
            return;
        }
        // Moving a branch higher makes that enum cheaper to write and makes every enum it passes
        // slightly more expensive. The output is the same either way, since the matching is exact.
        if (value.GetType() == typeof(twuap)) {
            iapwq.zmnhv(writer, (twuap)(object)value);
            return;
        }
        if (value.GetType() == typeof(eqajr)) {
            jjvif.azoly(writer, (eqajr)(object)value);
            return;
        }
        if (value.GetType() == typeof(obloo)) {
            vectd.omqfe(writer, (obloo)(object)value);
            return;
        }
        if (value.GetType() == typeof(pdpnc)) {
            kjyyd.pctmb(writer, (pdpnc)(object)value);
            return;
        }
        if (value.GetType() == typeof(kdlar)) {
            vxzqp.trjmj(writer, (kdlar)(object)value);
            return;
        }
        if (value.GetType() == typeof(obcrc)) {
            vskcx.zkuxj(writer, (obcrc)(object)value);
            return;
        }
        if (value.GetType() == typeof(nnlpg)) {
            ujicg.croov(writer, (nnlpg)(object)value);
            return;
        }
        if (value.GetType() == typeof(kiqvs)) {
            qpvfh.ufpup(writer, (kiqvs)(object)value);
            return;
        }
        if (value.GetType() == typeof(wubvr)) {
            qjppi.szley(writer, (wubvr)(object)value);
            return;
        }
        if (value.GetType() == typeof(ixuyz)) {
            lsfcy.bobmh(writer, (ixuyz)(object)value);
            return;
        }
        if (value.GetType() == typeof(nzmhm)) {
            jyzaz.jznnz(writer, (nzmhm)(object)value);
            return;
        }
        if (value.GetType() == typeof(fotdi)) {
            tlkhp.brkhs(writer, (fotdi)(object)value);
            return;
        }
        if (value.GetType() == typeof(cfchh)) {
            dftmb.rakck(writer, (cfchh)(object)value);
            return;
        }
        if (value.GetType() == typeof(mzixq)) {
            kwihp.setto(writer, (mzixq)(object)value);
            return;
        }
        if (value.GetType() == typeof(otizq)) {
            natfm.yzcmh(writer, (otizq)(object)value);
            return;
        }
        // Each branch pairs one enum type with one helper method on its own class, and the chain
        // is the only place in this method where that pairing is set.
        if (value.GetType() == typeof(sbusx)) {
            grfzd.rezof(writer, (sbusx)(object)value);
            return;
        }
        if (value.GetType() == typeof(fnfne)) {
            vnkwc.kargn(writer, (fnfne)(object)value);
            return;
        }
        if (value.GetType() == typeof(bpyjr)) {
            bcmkl.pfsyr(writer, (bpyjr)(object)value);
            return;
        }
        if (value.GetType() == typeof(nscjb)) {
            gqokm.jkfor(writer, (nscjb)(object)value);
            return;
        }
        if (value.GetType() == typeof(kxxbp)) {
            matgj.hmbsz(writer, (kxxbp)(object)value);
            return;
        }
        if (value.GetType() == typeof(ewotg)) {
            vkjvp.bfdrv(writer, (ewotg)(object)value);
            return;
        }
        if (value.GetType() == typeof(eocew)) {
            iuvcd.lheik(writer, (eocew)(object)value);
            return;
        }
        // After this last check the method simply ends. An enum value whose type matched none of
        // the branches therefore produces no XML, raises no exception, and leaves the writer
        // exactly as it was. A new enum type can be supported by adding another compare, call and
        // return branch in this same form.
        if (value.GetType() == typeof(zlggr)) {
            wyacp.lbabh(writer, (zlggr)(object)value);
            return;
        }
    }
}
}
