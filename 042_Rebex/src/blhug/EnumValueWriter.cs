/*
 * Serializes an enum value to XML by finding the writer routine that matches its concrete enum
 * type and handing it both the XmlWriter and the unboxed value. One static method holds the whole
 * path. It compares the value's runtime type against a fixed list of enum types in order, calls
 * the paired static method of another class on the first match, and returns at once. Nothing is
 * kept between calls. The caller owns the writer and its position in the document, so whatever the
 * target routine writes lands wherever the writer currently stands.
 */
using System;
using System.Xml;
#pragma warning disable CS1591
#pragma warning disable CS0618, CS0612
#nullable enable
namespace blhug
{
    /// <summary>
    /// Has no fields and is used only through its static method, so calls share no state through
    /// this class and need no instance or setup before use.
    /// </summary>
    internal class EnumValueWriter
    {
        /// <summary>
        /// Takes the value as System.Enum, so a caller holding any enum boxes it on the way in. The
        /// value must not be null, because the first check calls value.GetType(), which throws
        /// NullReferenceException on null. This method opens and closes no elements itself, so
        /// element nesting is whatever the target routine and the caller arrange. If the runtime
        /// type matches none of the checks, the method returns without writing anything and without
        /// signalling it. An unsupported enum therefore produces no output rather than an error.
        /// </summary>
        public static void WriteEnum(System.Xml.XmlWriter writer, System.Enum value)
        {
            // Each check compares Type objects with ==, which is an exact match. An enum that
            // merely shares the underlying integer type or numeric values with bnpfu does not
            // match. The (bnpfu)(object)value cast unboxes the value to its real enum type, and it
            // cannot fail because the type was just confirmed. This gives the target routine a
            // strongly typed argument. For a bnpfu value this first check succeeds,
            // gkuye.djtol(writer, value) runs, and the return skips every remaining check.
            if (value.GetType() == typeof(bnpfu)) { gkuye.djtol(writer, (bnpfu)(object)value); return; }
            if (value.GetType() == typeof(ncoyi)) { qgxhe.cwcoz(writer, (ncoyi)(object)value); return; }
            if (value.GetType() == typeof(dxwbr)) { cgwpe.zncel(writer, (dxwbr)(object)value); return; }
            if (value.GetType() == typeof(wzvog)) { xugks.ukeak(writer, (wzvog)(object)value); return; }
            if (value.GetType() == typeof(rmldj)) { clkpf.nmzps(writer, (rmldj)(object)value); return; }
            if (value.GetType() == typeof(kixlf)) { hqjvu.ohakm(writer, (kixlf)(object)value); return; }
            if (value.GetType() == typeof(waoqe)) { viumy.kxqje(writer, (waoqe)(object)value); return; }
            if (value.GetType() == typeof(ghocm)) { pyzsz.rfhsc(writer, (ghocm)(object)value); return; }
            if (value.GetType() == typeof(nbcby)) { qzdyc.zevzv(writer, (nbcby)(object)value); return; }
            if (value.GetType() == typeof(unzeq)) { gesce.pgikq(writer, (unzeq)(object)value); return; }
            if (value.GetType() == typeof(weovf)) { tibeb.cjgzn(writer, (weovf)(object)value); return; }
            if (value.GetType() == typeof(prlas)) { kedms.uvtfe(writer, (prlas)(object)value); return; }
            if (value.GetType() == typeof(pxywe)) { kwfxq.jjvda(writer, (pxywe)(object)value); return; }
            if (value.GetType() == typeof(puxsc)) { jpqym.hldti(writer, (puxsc)(object)value); return; }
            if (value.GetType() == typeof(lcbyy)) { mreth.bffjd(writer, (lcbyy)(object)value); return; }
            if (value.GetType() == typeof(guizd)) { rqtss.ymkkt(writer, (guizd)(object)value); return; }
            if (value.GetType() == typeof(tvgsu)) { dlzec.qsqsb(writer, (tvgsu)(object)value); return; }
            if (value.GetType() == typeof(tmusu)) { epggw.tfgzn(writer, (tmusu)(object)value); return; }
            if (value.GetType() == typeof(temzt)) { xawoc.yseam(writer, (temzt)(object)value); return; }
            // Rebex.Exchange.SensitivityChoicesType is the one type in the chain written with its
            // full namespace. It follows the same pattern, and frpbg.gpclu receives the unboxed
            // value.
            if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType)) { frpbg.gpclu(writer, (Rebex.Exchange.SensitivityChoicesType)(object)value); return; }
            if (value.GetType() == typeof(qnaxb)) { kzlof.pntdi(writer, (qnaxb)(object)value); return; }
            if (value.GetType() == typeof(nlwns)) { ovnar.sskgx(writer, (nlwns)(object)value); return; }
            if (value.GetType() == typeof(qcikn)) { unvuq.qccem(writer, (qcikn)(object)value); return; }
            if (value.GetType() == typeof(wplpz)) { wmvik.rpusq(writer, (wplpz)(object)value); return; }
            if (value.GetType() == typeof(qlnjb)) { lsspd.jjffq(writer, (qlnjb)(object)value); return; }
            if (value.GetType() == typeof(imqsh)) { uuwoc.qekhe(writer, (imqsh)(object)value); return; }
            if (value.GetType() == typeof(mnkxb)) { ehzgl.zbjoa(writer, (mnkxb)(object)value); return; }
            if (value.GetType() == typeof(wwegl)) { jsfnm.sdraq(writer, (wwegl)(object)value); return; }
            if (value.GetType() == typeof(oydvn)) { fwcfj.jbchx(writer, (oydvn)(object)value); return; }
            if (value.GetType() == typeof(uyjlv)) { iyulo.neqnz(writer, (uyjlv)(object)value); return; }
            if (value.GetType() == typeof(yywhe)) { lumwb.dnzbs(writer, (yywhe)(object)value); return; }
            if (value.GetType() == typeof(rympw)) { gbbmh.zydyn(writer, (rympw)(object)value); return; }
            if (value.GetType() == typeof(vlspl)) { actjv.ggcfg(writer, (vlspl)(object)value); return; }
            if (value.GetType() == typeof(dwyrc)) { huatb.jxkup(writer, (dwyrc)(object)value); return; }
            if (value.GetType() == typeof(bzzkm)) { tpoea.rpsqv(writer, (bzzkm)(object)value); return; }
            if (value.GetType() == typeof(mdqho)) { euklk.wiwtb(writer, (mdqho)(object)value); return; }
            if (value.GetType() == typeof(wbrqz)) { kitxj.zcsoh(writer, (wbrqz)(object)value); return; }
            if (value.GetType() == typeof(amwyu)) { kxolo.rvpza(writer, (amwyu)(object)value); return; }
            if (value.GetType() == typeof(cnyyw)) { tmwou.qlqsz(writer, (cnyyw)(object)value); return; }
            if (value.GetType() == typeof(nhbzm)) { qdjmo.ewubs(writer, (nhbzm)(object)value); return; }
            if (value.GetType() == typeof(lhqec)) { gotyz.lkafb(writer, (lhqec)(object)value); return; }
            if (value.GetType() == typeof(yamvd)) { vmcsq.qrvur(writer, (yamvd)(object)value); return; }
            if (value.GetType() == typeof(xqzlp)) { afibb.lpesy(writer, (xqzlp)(object)value); return; }
            if (value.GetType() == typeof(axaib)) { diuqc.qhfst(writer, (axaib)(object)value); return; }
            if (value.GetType() == typeof(eybsw)) { xstyu.ocbeu(writer, (eybsw)(object)value); return; }
            if (value.GetType() == typeof(znzpx)) { mwibr.pfncb(writer, (znzpx)(object)value); return; }
            // Worked trace: a value of type rqaoc fails every comparison above, matches here, and
            // is written only by yhacb.nxzvw. The return then skips all checks below it.
            if (value.GetType() == typeof(rqaoc)) { yhacb.nxzvw(writer, (rqaoc)(object)value); return; }
            if (value.GetType() == typeof(pbfbk)) { tbybd.bdqva(writer, (pbfbk)(object)value); return; }
            if (value.GetType() == typeof(mpclo)) { anjne.nideb(writer, (mpclo)(object)value); return; }
            if (value.GetType() == typeof(dcvbj)) { luoof.czppr(writer, (dcvbj)(object)value); return; }
            if (value.GetType() == typeof(wcfot)) { skzgt.tsoqv(writer, (wcfot)(object)value); return; }
            if (value.GetType() == typeof(kqupp)) { gfypx.ubjda(writer, (kqupp)(object)value); return; }
            if (value.GetType() == typeof(euszl)) { lzhjy.zmnnb(writer, (euszl)(object)value); return; }
            if (value.GetType() == typeof(byuwz)) { dchfk.sjybo(writer, (byuwz)(object)value); return; }
            if (value.GetType() == typeof(bdeyw)) { erosg.lraph(writer, (bdeyw)(object)value); return; }
            if (value.GetType() == typeof(uanmk)) { mpfan.zhxek(writer, (uanmk)(object)value); return; }
            if (value.GetType() == typeof(masvf)) { speju.fkmqu(writer, (masvf)(object)value); return; }
            if (value.GetType() == typeof(imkoj)) { nhepu.wzfid(writer, (imkoj)(object)value); return; }
            if (value.GetType() == typeof(vwwma)) { deafp.xfbou(writer, (vwwma)(object)value); return; }
            if (value.GetType() == typeof(rvvpc)) { xcbbk.qwhku(writer, (rvvpc)(object)value); return; }
            if (value.GetType() == typeof(ogrwb)) { hyrpe.uywqe(writer, (ogrwb)(object)value); return; }
            if (value.GetType() == typeof(ltidz)) { puyzj.oqwxd(writer, (ltidz)(object)value); return; }
            if (value.GetType() == typeof(rivwv)) { auagd.khzcf(writer, (rivwv)(object)value); return; }
            // Checks run top to bottom, and GetType() is called anew for each one. A value whose
            // type sits near the end of the chain pays for every comparison above it. For argas,
            // the last entry, that is 128 comparisons before its writer runs. Reordering entries
            // changes only this cost, not which routine is chosen, as long as each type appears
            // once. If a type appeared twice, the first occurrence would win.
            if (value.GetType() == typeof(grvfg)) { twebo.fhodz(writer, (grvfg)(object)value); return; }
            if (value.GetType() == typeof(ccuqf)) { mgzzw.uizrg(writer, (ccuqf)(object)value); return; }
            if (value.GetType() == typeof(hwekx)) { jkbcx.wwlro(writer, (hwekx)(object)value); return; }
            if (value.GetType() == typeof(bawal)) { xnobi.mvloc(writer, (bawal)(object)value); return; }
            if (value.GetType() == typeof(uwvey)) { rconz.tjmpw(writer, (uwvey)(object)value); return; }
            if (value.GetType() == typeof(ydnih)) { mvpsf.xenua(writer, (ydnih)(object)value); return; }
            if (value.GetType() == typeof(zssfu)) { aplod.umvzr(writer, (zssfu)(object)value); return; }
            if (value.GetType() == typeof(doygy)) { fvwtq.onxid(writer, (doygy)(object)value); return; }
            if (value.GetType() == typeof(hycgl)) { xschw.lvkub(writer, (hycgl)(object)value); return; }
            if (value.GetType() == typeof(iqrww)) { fwelq.mfdea(writer, (iqrww)(object)value); return; }
            if (value.GetType() == typeof(bpmit)) { bndht.zrout(writer, (bpmit)(object)value); return; }
            if (value.GetType() == typeof(vfaym)) { gwjcp.saxhy(writer, (vfaym)(object)value); return; }
            if (value.GetType() == typeof(fidiy)) { ysseh.nohop(writer, (fidiy)(object)value); return; }
            if (value.GetType() == typeof(irxad)) { xakbs.mreop(writer, (irxad)(object)value); return; }
            if (value.GetType() == typeof(xwwtx)) { jgeaq.calyh(writer, (xwwtx)(object)value); return; }
            if (value.GetType() == typeof(ljvry)) { dlczx.axqdd(writer, (ljvry)(object)value); return; }
            if (value.GetType() == typeof(xghxi)) { puwum.wfldc(writer, (xghxi)(object)value); return; }
            if (value.GetType() == typeof(abhco)) { vnfkq.gnvks(writer, (abhco)(object)value); return; }
            if (value.GetType() == typeof(ylybp)) { vdjad.gtzah(writer, (ylybp)(object)value); return; }
            if (value.GetType() == typeof(itupu)) { dyfwf.vesob(writer, (itupu)(object)value); return; }
            if (value.GetType() == typeof(zbrzd)) { dkono.wkcpm(writer, (zbrzd)(object)value); return; }
            if (value.GetType() == typeof(vglid)) { wpswl.gkoto(writer, (vglid)(object)value); return; }
            if (value.GetType() == typeof(aqbwj)) { koeff.kczuu(writer, (aqbwj)(object)value); return; }
            if (value.GetType() == typeof(vuwjj)) { dtrle.kgcmk(writer, (vuwjj)(object)value); return; }
            // Each enum type is tied to exactly one target class and method in this chain. An enum
            // type added without its own check falls through to the end and writes nothing.
            if (value.GetType() == typeof(jixck)) { oobwn.qwjnn(writer, (jixck)(object)value); return; }
            if (value.GetType() == typeof(jmfau)) { ktpmq.zkkbc(writer, (jmfau)(object)value); return; }
            if (value.GetType() == typeof(zodjq)) { iooye.iadwq(writer, (zodjq)(object)value); return; }
            if (value.GetType() == typeof(nxydz)) { yofhm.uhpif(writer, (nxydz)(object)value); return; }
            if (value.GetType() == typeof(xfyte)) { vnizq.qtytg(writer, (xfyte)(object)value); return; }
            if (value.GetType() == typeof(dssvr)) { fiaim.gutot(writer, (dssvr)(object)value); return; }
            if (value.GetType() == typeof(evghk)) { jkucn.qocsi(writer, (evghk)(object)value); return; }
            if (value.GetType() == typeof(rbojp)) { dodmg.tsczp(writer, (rbojp)(object)value); return; }
            if (value.GetType() == typeof(rfizu)) { tzhiw.oanrk(writer, (rfizu)(object)value); return; }
            if (value.GetType() == typeof(styys)) { zktdc.wcsle(writer, (styys)(object)value); return; }
            if (value.GetType() == typeof(wvctf)) { nueyq.xknoy(writer, (wvctf)(object)value); return; }
            if (value.GetType() == typeof(zopuy)) { gdedh.ottru(writer, (zopuy)(object)value); return; }
            if (value.GetType() == typeof(fgvfh)) { ffxwy.ssxhr(writer, (fgvfh)(object)value); return; }
            if (value.GetType() == typeof(zlawu)) { vuiki.qwnvj(writer, (zlawu)(object)value); return; }
            if (value.GetType() == typeof(mizsc)) { acgwm.dyagj(writer, (mizsc)(object)value); return; }
            if (value.GetType() == typeof(mwbgz)) { mnkuu.yposf(writer, (mwbgz)(object)value); return; }
            if (value.GetType() == typeof(ulrck)) { iknuw.fpfdb(writer, (ulrck)(object)value); return; }
            if (value.GetType() == typeof(knycg)) { ivuik.yyhbr(writer, (knycg)(object)value); return; }
            if (value.GetType() == typeof(hqwdh)) { yvgel.utjgz(writer, (hqwdh)(object)value); return; }
            if (value.GetType() == typeof(jtclt)) { ciqve.ixtes(writer, (jtclt)(object)value); return; }
            // Exceptions from a target routine or from the writer are not caught here and pass
            // straight to the caller. Anything that routine had already written before failing
            // stays in the writer.
            if (value.GetType() == typeof(elxxt)) { lbndb.nccfx(writer, (elxxt)(object)value); return; }
            if (value.GetType() == typeof(peflx)) { btbsj.dzgut(writer, (peflx)(object)value); return; }
            if (value.GetType() == typeof(htzjw)) { mvvdg.cwilq(writer, (htzjw)(object)value); return; }
            if (value.GetType() == typeof(eepae)) { lhyxt.dteug(writer, (eepae)(object)value); return; }
            if (value.GetType() == typeof(qsaab)) { slkxc.sanlm(writer, (qsaab)(object)value); return; }
            if (value.GetType() == typeof(xurnv)) { fvydt.trmgw(writer, (xurnv)(object)value); return; }
            if (value.GetType() == typeof(ajgyr)) { tntro.dhcqo(writer, (ajgyr)(object)value); return; }
            if (value.GetType() == typeof(onxzy)) { ckown.mdcem(writer, (onxzy)(object)value); return; }
            if (value.GetType() == typeof(dzbvi)) { fallf.jqdqw(writer, (dzbvi)(object)value); return; }
            if (value.GetType() == typeof(ujvul)) { qzaqn.zpzer(writer, (ujvul)(object)value); return; }
            if (value.GetType() == typeof(mwhiv)) { gbdms.uzdmh(writer, (mwhiv)(object)value); return; }
            if (value.GetType() == typeof(zzuhm)) { xghnd.zvvym(writer, (zzuhm)(object)value); return; }
            if (value.GetType() == typeof(jqmgp)) { rjejk.xttbm(writer, (jqmgp)(object)value); return; }
            if (value.GetType() == typeof(gctwu)) { cxyie.vnmiz(writer, (gctwu)(object)value); return; }
            if (value.GetType() == typeof(zvqqy)) { yczjb.qofiz(writer, (zvqqy)(object)value); return; }
            if (value.GetType() == typeof(uupfz)) { atnnx.nxeey(writer, (uupfz)(object)value); return; }
            if (value.GetType() == typeof(kttvh)) { puuux.hbnwh(writer, (kttvh)(object)value); return; }
            if (value.GetType() == typeof(rlpvr)) { swcqu.xxprs(writer, (rlpvr)(object)value); return; }
            if (value.GetType() == typeof(kaktc)) { tmknw.onbvq(writer, (kaktc)(object)value); return; }
            if (value.GetType() == typeof(arfto)) { xyxkt.kkrri(writer, (arfto)(object)value); return; }
            // This is the last check. If it fails too, control reaches the end of the method and
            // returns with the writer left exactly as it was given.
            if (value.GetType() == typeof(argas)) { pldjt.pfamr(writer, (argas)(object)value); return; }
        }
    }
}
