/*
 * Routes an enumeration value, typed only as System.Enum, to a static XML writing method chosen by
 * its runtime type. WriteEnum compares that runtime type against a fixed chain of enum types. On
 * the first match it unboxes the value to that enum type and passes it, with the caller's
 * XmlWriter, to the method paired with that type. No state is kept between calls. The writer is
 * only forwarded, so what ends up in the XML depends on the matched method.
 */
namespace kqsdr
{
 using System;
 using System.Xml;

 /// <summary>
 /// Declares no fields and is never instantiated here; all of its behaviour sits in one static
 /// method, so callers use it without construction and concurrent calls share nothing through it.
 /// </summary>
 internal class EnumXmlWriter
 {

  /// <summary>
  /// Requires a non-null value: the first test calls value.GetType(), which throws
  /// NullReferenceException on null before any branch is chosen. The writer is not checked or used
  /// directly here, so a null writer only has an effect once the matched method receives it.
  /// Nothing is returned, so a caller cannot tell from the call whether any branch ran.
  /// </summary>
  public static void WriteEnum(XmlWriter writer, Enum value)
  {
   // Type equality with == checks the exact runtime type rather than assignability. For enums this
   // gives the same answer as an is test, because enum types cannot be derived from. Each else-if
   // calls GetType again and the chain ends at the first true test, so at most one paired method
   // is called per call.
   if (value.GetType() == typeof(vxopv))
   {
    // Casting to object and then to the concrete enum is an unboxing conversion, which succeeds
    // because the test above matched that exact type. The underlying numeric value is kept as is,
    // including values that match no named member of the enum.
    mmpyc.bpoqu(writer, (vxopv)(object)value);
   }
   else if (value.GetType() == typeof(kqlwj))
   {
    // Worked example: a value of type kqlwj fails the comparison with vxopv, matches here, is
    // unboxed to kqlwj and handed to bjmrb.gsfwy together with the writer; none of the later
    // comparisons run.
    bjmrb.gsfwy(writer, (kqlwj)(object)value);
   }
   else if (value.GetType() == typeof(dusho))
   {
    elfvf.epmcm(writer, (dusho)(object)value);
   }
   else if (value.GetType() == typeof(crece))
   {
    yknpd.mwssj(writer, (crece)(object)value);
   }
   else if (value.GetType() == typeof(hvfwy))
   {
    ltogv.lqspw(writer, (hvfwy)(object)value);
   }
   else if (value.GetType() == typeof(wbbze))
   {
    azner.iewvw(writer, (wbbze)(object)value);
   }
   else if (value.GetType() == typeof(qustd))
   {
    zhpdd.gsmam(writer, (qustd)(object)value);
   }
   else if (value.GetType() == typeof(fxpna))
   {
    qhphj.jnpvd(writer, (fxpna)(object)value);
   }
   else if (value.GetType() == typeof(sfoha))
   {
    uxcom.tjccp(writer, (sfoha)(object)value);
   }
   else if (value.GetType() == typeof(auczg))
   {
    zfsjc.fqasw(writer, (auczg)(object)value);
   }
   else if (value.GetType() == typeof(iirgs))
   {
    pfgju.xevrx(writer, (iirgs)(object)value);
   }
   else if (value.GetType() == typeof(gwsfs))
   {
    oybjn.jijek(writer, (gwsfs)(object)value);
   }
   else if (value.GetType() == typeof(orqgr))
   {
    fyabm.nwkgb(writer, (orqgr)(object)value);
   }
   else if (value.GetType() == typeof(urzvu))
   {
    kqgdf.acfld(writer, (urzvu)(object)value);
   }
   else if (value.GetType() == typeof(wrwpf))
   {
    nyxvo.owzfp(writer, (wrwpf)(object)value);
   }
   else if (value.GetType() == typeof(wzqup))
   {
    wvghx.mytsi(writer, (wzqup)(object)value);
   }
   else if (value.GetType() == typeof(sglew))
   {
    szrdh.tknge(writer, (sglew)(object)value);
   }
   else if (value.GetType() == typeof(tzqsx))
   {
    levyj.ahewn(writer, (tzqsx)(object)value);
   }
   else if (value.GetType() == typeof(ozlmu))
   {
    vlxnp.vfbkp(writer, (ozlmu)(object)value);
   }
   else if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType))
   {
    // Rebex.Exchange.SensitivityChoicesType is the only type in the chain written with its
    // namespace instead of a name resolved from kqsdr. Matching still uses exact type identity,
    // and the cast and call follow the same pattern as every other branch.
    tsqxp.qqmss(writer, (Rebex.Exchange.SensitivityChoicesType)(object)value);
   }
   else if (value.GetType() == typeof(znvbu))
   {
    egpjh.xtcqh(writer, (znvbu)(object)value);
   }
   else if (value.GetType() == typeof(tnddx))
   {
    suwmc.vyxkb(writer, (tnddx)(object)value);
   }
   else if (value.GetType() == typeof(ijjkn))
   {
    bfsle.votew(writer, (ijjkn)(object)value);
   }
   else if (value.GetType() == typeof(pmixl))
   {
    tkarq.kqdjm(writer, (pmixl)(object)value);
   }
   else if (value.GetType() == typeof(kbhsm))
   {
    cfudj.qxtnr(writer, (kbhsm)(object)value);
   }
   else if (value.GetType() == typeof(nwkoj))
   {
    qgktz.ncqei(writer, (nwkoj)(object)value);
   }
   else if (value.GetType() == typeof(tsubc))
   {
    rzajc.disdr(writer, (tsubc)(object)value);
   }
   else if (value.GetType() == typeof(uhamj))
   {
    oprlw.oqbbg(writer, (uhamj)(object)value);
   }
   else if (value.GetType() == typeof(ampeq))
   {
    moing.sjpgx(writer, (ampeq)(object)value);
   }
   else if (value.GetType() == typeof(fxmrh))
   {
    dgyly.acgkd(writer, (fxmrh)(object)value);
   }
   else if (value.GetType() == typeof(ncrbl))
   {
    pwwui.gdbgi(writer, (ncrbl)(object)value);
   }
   else if (value.GetType() == typeof(jvifh))
   {
    rnfvl.tugyi(writer, (jvifh)(object)value);
   }
   else if (value.GetType() == typeof(dcyoy))
   {
    dqhpb.oukeb(writer, (dcyoy)(object)value);
   }
   else if (value.GetType() == typeof(feenm))
   {
    nbmip.lpvvl(writer, (feenm)(object)value);
   }
   else if (value.GetType() == typeof(gfscy))
   {
    // Branches carry no conditions beyond the type test, so any value of the matched type,
    // including a zero or combined flag value, is passed on; whether such a value is accepted is
    // up to the paired method.
    tauxm.uubsp(writer, (gfscy)(object)value);
   }
   else if (value.GetType() == typeof(obnpa))
   {
    qiaib.esrqu(writer, (obnpa)(object)value);
   }
   else if (value.GetType() == typeof(uppam))
   {
    qzrkf.uccqv(writer, (uppam)(object)value);
   }
   else if (value.GetType() == typeof(zjzdu))
   {
    egvta.ftwfc(writer, (zjzdu)(object)value);
   }
   else if (value.GetType() == typeof(euugx))
   {
    hjfnt.mymnq(writer, (euugx)(object)value);
   }
   else if (value.GetType() == typeof(bltvy))
   {
    tufob.ukhzx(writer, (bltvy)(object)value);
   }
   else if (value.GetType() == typeof(jxpyl))
   {
    reyma.ufoti(writer, (jxpyl)(object)value);
   }
   else if (value.GetType() == typeof(zcgzr))
   {
    esupg.fkqbw(writer, (zcgzr)(object)value);
   }
   else if (value.GetType() == typeof(vlpgl))
   {
    vljyj.urqmt(writer, (vlpgl)(object)value);
   }
   else if (value.GetType() == typeof(zdwsi))
   {
    zugxt.ajkad(writer, (zdwsi)(object)value);
   }
   else if (value.GetType() == typeof(uujua))
   {
    qqtxr.nxksq(writer, (uujua)(object)value);
   }
   else if (value.GetType() == typeof(txxsy))
   {
    vmues.cpmpg(writer, (txxsy)(object)value);
   }
   else if (value.GetType() == typeof(mbvrp))
   {
    yiawh.kdbyy(writer, (mbvrp)(object)value);
   }
   else if (value.GetType() == typeof(zznqn))
   {
    kbnzm.pxyye(writer, (zznqn)(object)value);
   }
   else if (value.GetType() == typeof(ndofh))
   {
    znxpw.dufop(writer, (ndofh)(object)value);
   }
   else if (value.GetType() == typeof(gzhxu))
   {
    qbxhs.wndhz(writer, (gzhxu)(object)value);
   }
   else if (value.GetType() == typeof(zwwwi))
   {
    wfasv.ujrze(writer, (zwwwi)(object)value);
   }
   else if (value.GetType() == typeof(hzqif))
   {
    ubecv.bljlq(writer, (hzqif)(object)value);
   }
   else if (value.GetType() == typeof(gncmt))
   {
    umuou.kzmqz(writer, (gncmt)(object)value);
   }
   else if (value.GetType() == typeof(uohjq))
   {
    tqphb.mpyms(writer, (uohjq)(object)value);
   }
   else if (value.GetType() == typeof(ekxzx))
   {
    quevm.dkzwc(writer, (ekxzx)(object)value);
   }
   else if (value.GetType() == typeof(finkr))
   {
    caius.bmhan(writer, (finkr)(object)value);
   }
   else if (value.GetType() == typeof(rqgtq))
   {
    curqs.nbhuu(writer, (rqgtq)(object)value);
   }
   else if (value.GetType() == typeof(ilspo))
   {
    gnrov.agsks(writer, (ilspo)(object)value);
   }
   else if (value.GetType() == typeof(zwyob))
   {
    toboc.myqea(writer, (zwyob)(object)value);
   }
   else if (value.GetType() == typeof(houua))
   {
    jffru.anxpw(writer, (houua)(object)value);
   }
   else if (value.GetType() == typeof(pcawx))
   {
    bkutz.xypzy(writer, (pcawx)(object)value);
   }
   else if (value.GetType() == typeof(edxyl))
   {
    sqgfk.wvqmk(writer, (edxyl)(object)value);
   }
   else if (value.GetType() == typeof(mrtgo))
   {
    // By the time a value reaches this test it has failed every comparison above, each of which
    // calls GetType again. The number of comparisons per call therefore grows with how far down
    // the chain its type sits.
    svzsr.orhlw(writer, (mrtgo)(object)value);
   }
   else if (value.GetType() == typeof(rlduf))
   {
    lfdov.ysgqs(writer, (rlduf)(object)value);
   }
   else if (value.GetType() == typeof(hnqkm))
   {
    zvibc.lzyhx(writer, (hnqkm)(object)value);
   }
   else if (value.GetType() == typeof(uoerl))
   {
    wxyqq.qwjuj(writer, (uoerl)(object)value);
   }
   else if (value.GetType() == typeof(rblwr))
   {
    pkmey.diyyb(writer, (rblwr)(object)value);
   }
   else if (value.GetType() == typeof(xblti))
   {
    djrpq.ahnct(writer, (xblti)(object)value);
   }
   else if (value.GetType() == typeof(fhqch))
   {
    dnwsa.hvnkb(writer, (fhqch)(object)value);
   }
   else if (value.GetType() == typeof(nfbav))
   {
    fmpiu.yvnpv(writer, (nfbav)(object)value);
   }
   else if (value.GetType() == typeof(negwz))
   {
    blkii.cfgum(writer, (negwz)(object)value);
   }
   else if (value.GetType() == typeof(lvzdg))
   {
    bridv.tansi(writer, (lvzdg)(object)value);
   }
   else if (value.GetType() == typeof(mrlff))
   {
    // Every branch passes the very writer instance it was given, so whatever the matched method
    // writes lands at the writer's current position in the caller's document. WriteEnum opens and
    // closes no element itself, so the caller decides where that output goes.
    kvtjm.ipjpj(writer, (mrlff)(object)value);
   }
   else if (value.GetType() == typeof(jwxbl))
   {
    uoxll.pdiyv(writer, (jwxbl)(object)value);
   }
   else if (value.GetType() == typeof(aibfv))
   {
    mtvvc.bkljm(writer, (aibfv)(object)value);
   }
   else if (value.GetType() == typeof(eestz))
   {
    tkfyi.mwxof(writer, (eestz)(object)value);
   }
   else if (value.GetType() == typeof(edcym))
   {
    qcths.fypbw(writer, (edcym)(object)value);
   }
   else if (value.GetType() == typeof(azolf))
   {
    zqotb.hkyzn(writer, (azolf)(object)value);
   }
   else if (value.GetType() == typeof(wozgj))
   {
    rmcjx.rjywx(writer, (wozgj)(object)value);
   }
   else if (value.GetType() == typeof(xdtol))
   {
    ryovd.kmwpv(writer, (xdtol)(object)value);
   }
   else if (value.GetType() == typeof(qsfcd))
   {
    kradh.ywoeg(writer, (qsfcd)(object)value);
   }
   else if (value.GetType() == typeof(grair))
   {
    dntyf.rhqvn(writer, (grair)(object)value);
   }
   else if (value.GetType() == typeof(dzzld))
   {
    baara.mktfc(writer, (dzzld)(object)value);
   }
   else if (value.GetType() == typeof(qaago))
   {
    beufr.bumyx(writer, (qaago)(object)value);
   }
   else if (value.GetType() == typeof(clmox))
   {
    cathz.wrelf(writer, (clmox)(object)value);
   }
   else if (value.GetType() == typeof(wclmc))
   {
    adzpn.ukfpe(writer, (wclmc)(object)value);
   }
   else if (value.GetType() == typeof(akbwv))
   {
    tsmff.kjdxw(writer, (akbwv)(object)value);
   }
   else if (value.GetType() == typeof(pjalp))
   {
    eqccx.rwrha(writer, (pjalp)(object)value);
   }
   else if (value.GetType() == typeof(hjmma))
   {
    uhokz.dxjdp(writer, (hjmma)(object)value);
   }
   else if (value.GetType() == typeof(zgxaz))
   {
    iucvj.pnrzh(writer, (zgxaz)(object)value);
   }
   else if (value.GetType() == typeof(uhdrl))
   {
    xmuhf.cwvzs(writer, (uhdrl)(object)value);
   }
   else if (value.GetType() == typeof(yyysn))
   {
    fuwni.bnypw(writer, (yyysn)(object)value);
   }
   else if (value.GetType() == typeof(bbhic))
   {
    iteox.okazb(writer, (bbhic)(object)value);
   }
   else if (value.GetType() == typeof(gehhc))
   {
    wptuv.mldka(writer, (gehhc)(object)value);
   }
   else if (value.GetType() == typeof(bbzhn))
   {
    zxtwg.ykdip(writer, (bbzhn)(object)value);
   }
   else if (value.GetType() == typeof(tkihe))
   {
    astum.xotol(writer, (tkihe)(object)value);
   }
   else if (value.GetType() == typeof(rckjx))
   {
    qgznt.powku(writer, (rckjx)(object)value);
   }
   else if (value.GetType() == typeof(vyoxr))
   {
    // The same writer is handed on without flushing or any state change, so an exception thrown by
    // the paired method propagates straight to the caller. Whatever that method had already
    // written before throwing stays in the writer.
    mpgpq.bopsz(writer, (vyoxr)(object)value);
   }
   else if (value.GetType() == typeof(nkshh))
   {
    usaob.mblsy(writer, (nkshh)(object)value);
   }
   else if (value.GetType() == typeof(mtsmm))
   {
    tvyjb.hdvth(writer, (mtsmm)(object)value);
   }
   else if (value.GetType() == typeof(cwqmf))
   {
    rvbmh.euzxl(writer, (cwqmf)(object)value);
   }
   else if (value.GetType() == typeof(afkps))
   {
    jyxok.jlaia(writer, (afkps)(object)value);
   }
   else if (value.GetType() == typeof(dkkye))
   {
    ebsjn.htuet(writer, (dkkye)(object)value);
   }
   else if (value.GetType() == typeof(crznk))
   {
    eyobj.eczes(writer, (crznk)(object)value);
   }
   else if (value.GetType() == typeof(lhcug))
   {
    beyyv.wmkpq(writer, (lhcug)(object)value);
   }
   else if (value.GetType() == typeof(jlvnp))
   {
    zqybh.qjdia(writer, (jlvnp)(object)value);
   }
   else if (value.GetType() == typeof(mydth))
   {
    wassd.gbrqi(writer, (mydth)(object)value);
   }
   else if (value.GetType() == typeof(tyliz))
   {
    xvoed.hrren(writer, (tyliz)(object)value);
   }
   else if (value.GetType() == typeof(ibwoz))
   {
    rjlgv.lknle(writer, (ibwoz)(object)value);
   }
   else if (value.GetType() == typeof(qbdqz))
   {
    coato.sxfah(writer, (qbdqz)(object)value);
   }
   else if (value.GetType() == typeof(cafsy))
   {
    ajaxq.nkdoz(writer, (cafsy)(object)value);
   }
   else if (value.GetType() == typeof(jchqr))
   {
    cnjxm.qoeaz(writer, (jchqr)(object)value);
   }
   else if (value.GetType() == typeof(jrjpg))
   {
    aksbf.lwfyn(writer, (jrjpg)(object)value);
   }
   else if (value.GetType() == typeof(mdwqy))
   {
    qircr.xzbaq(writer, (mdwqy)(object)value);
   }
   else if (value.GetType() == typeof(wbeem))
   {
    ihwpv.qlzkh(writer, (wbeem)(object)value);
   }
   else if (value.GetType() == typeof(oiyxp))
   {
    ijgti.dyuog(writer, (oiyxp)(object)value);
   }
   else if (value.GetType() == typeof(lampc))
   {
    shfcr.qwgke(writer, (lampc)(object)value);
   }
   else if (value.GetType() == typeof(zwqny))
   {
    pzqgm.rarvw(writer, (zwqny)(object)value);
   }
   else if (value.GetType() == typeof(qkotg))
   {
    bgmwh.qbjbz(writer, (qkotg)(object)value);
   }
   else if (value.GetType() == typeof(drjri))
   {
    hxaam.zjmjf(writer, (drjri)(object)value);
   }
   else if (value.GetType() == typeof(rznwb))
   {
    gabft.bqgwu(writer, (rznwb)(object)value);
   }
   else if (value.GetType() == typeof(dcxso))
   {
    hkhdo.eukwx(writer, (dcxso)(object)value);
   }
   else if (value.GetType() == typeof(juvbz))
   {
    aabsi.qmjsf(writer, (juvbz)(object)value);
   }
   else if (value.GetType() == typeof(ehlwi))
   {
    bofxz.jhbxs(writer, (ehlwi)(object)value);
   }
   else if (value.GetType() == typeof(jniri))
   {
    wwxxj.lejir(writer, (jniri)(object)value);
   }
   else if (value.GetType() == typeof(iscce))
   {
    jwvzp.jjrwj(writer, (iscce)(object)value);
   }
   else if (value.GetType() == typeof(vbyix))
   {
    painw.ufebn(writer, (vbyix)(object)value);
   }
   else if (value.GetType() == typeof(ylxaf))
   {
    // This is the final test. If it also fails, the method returns without calling anything. A
    // value of any enum type not listed in the chain, such as System.DayOfWeek, therefore leaves
    // the writer exactly as it was passed in and raises no exception, so unsupported types pass
    // silently.
    cccxy.tvthx(writer, (ylxaf)(object)value);
   }
  }

 }

}
