namespace zhvsz
{
using System;
using System.Xml;

using Rebex.Exchange;

#pragma warning disable CS0618 // Type or member is obsolete
/// <summary>
/// Writes an enumeration value to XML using the serializer that matches its type.
/// </summary>
internal class EnumXmlSerializer {
/// <summary>
/// The caller must pass a non-null value, because value.GetType() runs before any test and a null
/// therefore throws NullReferenceException at the first comparison. writer is not checked here; it
/// goes unchanged to whichever dedicated writer matches. This method opens and closes no elements
/// itself, so the caller controls the element structure around the call. Enum types cannot be
/// subclassed, so the exact-type equality test works the same as an is check, and at most one
/// branch can match any value.
/// </summary>
public static void WriteEnum(XmlWriter writer /*output*/, Enum value/*input*/ ) {
  // Each test calls GetType again instead of caching the result. The answer is the same every
  // time, so the only cost is a repeated call. A value whose type is handled near the end of the
  // chain goes through every earlier comparison first, so the work grows with the position of its
  // branch.
  if(value.GetType() == typeof(vvnqt)) {
    // The double cast through object unboxes the Enum reference to the concrete enum type. The
    // GetType test has just matched, so this unbox cannot throw InvalidCastException. The return
    // keeps later branches from running, although none of them could match anyway.
    yjivy.macqs(writer, (vvnqt)(object)value);
    return;
  }
  // Every further branch follows the same steps: an exact type test, an unbox to that type, a call
  // to one dedicated static writer, and a return. A new enum type needs one more branch of this
  // shape. Where the branch sits in the chain changes only how many comparisons come before it,
  // not the result.
  if(value.GetType() == typeof(fqunv)) {
    rtook.nlqki(writer, (fqunv)(object)value);
    return;
  }
  if(value.GetType() == typeof(hehyz)) {
    yyssp.nzuir(writer, (hehyz)(object)value);
    return;
  }
  if(value.GetType() == typeof(sivll)) {
    fewda.yojeh(writer, (sivll)(object)value);
    return;
  }
  if(value.GetType() == typeof(sxpli)) {
    ubmat.xaxhq(writer, (sxpli)(object)value);
    return;
  }
  if(value.GetType() == typeof(dibkh)) {
    xmhlw.wgmoc(writer, (dibkh)(object)value);
    return;
  }
  if(value.GetType() == typeof(hgdds)) {
    avqgz.jtjkv(writer, (hgdds)(object)value);
    return;
  }
  if(value.GetType() == typeof(pxhcw)) {
    ngbvx.tjkii(writer, (pxhcw)(object)value);
    return;
  }
  if(value.GetType() == typeof(shwdk)) {
    cnjhu.ukezk(writer, (shwdk)(object)value);
    return;
  }
  if(value.GetType() == typeof(ndkmd)) {
    rfnsj.gfnwn(writer, (ndkmd)(object)value);
    return;
  }
  if(value.GetType() == typeof(dhovg)) {
    wtdpl.ydpoa(writer, (dhovg)(object)value);
    return;
  }
  if(value.GetType() == typeof(kibeq)) {
    exxyy.kmxwt(writer, (kibeq)(object)value);
    return;
  }
  if(value.GetType() == typeof(vefaj)) {
    gmhpq.thyrw(writer, (vefaj)(object)value);
    return;
  }
  if(value.GetType() == typeof(renbd)) {
    perwd.eilpx(writer, (renbd)(object)value);
    return;
  }
  if(value.GetType() == typeof(ufzmy)) {
    goeqg.uhqzg(writer, (ufzmy)(object)value);
    return;
  }
  if(value.GetType() == typeof(ahtzs)) {
    unkel.zncxz(writer, (ahtzs)(object)value);
    return;
  }
  if(value.GetType() == typeof(dyspe)) {
    zdopp.rwmpf(writer, (dyspe)(object)value);
    return;
  }
  if(value.GetType() == typeof(taxgd)) {
    klauu.xoaur(writer, (taxgd)(object)value);
    return;
  }
  if(value.GetType() == typeof(gaxef)) {
    ppllc.gukqj(writer, (gaxef)(object)value);
    return;
  }
  // Dispatch depends only on type identity. Two distinct enum types with identical members still
  // need separate branches, and an enum with the same simple name declared in another namespace
  // would not match this test.
  if(value.GetType() == typeof(SensitivityChoicesType)) {
    hmpsj.hjpxm(writer, (SensitivityChoicesType)(object)value);
    return;
  }
  if(value.GetType() == typeof(wdtcg)) {
    doate.gpnrt(writer, (wdtcg)(object)value);
    return;
  }
  if(value.GetType() == typeof(iazht)) {
    etymh.lsdtb(writer, (iazht)(object)value);
    return;
  }
  // A nullable enum arrives here either as null or as a box of the underlying enum type, because
  // boxing a Nullable<T> drops the wrapper. A non-null nullable value therefore matches the same
  // branch as a plain value of that enum.
  if(value.GetType() == typeof(hetno)) {
    xirsy.cnqcf(writer, (hetno)(object)value);
    return;
  }
  if(value.GetType() == typeof(nygvi)) {
    spisx.psxog(writer, (nygvi)(object)value);
    return;
  }
  if(value.GetType() == typeof(gtuvd)) {
    bpxvp.qbeql(writer, (gtuvd)(object)value);
    return;
  }
  if(value.GetType() == typeof(uwbue)) {
    ylspd.seojk(writer, (uwbue)(object)value);
    return;
  }
  if(value.GetType() == typeof(dshqn)) {
    pvbsn.gnlwv(writer, (dshqn)(object)value);
    return;
  }
  if(value.GetType() == typeof(buvyy)) {
    ovqat.vzjqm(writer, (buvyy)(object)value);
    return;
  }
  if(value.GetType() == typeof(uybhq)) {
    bfwcd.kqrvx(writer, (uybhq)(object)value);
    return;
  }
  if(value.GetType() == typeof(cmjcv)) {
    ntjse.roukn(writer, (cmjcv)(object)value);
    return;
  }
  if(value.GetType() == typeof(xnkku)) {
    mlfiw.avthd(writer, (xnkku)(object)value);
    return;
  }
  if(value.GetType() == typeof(syavg)) {
    jpztz.nyzzo(writer, (syavg)(object)value);
    return;
  }
  if(value.GetType() == typeof(nnqsn)) {
    kzllv.opift(writer, (nnqsn)(object)value);
    return;
  }
  if(value.GetType() == typeof(rvnbc)) {
    hywku.cgakc(writer, (rvnbc)(object)value);
    return;
  }
  if(value.GetType() == typeof(nebyp)) {
    zydgs.fcyfv(writer, (nebyp)(object)value);
    return;
  }
  if(value.GetType() == typeof(sdzuq)) {
    barxl.dqbyf(writer, (sdzuq)(object)value);
    return;
  }
  if(value.GetType() == typeof(ynfws)) {
    bpwbv.gydok(writer, (ynfws)(object)value);
    return;
  }
  if(value.GetType() == typeof(azabz)) {
    anaik.hbekj(writer, (azabz)(object)value);
    return;
  }
  if(value.GetType() == typeof(kluft)) {
    mksjy.syajm(writer, (kluft)(object)value);
    return;
  }
  if(value.GetType() == typeof(kcapr)) {
    jkfit.wsjgd(writer, (kcapr)(object)value);
    return;
  }
  if(value.GetType() == typeof(rajns)) {
    kltyw.wthwy(writer, (rajns)(object)value);
    return;
  }
  if(value.GetType() == typeof(isdlt)) {
    tbwmj.ubrbc(writer, (isdlt)(object)value);
    return;
  }
  if(value.GetType() == typeof(dccyr)) {
    auenv.imscr(writer, (dccyr)(object)value);
    return;
  }
  if(value.GetType() == typeof(ofobm)) {
    rynvp.vszxq(writer, (ofobm)(object)value);
    return;
  }
  if(value.GetType() == typeof(vdxtt)) {
    dkvfx.cvpyp(writer, (vdxtt)(object)value);
    return;
  }
  if(value.GetType() == typeof(mbmdr)) {
    lqfrx.dvbfu(writer, (mbmdr)(object)value);
    return;
  }
  // An exception thrown by a dedicated writer goes straight to the caller, for example one from
  // the XmlWriter when its state does not allow the write. This method has no try block and does
  // no cleanup, so the writer is left wherever the failed call stopped.
  if(value.GetType() == typeof(tcylk)) {
    keynj.ewiuk(writer, (tcylk)(object)value);
    return;
  }
  if(value.GetType() == typeof(hhpkx)) {
    inygn.dibqq(writer, (hhpkx)(object)value);
    return;
  }
  if(value.GetType() == typeof(istdi)) {
    wydqw.cnhro(writer, (istdi)(object)value);
    return;
  }
  if(value.GetType() == typeof(ftkcu)) {
    zsrsx.mypih(writer, (ftkcu)(object)value);
    return;
  }
  if(value.GetType() == typeof(qlwtw)) {
    ashec.zyvmn(writer, (qlwtw)(object)value);
    return;
  }
  if(value.GetType() == typeof(eocsc)) {
    btmew.vzgnx(writer, (eocsc)(object)value);
    return;
  }
  if(value.GetType() == typeof(gesgt)) {
    rspha.ifxaf(writer, (gesgt)(object)value);
    return;
  }
  if(value.GetType() == typeof(fltid)) {
    lggck.abris(writer, (fltid)(object)value);
    return;
  }
  if(value.GetType() == typeof(nqoxt)) {
    zahuw.ebgue(writer, (nqoxt)(object)value);
    return;
  }
  if(value.GetType() == typeof(dmbny)) {
    pvrio.offzx(writer, (dmbny)(object)value);
    return;
  }
  if(value.GetType() == typeof(hwkyq)) {
    grfwk.upfpw(writer, (hwkyq)(object)value);
    return;
  }
  if(value.GetType() == typeof(jdlzh)) {
    dofqv.zxwji(writer, (jdlzh)(object)value);
    return;
  }
  if(value.GetType() == typeof(jrcpn)) {
    amwap.jflqf(writer, (jrcpn)(object)value);
    return;
  }
  // Only the type is checked, never the numeric value. A number cast to the enum that matches no
  // named member, or a combination of flag bits, still reaches this branch, and the dedicated
  // writer decides how to handle it.
  if(value.GetType() == typeof(ceavo)) {
    gllym.jhvdy(writer, (ceavo)(object)value);
    return;
  }
  if(value.GetType() == typeof(fcdbp)) {
    mbixm.mwhsy(writer, (fcdbp)(object)value);
    return;
  }
  if(value.GetType() == typeof(uxdpb)) {
    metip.hxknw(writer, (uxdpb)(object)value);
    return;
  }
  if(value.GetType() == typeof(vftdp)) {
    wlsqr.kvsee(writer, (vftdp)(object)value);
    return;
  }
  if(value.GetType() == typeof(dmhaa)) {
    vynie.mqiak(writer, (dmhaa)(object)value);
    return;
  }
  if(value.GetType() == typeof(neqow)) {
    ycjge.enzxj(writer, (neqow)(object)value);
    return;
  }
  if(value.GetType() == typeof(excza)) {
    hcsth.kksyv(writer, (excza)(object)value);
    return;
  }
  if(value.GetType() == typeof(jdhvh)) {
    wrfvx.vmeka(writer, (jdhvh)(object)value);
    return;
  }
  if(value.GetType() == typeof(extzs)) {
    zupiy.clszm(writer, (extzs)(object)value);
    return;
  }
  if(value.GetType() == typeof(oqbms)) {
    lxois.xjyha(writer, (oqbms)(object)value);
    return;
  }
  if(value.GetType() == typeof(vcgha)) {
    dplri.civuw(writer, (vcgha)(object)value);
    return;
  }
  if(value.GetType() == typeof(zjsvd)) {
    dyyfd.mthht(writer, (zjsvd)(object)value);
    return;
  }
  if(value.GetType() == typeof(vkqqz)) {
    kgbpo.elxpv(writer, (vkqqz)(object)value);
    return;
  }
  if(value.GetType() == typeof(ofnhg)) {
    iangh.cdygu(writer, (ofnhg)(object)value);
    return;
  }
  if(value.GetType() == typeof(vfovx)) {
    qflqo.tbiaf(writer, (vfovx)(object)value);
    return;
  }
  if(value.GetType() == typeof(ddbnl)) {
    yskoa.rfdlq(writer, (ddbnl)(object)value);
    return;
  }
  if(value.GetType() == typeof(uocrw)) {
    yesre.dbbwa(writer, (uocrw)(object)value);
    return;
  }
  if(value.GetType() == typeof(ffagx)) {
    cwhgs.vkhov(writer, (ffagx)(object)value);
    return;
  }
  if(value.GetType() == typeof(pnmgg)) {
    bfafw.jutix(writer, (pnmgg)(object)value);
    return;
  }
  if(value.GetType() == typeof(rauxi)) {
    wetkh.oyuvh(writer, (rauxi)(object)value);
    return;
  }
  if(value.GetType() == typeof(gztrq)) {
    mmodp.busuq(writer, (gztrq)(object)value);
    return;
  }
  if(value.GetType() == typeof(debej)) {
    sfddz.aqrsl(writer, (debej)(object)value);
    return;
  }
  if(value.GetType() == typeof(lkmop)) {
    qgkmr.zxddq(writer, (lkmop)(object)value);
    return;
  }
  if(value.GetType() == typeof(doedl)) {
    xjyiu.xuown(writer, (doedl)(object)value);
    return;
  }
  if(value.GetType() == typeof(awtyh)) {
    iltee.rmnjx(writer, (awtyh)(object)value);
    return;
  }
  // The comparison uses the runtime type, not the declared type at the call site. A value that was
  // held in a variable typed as System.Enum or object before the call still reaches its own
  // branch.
  if(value.GetType() == typeof(qhfee)) {
    ivlbs.rghzw(writer, (qhfee)(object)value);
    return;
  }
  if(value.GetType() == typeof(ibuch)) {
    mnvtr.nmzfp(writer, (ibuch)(object)value);
    return;
  }
  if(value.GetType() == typeof(vjtpc)) {
    sdapb.pxsuo(writer, (vjtpc)(object)value);
    return;
  }
  if(value.GetType() == typeof(xejkk)) {
    guecc.nscwy(writer, (xejkk)(object)value);
    return;
  }
  if(value.GetType() == typeof(ygjfl)) {
    xlqck.uklbs(writer, (ygjfl)(object)value);
    return;
  }
  if(value.GetType() == typeof(vizyc)) {
    opzuv.saomz(writer, (vizyc)(object)value);
    return;
  }
  if(value.GetType() == typeof(itcwg)) {
    uczhq.bwqgu(writer, (itcwg)(object)value);
    return;
  }
  if(value.GetType() == typeof(soizj)) {
    qzluv.klsuc(writer, (soizj)(object)value);
    return;
  }
  if(value.GetType() == typeof(olxra)) {
    vuavd.iznxt(writer, (olxra)(object)value);
    return;
  }
  if(value.GetType() == typeof(tephk)) {
    iqyrm.pobvw(writer, (tephk)(object)value);
    return;
  }
  if(value.GetType() == typeof(ygcqt)) {
    ypdos.mrgut(writer, (ygcqt)(object)value);
    return;
  }
  if(value.GetType() == typeof(fncsu)) {
    tpxdm.elrgb(writer, (fncsu)(object)value);
    return;
  }
  if(value.GetType() == typeof(rzbzx)) {
    itdsd.dzsly(writer, (rzbzx)(object)value);
    return;
  }
  if(value.GetType() == typeof(jtnll)) {
    knisy.itnnw(writer, (jtnll)(object)value);
    return;
  }
  if(value.GetType() == typeof(rqtsd)) {
    hkphi.ozhwk(writer, (rqtsd)(object)value);
    return;
  }
  if(value.GetType() == typeof(heuvc)) {
    sqavu.poecq(writer, (heuvc)(object)value);
    return;
  }
  if(value.GetType() == typeof(haipt)) {
    yknvo.nrpkb(writer, (haipt)(object)value);
    return;
  }
  if(value.GetType() == typeof(bkzrc)) {
    iupmq.xdqwz(writer, (bkzrc)(object)value);
    return;
  }
  if(value.GetType() == typeof(cerip)) {
    bhiow.civlz(writer, (cerip)(object)value);
    return;
  }
  if(value.GetType() == typeof(vbvhx)) {
    yitwi.mwpym(writer, (vbvhx)(object)value);
    return;
  }
  if(value.GetType() == typeof(brulh)) {
    hfgxr.tmndf(writer, (brulh)(object)value);
    return;
  }
  if(value.GetType() == typeof(fgtwe)) {
    wriol.xlwvu(writer, (fgtwe)(object)value);
    return;
  }
  if(value.GetType() == typeof(tfjpn)) {
    cdiyb.ewlle(writer, (tfjpn)(object)value);
    return;
  }
  if(value.GetType() == typeof(tggjq)) {
    vfclo.ugzmp(writer, (tggjq)(object)value);
    return;
  }
  if(value.GetType() == typeof(rgtey)) {
    xdsvm.mlqon(writer, (rgtey)(object)value);
    return;
  }
  // The cast before each call lets every dedicated writer take its own enum type as its parameter
  // instead of System.Enum, so that writer needs no type test or unboxing of its own.
  if(value.GetType() == typeof(begua)) {
    gqqnx.dejus(writer, (begua)(object)value);
    return;
  }
  if(value.GetType() == typeof(xcyxh)) {
    icxfw.bszin(writer, (xcyxh)(object)value);
    return;
  }
  if(value.GetType() == typeof(kzpxy)) {
    cjssl.kdfdj(writer, (kzpxy)(object)value);
    return;
  }
  if(value.GetType() == typeof(xdzsp)) {
    dxqjz.grjix(writer, (xdzsp)(object)value);
    return;
  }
  if(value.GetType() == typeof(theub)) {
    dakau.knbcb(writer, (theub)(object)value);
    return;
  }
  if(value.GetType() == typeof(utzdb)) {
    ffpeo.ybudd(writer, (utzdb)(object)value);
    return;
  }
  if(value.GetType() == typeof(jqgha)) {
    tjboz.rmflv(writer, (jqgha)(object)value);
    return;
  }
  if(value.GetType() == typeof(pcnqq)) {
    kxcwg.pzlux(writer, (pcnqq)(object)value);
    return;
  }
  if(value.GetType() == typeof(chmvq)) {
    kuczr.lfhbx(writer, (chmvq)(object)value);
    return;
  }
  if(value.GetType() == typeof(tanik)) {
    vdddb.jttpj(writer, (tanik)(object)value);
    return;
  }
  if(value.GetType() == typeof(xbynq)) {
    ollpf.efgtn(writer, (xbynq)(object)value);
    return;
  }
  if(value.GetType() == typeof(krhnp)) {
    voowv.pelik(writer, (krhnp)(object)value);
    return;
  }
  if(value.GetType() == typeof(lauvd)) {
    ahhnz.ufymz(writer, (lauvd)(object)value);
    return;
  }
  if(value.GetType() == typeof(yjrku)) {
    fvens.vlftp(writer, (yjrku)(object)value);
    return;
  }
  if(value.GetType() == typeof(koqys)) {
    zfslg.ztujd(writer, (koqys)(object)value);
    return;
  }
  if(value.GetType() == typeof(nlmbs)) {
    iokve.gzisp(writer, (nlmbs)(object)value);
    return;
  }
  if(value.GetType() == typeof(wllxo)) {
    ujddu.oqxye(writer, (wllxo)(object)value);
    return;
  }
  if(value.GetType() == typeof(qqiqw)) {
    jpmrw.qngua(writer, (qqiqw)(object)value);
    return;
  }
  // This is the last branch. If control passes it, the value's type is not on the list, and the
  // method returns normally without writing anything. The XmlWriter is left exactly as it was, and
  // the caller gets no exception to show that nothing was written for this value.
  if(value.GetType() == typeof(vaxlz)) {
    ontjm.fchrv(writer, (vaxlz)(object)value);
    return;
  }
}
}
#pragma warning restore CS0618 // Type or member is obsolete
}
