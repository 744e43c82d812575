/*
 * Writes a boxed enumeration value to an XmlWriter by matching the value's exact runtime type
 * against a fixed list of enumeration types. On a match, it passes the value, cast back to that
 * type, to a static method of the class paired with it on the same line. The XmlWriter is only
 * passed through: any output comes from the called method, and this code keeps no state between
 * calls. A value whose type is not listed produces no output and no error. A null value throws at
 * the first GetType call.
 */
using System;

using Rebex;
using Rebex.Mail;
using Rebex.Net;

namespace lznoe {
  /// <summary>
  /// Has no fields or instance members, so its one static method is the whole class and is called
  /// without creating an instance.
  /// </summary>
  internal class EnumXmlWriter {
    /// <summary>
    /// Serializes given enumerated type as XML element.
    /// </summary>
    public static void WriteEnum(System.Xml.XmlWriter xmlWriter, System.Enum enm) {
      // Each line compares the exact runtime type with ==, so a value passes a line only when its
      // enum type is that very type. Enum types cannot be derived from, so no base-type match
      // needs to be considered. The cast through object unboxes the value into its own enum type,
      // and that cannot fail here because the type was checked just before. For example, a boxed
      // rnqii value passes this test and reaches kppbs.rdnqf as a plain rnqii.
      if (enm.GetType() == typeof(rnqii)) kppbs.rdnqf(xmlWriter, (rnqii)(object)enm);
      if (enm.GetType() == typeof(rigmr)) lunhm.mavri(xmlWriter, (rigmr)(object)enm);
      if (enm.GetType() == typeof(qcomu)) xhwqz.trvcv(xmlWriter, (qcomu)(object)enm);
      if (enm.GetType() == typeof(jepay)) jbsqh.tgvap(xmlWriter, (jepay)(object)enm);
      if (enm.GetType() == typeof(yyliv)) dgysr.ofoka(xmlWriter, (yyliv)(object)enm);
      if (enm.GetType() == typeof(qmvfu)) obevh.bmagn(xmlWriter, (qmvfu)(object)enm);
      if (enm.GetType() == typeof(stclv)) jeqck.llqie(xmlWriter, (stclv)(object)enm);
      if (enm.GetType() == typeof(tdzrd)) imdto.mxrzd(xmlWriter, (tdzrd)(object)enm);
      if (enm.GetType() == typeof(fhfwn)) wnvxs.iuein(xmlWriter, (fhfwn)(object)enm);
      if (enm.GetType() == typeof(wxtdk)) jtszm.orolp(xmlWriter, (wxtdk)(object)enm);
      // The checks are separate if statements, not an else-if chain, so control continues down the
      // list after a match returns. Every later comparison still runs and evaluates GetType again.
      if (enm.GetType() == typeof(mxorq)) eurfu.hiixf(xmlWriter, (mxorq)(object)enm);
      if (enm.GetType() == typeof(ifguh)) qcgrh.tvqeb(xmlWriter, (ifguh)(object)enm);
      if (enm.GetType() == typeof(aoasn)) dpaox.htpnf(xmlWriter, (aoasn)(object)enm);
      if (enm.GetType() == typeof(thhdx)) sccpi.pqqcv(xmlWriter, (thhdx)(object)enm);
      if (enm.GetType() == typeof(cyopk)) rjtae.hheps(xmlWriter, (cyopk)(object)enm);
      if (enm.GetType() == typeof(vprjd)) oriiv.cgroi(xmlWriter, (vprjd)(object)enm);
      if (enm.GetType() == typeof(ckcse)) qjopd.ggzhf(xmlWriter, (ckcse)(object)enm);
      if (enm.GetType() == typeof(okfha)) iwaxj.msaft(xmlWriter, (okfha)(object)enm);
      if (enm.GetType() == typeof(rocyo)) iqdrd.kqtge(xmlWriter, (rocyo)(object)enm);
      // This type is written with its full namespace, unlike its neighbours, but it is matched the
      // same way. Its values go to dampz.ookcv.
      if (enm.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType)) dampz.ookcv(xmlWriter, (Rebex.Exchange.SensitivityChoicesType)(object)enm);
      if (enm.GetType() == typeof(adwbu)) kmsrd.pvujj(xmlWriter, (adwbu)(object)enm);
      if (enm.GetType() == typeof(powgf)) qfhgy.euesd(xmlWriter, (powgf)(object)enm);
      if (enm.GetType() == typeof(gcrls)) fbxjd.osxzm(xmlWriter, (gcrls)(object)enm);
      if (enm.GetType() == typeof(jesnt)) pqeig.nfqoj(xmlWriter, (jesnt)(object)enm);
      if (enm.GetType() == typeof(aljox)) bocme.ntawp(xmlWriter, (aljox)(object)enm);
      if (enm.GetType() == typeof(biqkd)) eihqd.sqpyr(xmlWriter, (biqkd)(object)enm);
      if (enm.GetType() == typeof(iokdr)) fultl.kvjoo(xmlWriter, (iokdr)(object)enm);
      if (enm.GetType() == typeof(sjusn)) mcbal.uyvlz(xmlWriter, (sjusn)(object)enm);
      if (enm.GetType() == typeof(aoyxc)) tduma.fuopa(xmlWriter, (aoyxc)(object)enm);
      if (enm.GetType() == typeof(upjmu)) qgfmm.qzazw(xmlWriter, (upjmu)(object)enm);
      if (enm.GetType() == typeof(mksat)) yzwda.pqgvj(xmlWriter, (mksat)(object)enm);
      if (enm.GetType() == typeof(opvny)) ioumo.moodi(xmlWriter, (opvny)(object)enm);
      if (enm.GetType() == typeof(cwsjl)) uagfm.wwpky(xmlWriter, (cwsjl)(object)enm);
      if (enm.GetType() == typeof(mvjcj)) tiure.jlcac(xmlWriter, (mvjcj)(object)enm);
      if (enm.GetType() == typeof(obixj)) maslz.hoxaf(xmlWriter, (obixj)(object)enm);
      if (enm.GetType() == typeof(nnbkt)) uguun.gnbbg(xmlWriter, (nnbkt)(object)enm);
      if (enm.GetType() == typeof(icfpn)) czjyw.iajvh(xmlWriter, (icfpn)(object)enm);
      if (enm.GetType() == typeof(bgdve)) auawg.gqnrx(xmlWriter, (bgdve)(object)enm);
      if (enm.GetType() == typeof(kgwnl)) szqxl.wnxrc(xmlWriter, (kgwnl)(object)enm);
      if (enm.GetType() == typeof(vdzor)) ircpg.fxznt(xmlWriter, (vdzor)(object)enm);
      if (enm.GetType() == typeof(tfyil)) jkwvs.hmeek(xmlWriter, (tfyil)(object)enm);
      // The list is keyed only by type identity, so the order of lines does not decide which
      // method handles a listed type. Moving a line changes only how many comparisons run before
      // its method is reached.
      if (enm.GetType() == typeof(nuyrj)) vappn.swdbr(xmlWriter, (nuyrj)(object)enm);
      if (enm.GetType() == typeof(ytisi)) ewksb.fiasb(xmlWriter, (ytisi)(object)enm);
      if (enm.GetType() == typeof(xwxpt)) jyqvr.igioh(xmlWriter, (xwxpt)(object)enm);
      if (enm.GetType() == typeof(easzh)) adgys.srhse(xmlWriter, (easzh)(object)enm);
      if (enm.GetType() == typeof(mhnsr)) danby.nwiva(xmlWriter, (mhnsr)(object)enm);
      if (enm.GetType() == typeof(gnpva)) rculi.tfrfo(xmlWriter, (gnpva)(object)enm);
      if (enm.GetType() == typeof(xftar)) szice.cnsap(xmlWriter, (xftar)(object)enm);
      if (enm.GetType() == typeof(ebbzb)) dmixf.hgduu(xmlWriter, (ebbzb)(object)enm);
      if (enm.GetType() == typeof(mazet)) nxnrp.uhwno(xmlWriter, (mazet)(object)enm);
      if (enm.GetType() == typeof(xznyf)) rembp.pprfo(xmlWriter, (xznyf)(object)enm);
      if (enm.GetType() == typeof(rgttt)) hlzqq.hywtw(xmlWriter, (rgttt)(object)enm);
      if (enm.GetType() == typeof(njbie)) msooq.oeirg(xmlWriter, (njbie)(object)enm);
      if (enm.GetType() == typeof(zmzzm)) iqzzz.gtxnz(xmlWriter, (zmzzm)(object)enm);
      if (enm.GetType() == typeof(nyqkb)) jrlla.kxmhj(xmlWriter, (nyqkb)(object)enm);
      if (enm.GetType() == typeof(nszde)) tmvot.ccdae(xmlWriter, (nszde)(object)enm);
      if (enm.GetType() == typeof(zbsxb)) ktwnh.zlzqr(xmlWriter, (zbsxb)(object)enm);
      if (enm.GetType() == typeof(aozva)) gwvtq.hjmqv(xmlWriter, (aozva)(object)enm);
      if (enm.GetType() == typeof(aqdqs)) jptdh.wcoci(xmlWriter, (aqdqs)(object)enm);
      if (enm.GetType() == typeof(ogmtz)) lbrgi.guuaf(xmlWriter, (ogmtz)(object)enm);
      if (enm.GetType() == typeof(oyocc)) xltky.rwsrh(xmlWriter, (oyocc)(object)enm);
      if (enm.GetType() == typeof(sfxhr)) qwwkh.nkvju(xmlWriter, (sfxhr)(object)enm);
      if (enm.GetType() == typeof(gkzrq)) ylqch.zmhsj(xmlWriter, (gkzrq)(object)enm);
      if (enm.GetType() == typeof(uiqsv)) hcwup.zwcuy(xmlWriter, (uiqsv)(object)enm);
      if (enm.GetType() == typeof(zptyy)) rxfdh.pyldh(xmlWriter, (zptyy)(object)enm);
      if (enm.GetType() == typeof(uqwpx)) pstqh.zrtqp(xmlWriter, (uqwpx)(object)enm);
      // A value of a type listed this far down is compared against every type above it before its
      // writer method runs. A value of a type listed near the top still goes through all the
      // comparisons below after its method returns.
      if (enm.GetType() == typeof(jhixi)) zpmou.opvgm(xmlWriter, (jhixi)(object)enm);
      if (enm.GetType() == typeof(mtyjm)) tafem.qoukm(xmlWriter, (mtyjm)(object)enm);
      if (enm.GetType() == typeof(nptju)) dkvns.alfnq(xmlWriter, (nptju)(object)enm);
      if (enm.GetType() == typeof(eelbz)) agxod.gyfao(xmlWriter, (eelbz)(object)enm);
      if (enm.GetType() == typeof(cztjl)) tcrfk.diets(xmlWriter, (cztjl)(object)enm);
      if (enm.GetType() == typeof(zviar)) lsyar.lheub(xmlWriter, (zviar)(object)enm);
      if (enm.GetType() == typeof(qrizy)) gqpfe.rivym(xmlWriter, (qrizy)(object)enm);
      if (enm.GetType() == typeof(hpsdj)) mbjfb.ryueb(xmlWriter, (hpsdj)(object)enm);
      if (enm.GetType() == typeof(aqqel)) owntg.hgauu(xmlWriter, (aqqel)(object)enm);
      if (enm.GetType() == typeof(ckbvi)) apfth.xzbem(xmlWriter, (ckbvi)(object)enm);
      if (enm.GetType() == typeof(abqnb)) bdncl.vlbhr(xmlWriter, (abqnb)(object)enm);
      if (enm.GetType() == typeof(ywabd)) lkpoa.vcfse(xmlWriter, (ywabd)(object)enm);
      if (enm.GetType() == typeof(wusyr)) esmpn.lksuz(xmlWriter, (wusyr)(object)enm);
      if (enm.GetType() == typeof(hjrol)) yfnzw.ertkt(xmlWriter, (hjrol)(object)enm);
      if (enm.GetType() == typeof(qldgw)) aetlb.srbyv(xmlWriter, (qldgw)(object)enm);
      if (enm.GetType() == typeof(uzpfw)) jegig.kxlkd(xmlWriter, (uzpfw)(object)enm);
      if (enm.GetType() == typeof(mxwze)) scywg.nvvrm(xmlWriter, (mxwze)(object)enm);
      if (enm.GetType() == typeof(bibnv)) ejmgx.xtont(xmlWriter, (bibnv)(object)enm);
      if (enm.GetType() == typeof(rxkfe)) dblwa.wsnyz(xmlWriter, (rxkfe)(object)enm);
      if (enm.GetType() == typeof(fjvxl)) clzcv.vboss(xmlWriter, (fjvxl)(object)enm);
      // To support another enumeration type, add a line of the same shape that pairs it with its
      // writer method. Without that line, values of the new type pass through the method silently
      // and nothing is written for them.
      if (enm.GetType() == typeof(yysao)) mdwaq.dihpy(xmlWriter, (yysao)(object)enm);
      if (enm.GetType() == typeof(hdosv)) pyukr.zgitf(xmlWriter, (hdosv)(object)enm);
      if (enm.GetType() == typeof(gwcnb)) zjhaw.nbpgr(xmlWriter, (gwcnb)(object)enm);
      if (enm.GetType() == typeof(ilkvz)) ftedr.lwqya(xmlWriter, (ilkvz)(object)enm);
      if (enm.GetType() == typeof(vcvwf)) biklr.yzaze(xmlWriter, (vcvwf)(object)enm);
      if (enm.GetType() == typeof(zcosb)) qassh.tnczv(xmlWriter, (zcosb)(object)enm);
      if (enm.GetType() == typeof(aablg)) jblmn.vjdtt(xmlWriter, (aablg)(object)enm);
      if (enm.GetType() == typeof(kjreo)) mhjun.avemp(xmlWriter, (kjreo)(object)enm);
      if (enm.GetType() == typeof(swtoi)) fjged.zfvoo(xmlWriter, (swtoi)(object)enm);
      if (enm.GetType() == typeof(ljqqj)) ahblk.tzmkg(xmlWriter, (ljqqj)(object)enm);
      if (enm.GetType() == typeof(mabns)) qiogi.lyvbz(xmlWriter, (mabns)(object)enm);
      if (enm.GetType() == typeof(wvyhj)) yeesd.fkwjn(xmlWriter, (wvyhj)(object)enm);
      if (enm.GetType() == typeof(ugadz)) hrtol.uzhtb(xmlWriter, (ugadz)(object)enm);
      if (enm.GetType() == typeof(tetqp)) bxbig.rqrgf(xmlWriter, (tetqp)(object)enm);
      if (enm.GetType() == typeof(zqtvt)) mblyj.cnstn(xmlWriter, (zqtvt)(object)enm);
      if (enm.GetType() == typeof(duxrn)) elzmo.cilui(xmlWriter, (duxrn)(object)enm);
      if (enm.GetType() == typeof(eorcz)) tndqi.ruyqi(xmlWriter, (eorcz)(object)enm);
      if (enm.GetType() == typeof(nowrt)) jbztu.zgbhl(xmlWriter, (nowrt)(object)enm);
      if (enm.GetType() == typeof(ceyrw)) weytx.oqrpf(xmlWriter, (ceyrw)(object)enm);
      if (enm.GetType() == typeof(csgon)) venky.ildqi(xmlWriter, (csgon)(object)enm);
      // The argument is passed as System.Enum, so any enum value compiles at the call site whether
      // or not it appears here. Only the runtime check decides whether anything is written.
      if (enm.GetType() == typeof(heypl)) hqjce.nkrkn(xmlWriter, (heypl)(object)enm);
      if (enm.GetType() == typeof(rffev)) plejy.xodph(xmlWriter, (rffev)(object)enm);
      if (enm.GetType() == typeof(fbkcw)) btslj.njiup(xmlWriter, (fbkcw)(object)enm);
      if (enm.GetType() == typeof(tgppa)) jwyeg.jidgq(xmlWriter, (tgppa)(object)enm);
      if (enm.GetType() == typeof(pxtdw)) jxmdw.uwpgc(xmlWriter, (pxtdw)(object)enm);
      if (enm.GetType() == typeof(bisej)) apkmm.sramy(xmlWriter, (bisej)(object)enm);
      if (enm.GetType() == typeof(iicvu)) ykktd.lwmjs(xmlWriter, (iicvu)(object)enm);
      if (enm.GetType() == typeof(zppup)) srtem.qgbte(xmlWriter, (zppup)(object)enm);
      if (enm.GetType() == typeof(wqsaa)) cpuqz.lytkb(xmlWriter, (wqsaa)(object)enm);
      if (enm.GetType() == typeof(qtkxs)) zhqim.ihbub(xmlWriter, (qtkxs)(object)enm);
      if (enm.GetType() == typeof(opehc)) tmrow.cmmxo(xmlWriter, (opehc)(object)enm);
      if (enm.GetType() == typeof(lnccm)) bhwws.qavzc(xmlWriter, (lnccm)(object)enm);
      if (enm.GetType() == typeof(ebywk)) lbvkd.witxv(xmlWriter, (ebywk)(object)enm);
      if (enm.GetType() == typeof(xfbzm)) ewkif.gcqui(xmlWriter, (xfbzm)(object)enm);
      if (enm.GetType() == typeof(aehox)) pxqko.wphar(xmlWriter, (aehox)(object)enm);
      if (enm.GetType() == typeof(ukyss)) reilv.yytnj(xmlWriter, (ukyss)(object)enm);
      if (enm.GetType() == typeof(topau)) olhge.ndzwv(xmlWriter, (topau)(object)enm);
      if (enm.GetType() == typeof(crdur)) pmegb.lzbqx(xmlWriter, (crdur)(object)enm);
      if (enm.GetType() == typeof(fgvkx)) yogig.noeua(xmlWriter, (fgvkx)(object)enm);
      if (enm.GetType() == typeof(mcaex)) vdyvm.edcyp(xmlWriter, (mcaex)(object)enm);
      if (enm.GetType() == typeof(kombw)) mgfuy.drosl(xmlWriter, (kombw)(object)enm);
      // This is the last check. When none of the comparisons matched, the method reaches its end
      // and returns without writing anything, and the XmlWriter is left exactly as the caller
      // passed it.
      if (enm.GetType() == typeof(hzayb)) fyidh.cpmas(xmlWriter, (hzayb)(object)enm);
    }
  }
}
