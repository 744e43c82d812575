/*
 * Routes a boxed enumeration value to the XML writing routine that belongs to its exact runtime
 * type. The single static method compares the value's type against a fixed chain of enum types. On
 * the first match it unboxes the value to that type and hands it, together with the caller's
 * XmlWriter, to a static method on another class, which does the actual writing. No state is kept
 * between calls, so the writer's position and any open elements are left to the caller and the
 * called routine.
 */
using System;
using System.Xml;

namespace fvnep
{
    // Metoda pro zápis XML reprezentující hodnotu výčtového typu.
    internal class EnumXmlWriter
    {
        /// <summary>
        /// The writer is passed through unchanged, so the output lands wherever the caller has
        /// positioned it, and any enclosing element must already be open. A null value throws
        /// NullReferenceException at the first GetType call, before anything is written. A value
        /// whose type is not in the chain, for example a DayOfWeek, falls past every branch. The
        /// method then returns without writing anything and without raising an error, so a new enum
        /// type must get its own branch here before it can be serialized.
        /// </summary>
        public static void WriteEnum(XmlWriter writer, Enum value)
        {
            // Matching compares types for equality rather than using is, which gives the same
            // result because no type can derive from an enum type. An Enum holding a hmsnt value
            // takes this branch and no other. The double cast treats the value as object and then
            // unboxes it to the matched enum type, which cannot fail because the type was checked
            // just before. Branches are tried from top to bottom, and GetType is called again in
            // each one, so a type near the end costs one comparison per earlier branch. Only the
            // first branch whose type matches runs.
            if (value.GetType() == typeof(hmsnt)) ylidk.rnkdb(writer, (hmsnt)(object)value);
            else if (value.GetType() == typeof(ujxdo)) rcycj.iasua(writer, (ujxdo)(object)value);
            else if (value.GetType() == typeof(iugqn)) dqxid.hudbj(writer, (iugqn)(object)value);
            else if (value.GetType() == typeof(bvuys)) mjeoe.wnwif(writer, (bvuys)(object)value);
            else if (value.GetType() == typeof(ldfze)) azmuh.ymlyb(writer, (ldfze)(object)value);
            else if (value.GetType() == typeof(zrrfo)) jifyl.wnnvo(writer, (zrrfo)(object)value);
            else if (value.GetType() == typeof(xnoiz)) zjtah.yjjzv(writer, (xnoiz)(object)value);
            else if (value.GetType() == typeof(uzkuk)) uxojv.iatyw(writer, (uzkuk)(object)value);
            else if (value.GetType() == typeof(mdhfe)) vgmgl.atfan(writer, (mdhfe)(object)value);
            else if (value.GetType() == typeof(vvzgn)) twrqv.dlpzk(writer, (vvzgn)(object)value);
            else if (value.GetType() == typeof(ndsrl)) plifi.jwdip(writer, (ndsrl)(object)value);
            else if (value.GetType() == typeof(ioqms)) kjheb.utakv(writer, (ioqms)(object)value);
            else if (value.GetType() == typeof(vqgdd)) xflbv.medme(writer, (vqgdd)(object)value);
            else if (value.GetType() == typeof(vndqe)) mydhy.lausz(writer, (vndqe)(object)value);
            else if (value.GetType() == typeof(zdozf)) eljsd.haxyk(writer, (zdozf)(object)value);
            else if (value.GetType() == typeof(oddlh)) yahyv.xlmhe(writer, (oddlh)(object)value);
            else if (value.GetType() == typeof(uarnk)) sgmpq.ztcmf(writer, (uarnk)(object)value);
            else if (value.GetType() == typeof(wftmp)) utzjz.wdbuo(writer, (wftmp)(object)value);
            else if (value.GetType() == typeof(jjniu)) uvhgw.tzbqy(writer, (jjniu)(object)value);
            else if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType)) ihhdu.zahzt(writer, (Rebex.Exchange.SensitivityChoicesType)(object)value);
            else if (value.GetType() == typeof(sppga)) odqoz.rpmyr(writer, (sppga)(object)value);
            else if (value.GetType() == typeof(noyzq)) ibhez.cqffs(writer, (noyzq)(object)value);
            else if (value.GetType() == typeof(kknfu)) qugrc.gxyzk(writer, (kknfu)(object)value);
            else if (value.GetType() == typeof(ichwh)) szdsg.vyprt(writer, (ichwh)(object)value);
            else if (value.GetType() == typeof(iyats)) nzxtf.ykdgw(writer, (iyats)(object)value);
            else if (value.GetType() == typeof(vuhih)) fexst.lqkgj(writer, (vuhih)(object)value);
            else if (value.GetType() == typeof(zgdmx)) iszlb.kjgnt(writer, (zgdmx)(object)value);
            else if (value.GetType() == typeof(yilsc)) agufc.stsrr(writer, (yilsc)(object)value);
            else if (value.GetType() == typeof(icyao)) gpfyr.qsrml(writer, (icyao)(object)value);
            else if (value.GetType() == typeof(ouecc)) zialv.nkmmv(writer, (ouecc)(object)value);
            else if (value.GetType() == typeof(egpzr)) klssl.chcjq(writer, (egpzr)(object)value);
            else if (value.GetType() == typeof(hafor)) ahcdd.qgezc(writer, (hafor)(object)value);
            else if (value.GetType() == typeof(qbzrz)) jyygl.zlmnn(writer, (qbzrz)(object)value);
            else if (value.GetType() == typeof(yqbzh)) zptuz.ftpvv(writer, (yqbzh)(object)value);
            else if (value.GetType() == typeof(nhwpj)) ypkeb.khxkx(writer, (nhwpj)(object)value);
            else if (value.GetType() == typeof(hidwf)) ymwse.vvwrv(writer, (hidwf)(object)value);
            else if (value.GetType() == typeof(hfnfl)) spzgv.dnqun(writer, (hfnfl)(object)value);
            else if (value.GetType() == typeof(vloqc)) lhmcy.lvmaa(writer, (vloqc)(object)value);
            else if (value.GetType() == typeof(bzwdp)) uejad.qjbtl(writer, (bzwdp)(object)value);
            else if (value.GetType() == typeof(fuouw)) dvpez.jmphz(writer, (fuouw)(object)value);
            else if (value.GetType() == typeof(ojege)) lqylq.mpcqr(writer, (ojege)(object)value);
            else if (value.GetType() == typeof(whctr)) xylna.kzqwd(writer, (whctr)(object)value);
            else if (value.GetType() == typeof(qqysl)) sxveu.ycunc(writer, (qqysl)(object)value);
            else if (value.GetType() == typeof(uliza)) hontw.djrqf(writer, (uliza)(object)value);
            else if (value.GetType() == typeof(qyvdb)) ogsjf.vgwww(writer, (qyvdb)(object)value);
            else if (value.GetType() == typeof(eufvm)) hbnra.wobhx(writer, (eufvm)(object)value);
            else if (value.GetType() == typeof(urmeo)) hmzzt.hzlor(writer, (urmeo)(object)value);
            else if (value.GetType() == typeof(vcdfl)) phuiu.bvvus(writer, (vcdfl)(object)value);
            else if (value.GetType() == typeof(dfnkh)) dvtff.haxem(writer, (dfnkh)(object)value);
            else if (value.GetType() == typeof(zgncc)) wbvug.uutjb(writer, (zgncc)(object)value);
            else if (value.GetType() == typeof(czscf)) yaiki.amnnl(writer, (czscf)(object)value);
            else if (value.GetType() == typeof(mconk)) ekcds.wnltk(writer, (mconk)(object)value);
            else if (value.GetType() == typeof(qlwbs)) tdnrh.asaik(writer, (qlwbs)(object)value);
            else if (value.GetType() == typeof(whtnk)) yzrtx.eiqxh(writer, (whtnk)(object)value);
            else if (value.GetType() == typeof(xxeax)) zprji.qefvb(writer, (xxeax)(object)value);
            else if (value.GetType() == typeof(ponxw)) ijebc.wgixd(writer, (ponxw)(object)value);
            else if (value.GetType() == typeof(qfppg)) plkbr.alzsn(writer, (qfppg)(object)value);
            else if (value.GetType() == typeof(ycevt)) uiypo.akopw(writer, (ycevt)(object)value);
            else if (value.GetType() == typeof(gktuu)) aoffc.cwkwv(writer, (gktuu)(object)value);
            else if (value.GetType() == typeof(jqnwe)) wkdxd.bmfoe(writer, (jqnwe)(object)value);
            else if (value.GetType() == typeof(nraty)) kptvu.ogddy(writer, (nraty)(object)value);
            else if (value.GetType() == typeof(fnrtl)) cermr.udkim(writer, (fnrtl)(object)value);
            else if (value.GetType() == typeof(bwlds)) adixm.kqgqe(writer, (bwlds)(object)value);
            else if (value.GetType() == typeof(sbcpm)) kvvdr.wthhd(writer, (sbcpm)(object)value);
            else if (value.GetType() == typeof(ipgbc)) jlbbm.wyyvb(writer, (ipgbc)(object)value);
            else if (value.GetType() == typeof(nlhys)) uvggs.cipoa(writer, (nlhys)(object)value);
            else if (value.GetType() == typeof(vmttn)) dxmjp.frxgg(writer, (vmttn)(object)value);
            else if (value.GetType() == typeof(lsgsu)) xwmux.bupdm(writer, (lsgsu)(object)value);
            else if (value.GetType() == typeof(vlfsu)) cdolr.njcsx(writer, (vlfsu)(object)value);
            else if (value.GetType() == typeof(bhxlp)) ukohu.tfmvq(writer, (bhxlp)(object)value);
            else if (value.GetType() == typeof(hsswg)) rnjsd.cxxer(writer, (hsswg)(object)value);
            else if (value.GetType() == typeof(sckle)) tegxp.qdmgf(writer, (sckle)(object)value);
            else if (value.GetType() == typeof(dfzsv)) lyjsi.sasdf(writer, (dfzsv)(object)value);
            else if (value.GetType() == typeof(vjhvu)) kpmev.hvbge(writer, (vjhvu)(object)value);
            else if (value.GetType() == typeof(vwepo)) qoabr.loysf(writer, (vwepo)(object)value);
            else if (value.GetType() == typeof(elfgv)) nriqz.ayndc(writer, (elfgv)(object)value);
            else if (value.GetType() == typeof(hqzdf)) lsygy.lidpu(writer, (hqzdf)(object)value);
            else if (value.GetType() == typeof(ixrvu)) dpfrm.xmiwq(writer, (ixrvu)(object)value);
            else if (value.GetType() == typeof(jbium)) ayttp.fdika(writer, (jbium)(object)value);
            else if (value.GetType() == typeof(kfqdr)) sjlbw.shywr(writer, (kfqdr)(object)value);
            else if (value.GetType() == typeof(gdbun)) geufb.aytmb(writer, (gdbun)(object)value);
            else if (value.GetType() == typeof(uzigd)) fgopm.dxqcw(writer, (uzigd)(object)value);
            else if (value.GetType() == typeof(jqywa)) vjooa.smqvu(writer, (jqywa)(object)value);
            else if (value.GetType() == typeof(uhvvp)) mvucs.nibfz(writer, (uhvvp)(object)value);
            else if (value.GetType() == typeof(iaatu)) mgjvj.bdciu(writer, (iaatu)(object)value);
            else if (value.GetType() == typeof(pxape)) vawib.mpiub(writer, (pxape)(object)value);
            else if (value.GetType() == typeof(lcguk)) ajcxh.ymdcy(writer, (lcguk)(object)value);
            else if (value.GetType() == typeof(yphru)) bkiuz.ttkuh(writer, (yphru)(object)value);
            else if (value.GetType() == typeof(xfsii)) yvdeh.tisoo(writer, (xfsii)(object)value);
            else if (value.GetType() == typeof(ujdsw)) iavbn.frhfo(writer, (ujdsw)(object)value);
            else if (value.GetType() == typeof(pbexe)) yngzr.lczum(writer, (pbexe)(object)value);
            else if (value.GetType() == typeof(nojmu)) xdnaq.bmjtr(writer, (nojmu)(object)value);
            else if (value.GetType() == typeof(yxqgm)) cbsdo.pirom(writer, (yxqgm)(object)value);
            else if (value.GetType() == typeof(vkess)) kydvv.rmjfa(writer, (vkess)(object)value);
            else if (value.GetType() == typeof(mveuz)) cpvyf.soeln(writer, (mveuz)(object)value);
            else if (value.GetType() == typeof(srkas)) mftkq.bouyi(writer, (srkas)(object)value);
            else if (value.GetType() == typeof(vvlmp)) mmfuy.tpnen(writer, (vvlmp)(object)value);
            else if (value.GetType() == typeof(yyghm)) qsdrv.zuihw(writer, (yyghm)(object)value);
            else if (value.GetType() == typeof(mjscw)) unead.fmwmf(writer, (mjscw)(object)value);
            else if (value.GetType() == typeof(uhlfe)) wrinj.corpx(writer, (uhlfe)(object)value);
            else if (value.GetType() == typeof(zlght)) wzgzh.cuasq(writer, (zlght)(object)value);
            else if (value.GetType() == typeof(hjiur)) lfmrb.bsoyc(writer, (hjiur)(object)value);
            else if (value.GetType() == typeof(zzmgo)) ofory.avcum(writer, (zzmgo)(object)value);
            else if (value.GetType() == typeof(pqyyv)) itcil.gujba(writer, (pqyyv)(object)value);
            else if (value.GetType() == typeof(vblra)) wdtuw.gqpll(writer, (vblra)(object)value);
            else if (value.GetType() == typeof(ktxtm)) zcxsl.awlab(writer, (ktxtm)(object)value);
            else if (value.GetType() == typeof(njhxo)) kirmi.ubeye(writer, (njhxo)(object)value);
            else if (value.GetType() == typeof(gcpfw)) qkpkj.fqhpp(writer, (gcpfw)(object)value);
            else if (value.GetType() == typeof(izhyw)) oomvg.zlhqo(writer, (izhyw)(object)value);
            else if (value.GetType() == typeof(ecukl)) imczm.unuke(writer, (ecukl)(object)value);
            else if (value.GetType() == typeof(cfmmj)) jnlxl.yfeoz(writer, (cfmmj)(object)value);
            else if (value.GetType() == typeof(zzytm)) akznd.fnbhm(writer, (zzytm)(object)value);
            else if (value.GetType() == typeof(tfwov)) cqdnm.kmvik(writer, (tfwov)(object)value);
            else if (value.GetType() == typeof(uyxfw)) afhez.oywwr(writer, (uyxfw)(object)value);
            else if (value.GetType() == typeof(greqq)) lblxc.tnesv(writer, (greqq)(object)value);
            else if (value.GetType() == typeof(vnulj)) tareg.ccokm(writer, (vnulj)(object)value);
            else if (value.GetType() == typeof(gotit)) rdfbp.bpxel(writer, (gotit)(object)value);
            else if (value.GetType() == typeof(fasrs)) vhsaw.mvxfq(writer, (fasrs)(object)value);
            else if (value.GetType() == typeof(iwlvp)) vmrkz.fnkjc(writer, (iwlvp)(object)value);
            else if (value.GetType() == typeof(aqaun)) hwarg.jupuj(writer, (aqaun)(object)value);
            else if (value.GetType() == typeof(giavr)) ypnog.aatnd(writer, (giavr)(object)value);
            else if (value.GetType() == typeof(iqvih)) jxxgi.xtpok(writer, (iqvih)(object)value);
            else if (value.GetType() == typeof(qbrjn)) qqouq.eglvr(writer, (qbrjn)(object)value);
            else if (value.GetType() == typeof(ntged)) gkvhn.xhvkx(writer, (ntged)(object)value);
            else if (value.GetType() == typeof(cwjuj)) gervj.ygwhj(writer, (cwjuj)(object)value);
            else if (value.GetType() == typeof(wueyn)) ybire.vnopb(writer, (wueyn)(object)value);
            else if (value.GetType() == typeof(qktsn)) pmppe.qhlrv(writer, (qktsn)(object)value);
            else if (value.GetType() == typeof(cawon)) dipil.otidy(writer, (cawon)(object)value);
        }
    }
}
