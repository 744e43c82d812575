/*
 * Routes an enum value to a writer method chosen by its exact runtime type, so a caller holding
 * only a System.Enum can still emit it to an XmlWriter. The single static entry point checks the
 * boxed value's type against a fixed list of enum types, in order. It unboxes the value to the
 * first type that matches and hands it, with the same writer, to a static method on a separate
 * class paired with that type. No state is kept between calls, and nothing here opens, flushes or
 * closes the writer; the caller owns the writer and its current position.
 */
namespace xaaom
{
    using System;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    using System.Xml;

    /// <summary>
    /// Holds no fields and has only a static method, so callers never need an instance and invoke
    /// EnumValueWriter.WriteEnum directly.
    /// </summary>
    internal class EnumValueWriter
    {
        /// <summary>
        /// The value must not be null, because the first test calls value.GetType(), and a null
        /// reference there throws NullReferenceException before anything is written. The writer
        /// argument is not checked here; it is passed unchanged to whichever method is chosen, so
        /// any check on it happens there or not at all. An enum type that appears in none of the
        /// branches falls through every test, and the method returns without writing anything or
        /// raising an error. A newly added enum type therefore needs its own branch here before it
        /// is written at all.
        /// </summary>
        public static void WriteEnum(XmlWriter writer, Enum value)
        {
            // Each test compares exact runtime types, so a value matches only the branch for its
            // own enum type, whatever its numeric value. For example, a SensitivityChoicesType
            // value fails every earlier test, matches the Rebex.Exchange.SensitivityChoicesType
            // branch and is passed to yvlan.fophg. The cast through object unboxes the Enum into
            // the concrete enum type, so the target method receives a typed value rather than
            // System.Enum. Tests run from top to bottom and each condition calls GetType again, so
            // a type near the end pays one comparison for every branch before it. Because this is
            // an else-if chain, only the first matching branch runs.
            if (value.GetType() == typeof(fbchl)) dpnaf.ncfux(writer, (fbchl)(object)value);
            else if (value.GetType() == typeof(achcf)) sxxvq.ztxjh(writer, (achcf)(object)value);
            else if (value.GetType() == typeof(flhco)) dnuqa.tvkut(writer, (flhco)(object)value);
            else if (value.GetType() == typeof(nvvmo)) umsfk.eions(writer, (nvvmo)(object)value);
            else if (value.GetType() == typeof(odxye)) qrjir.wwqky(writer, (odxye)(object)value);
            else if (value.GetType() == typeof(opebq)) zqkik.jyhqz(writer, (opebq)(object)value);
            else if (value.GetType() == typeof(pcegl)) qzidw.xyqst(writer, (pcegl)(object)value);
            else if (value.GetType() == typeof(tfxtx)) zybii.fhwuq(writer, (tfxtx)(object)value);
            else if (value.GetType() == typeof(iyksg)) ovhfs.fqzmy(writer, (iyksg)(object)value);
            else if (value.GetType() == typeof(mxldu)) hblqb.lkkqr(writer, (mxldu)(object)value);
            else if (value.GetType() == typeof(kylqc)) wjvet.wjqfv(writer, (kylqc)(object)value);
            else if (value.GetType() == typeof(mxxts)) eqadb.grtzt(writer, (mxxts)(object)value);
            else if (value.GetType() == typeof(tdiki)) dvedj.upijx(writer, (tdiki)(object)value);
            else if (value.GetType() == typeof(vrqll)) cswmp.lfled(writer, (vrqll)(object)value);
            else if (value.GetType() == typeof(ipkpr)) rsgkd.psiaf(writer, (ipkpr)(object)value);
            else if (value.GetType() == typeof(hhpwm)) loamg.pjopw(writer, (hhpwm)(object)value);
            else if (value.GetType() == typeof(pijtw)) lsyjt.waqlo(writer, (pijtw)(object)value);
            else if (value.GetType() == typeof(hqklo)) byzxg.zbnsw(writer, (hqklo)(object)value);
            else if (value.GetType() == typeof(qzblw)) oycly.uhoka(writer, (qzblw)(object)value);
            else if (value.GetType() == typeof(Rebex.Exchange.SensitivityChoicesType)) yvlan.fophg(writer, (Rebex.Exchange.SensitivityChoicesType)(object)value);
            else if (value.GetType() == typeof(sygsw)) tvffh.rrrcq(writer, (sygsw)(object)value);
            else if (value.GetType() == typeof(rbadk)) mjoaw.adqya(writer, (rbadk)(object)value);
            else if (value.GetType() == typeof(envms)) dvitu.escxz(writer, (envms)(object)value);
            else if (value.GetType() == typeof(hcrdk)) kxstf.cuxdr(writer, (hcrdk)(object)value);
            else if (value.GetType() == typeof(pbbkq)) wfarc.gzprw(writer, (pbbkq)(object)value);
            else if (value.GetType() == typeof(ydnvm)) fiyzm.nomxo(writer, (ydnvm)(object)value);
            else if (value.GetType() == typeof(lpnvm)) lxiot.nfbed(writer, (lpnvm)(object)value);
            else if (value.GetType() == typeof(iantk)) rybcr.ekfhx(writer, (iantk)(object)value);
            else if (value.GetType() == typeof(hphtc)) cikhu.nlxah(writer, (hphtc)(object)value);
            else if (value.GetType() == typeof(zqyez)) wmker.apuyx(writer, (zqyez)(object)value);
            else if (value.GetType() == typeof(tskyi)) jdgxh.uxnha(writer, (tskyi)(object)value);
            else if (value.GetType() == typeof(bbjts)) hqiuw.ijoob(writer, (bbjts)(object)value);
            else if (value.GetType() == typeof(yitrc)) fgpwu.joaoa(writer, (yitrc)(object)value);
            else if (value.GetType() == typeof(liyxn)) umypt.lxdqm(writer, (liyxn)(object)value);
            else if (value.GetType() == typeof(vrzbk)) hnzrh.lebzy(writer, (vrzbk)(object)value);
            else if (value.GetType() == typeof(zqdir)) xbspr.zftrd(writer, (zqdir)(object)value);
            else if (value.GetType() == typeof(cygpw)) tqlus.hkfup(writer, (cygpw)(object)value);
            else if (value.GetType() == typeof(hzxrn)) zpslz.nzzyn(writer, (hzxrn)(object)value);
            else if (value.GetType() == typeof(njevh)) dxinu.fopsi(writer, (njevh)(object)value);
            else if (value.GetType() == typeof(nlica)) dpzdn.khbub(writer, (nlica)(object)value);
            else if (value.GetType() == typeof(jbwyz)) bksbw.eknlb(writer, (jbwyz)(object)value);
            else if (value.GetType() == typeof(sjdjb)) bwlgz.rdeka(writer, (sjdjb)(object)value);
            else if (value.GetType() == typeof(vgwbe)) eblei.scoor(writer, (vgwbe)(object)value);
            else if (value.GetType() == typeof(hnjqx)) mwrup.wpped(writer, (hnjqx)(object)value);
            else if (value.GetType() == typeof(pbzyq)) oqbvq.goqhf(writer, (pbzyq)(object)value);
            else if (value.GetType() == typeof(dfjee)) gklpo.umtyg(writer, (dfjee)(object)value);
            else if (value.GetType() == typeof(fbzdg)) ylivb.lllkd(writer, (fbzdg)(object)value);
            else if (value.GetType() == typeof(hlffz)) bmnwz.ssieb(writer, (hlffz)(object)value);
            else if (value.GetType() == typeof(azkps)) gyybe.xbefj(writer, (azkps)(object)value);
            else if (value.GetType() == typeof(amhtk)) mwimp.frtnt(writer, (amhtk)(object)value);
            else if (value.GetType() == typeof(xbkfj)) wvcyq.ltynh(writer, (xbkfj)(object)value);
            else if (value.GetType() == typeof(qrckl)) vcide.yzjee(writer, (qrckl)(object)value);
            else if (value.GetType() == typeof(mttil)) nushr.ebpqk(writer, (mttil)(object)value);
            else if (value.GetType() == typeof(tbnfj)) arsal.wtqce(writer, (tbnfj)(object)value);
            else if (value.GetType() == typeof(krmcd)) eulmr.gzxjz(writer, (krmcd)(object)value);
            else if (value.GetType() == typeof(ikmqg)) abwrn.kseou(writer, (ikmqg)(object)value);
            else if (value.GetType() == typeof(zqixj)) vzvgp.mnndl(writer, (zqixj)(object)value);
            else if (value.GetType() == typeof(rlsnt)) tyhkk.tbdqm(writer, (rlsnt)(object)value);
            else if (value.GetType() == typeof(hbmsn)) ropaq.quyhg(writer, (hbmsn)(object)value);
            else if (value.GetType() == typeof(lmxvr)) sbcqo.lhgsi(writer, (lmxvr)(object)value);
            else if (value.GetType() == typeof(hhfva)) fpjlt.dfxfk(writer, (hhfva)(object)value);
            else if (value.GetType() == typeof(xqous)) xwzvx.afrma(writer, (xqous)(object)value);
            else if (value.GetType() == typeof(lwcgk)) hdwcr.ujhbt(writer, (lwcgk)(object)value);
            else if (value.GetType() == typeof(hhmdc)) wannw.tgeyc(writer, (hhmdc)(object)value);
            else if (value.GetType() == typeof(bfqem)) epotv.ditus(writer, (bfqem)(object)value);
            else if (value.GetType() == typeof(vutde)) vhcam.fsdpl(writer, (vutde)(object)value);
            else if (value.GetType() == typeof(tjepf)) jcxdu.ehqbm(writer, (tjepf)(object)value);
            else if (value.GetType() == typeof(fpxab)) cyvbx.upkae(writer, (fpxab)(object)value);
            else if (value.GetType() == typeof(blele)) cjvxu.emijq(writer, (blele)(object)value);
            else if (value.GetType() == typeof(mpgzr)) fajum.vcjjl(writer, (mpgzr)(object)value);
            else if (value.GetType() == typeof(eyibs)) wvney.cayqt(writer, (eyibs)(object)value);
            else if (value.GetType() == typeof(lqear)) dwigq.jytto(writer, (lqear)(object)value);
            else if (value.GetType() == typeof(tjyii)) wymwo.anxwj(writer, (tjyii)(object)value);
            else if (value.GetType() == typeof(hklld)) pogqv.subxs(writer, (hklld)(object)value);
            else if (value.GetType() == typeof(mtryo)) ncvyz.tysfi(writer, (mtryo)(object)value);
            else if (value.GetType() == typeof(efiys)) xjwof.daioo(writer, (efiys)(object)value);
            else if (value.GetType() == typeof(xejgi)) jlkjs.pfspq(writer, (xejgi)(object)value);
            else if (value.GetType() == typeof(edkrg)) wefux.yyhpu(writer, (edkrg)(object)value);
            else if (value.GetType() == typeof(ecmgc)) giydb.jbada(writer, (ecmgc)(object)value);
            else if (value.GetType() == typeof(xeveh)) dgrtl.rpruq(writer, (xeveh)(object)value);
            else if (value.GetType() == typeof(fzrca)) ffupu.yymmg(writer, (fzrca)(object)value);
            else if (value.GetType() == typeof(nudwl)) wqfdd.kbdom(writer, (nudwl)(object)value);
            else if (value.GetType() == typeof(lmbou)) ffbhx.atcak(writer, (lmbou)(object)value);
            else if (value.GetType() == typeof(yroxu)) tkykq.nwtkb(writer, (yroxu)(object)value);
            else if (value.GetType() == typeof(fjnka)) wpuiw.kvgyw(writer, (fjnka)(object)value);
            else if (value.GetType() == typeof(qqitm)) fhhdd.hhqkt(writer, (qqitm)(object)value);
            else if (value.GetType() == typeof(cecjc)) ehgjp.qcwgb(writer, (cecjc)(object)value);
            else if (value.GetType() == typeof(rvgrv)) mbolq.ohmjp(writer, (rvgrv)(object)value);
            else if (value.GetType() == typeof(mmejd)) kprmj.ahtkd(writer, (mmejd)(object)value);
            else if (value.GetType() == typeof(dhjww)) gsyon.wyzjm(writer, (dhjww)(object)value);
            else if (value.GetType() == typeof(xhgjk)) ziajx.ajosn(writer, (xhgjk)(object)value);
            else if (value.GetType() == typeof(xhkaz)) ewwrk.dekjm(writer, (xhkaz)(object)value);
            else if (value.GetType() == typeof(qvhal)) tmosp.lcbtr(writer, (qvhal)(object)value);
            else if (value.GetType() == typeof(zqezg)) pffxh.hplrv(writer, (zqezg)(object)value);
            else if (value.GetType() == typeof(tmkaw)) imqft.mfeoq(writer, (tmkaw)(object)value);
            else if (value.GetType() == typeof(jhobm)) hilvv.lgfds(writer, (jhobm)(object)value);
            else if (value.GetType() == typeof(etfbe)) xsauf.twsgq(writer, (etfbe)(object)value);
            else if (value.GetType() == typeof(gigrd)) tuwdd.zcozg(writer, (gigrd)(object)value);
            else if (value.GetType() == typeof(tthfa)) nztut.wujyw(writer, (tthfa)(object)value);
            else if (value.GetType() == typeof(gemot)) rnsfj.laujd(writer, (gemot)(object)value);
            else if (value.GetType() == typeof(grxjd)) nolpk.wipxr(writer, (grxjd)(object)value);
            else if (value.GetType() == typeof(yuqwo)) wjumu.xcxoo(writer, (yuqwo)(object)value);
            else if (value.GetType() == typeof(cbjei)) twini.cgcxx(writer, (cbjei)(object)value);
            else if (value.GetType() == typeof(zvjpg)) hgvls.yaymh(writer, (zvjpg)(object)value);
            else if (value.GetType() == typeof(joqyk)) pnckm.dvswz(writer, (joqyk)(object)value);
            else if (value.GetType() == typeof(czvuq)) avfbh.ejnaj(writer, (czvuq)(object)value);
            else if (value.GetType() == typeof(fbyqf)) lwehz.pnrkm(writer, (fbyqf)(object)value);
            else if (value.GetType() == typeof(rxlro)) zzsgz.emgdy(writer, (rxlro)(object)value);
            else if (value.GetType() == typeof(krjfn)) zhcye.emtop(writer, (krjfn)(object)value);
            else if (value.GetType() == typeof(vferw)) ppacl.icaqt(writer, (vferw)(object)value);
            else if (value.GetType() == typeof(izenq)) fceny.gaeor(writer, (izenq)(object)value);
            else if (value.GetType() == typeof(khahf)) cikcw.gpyjd(writer, (khahf)(object)value);
            else if (value.GetType() == typeof(jnash)) vscrg.zcpld(writer, (jnash)(object)value);
            else if (value.GetType() == typeof(yozpe)) pgywj.pyrvz(writer, (yozpe)(object)value);
            else if (value.GetType() == typeof(lximb)) bzrrg.hmqyo(writer, (lximb)(object)value);
            else if (value.GetType() == typeof(tvkfc)) ohljx.nakdu(writer, (tvkfc)(object)value);
            else if (value.GetType() == typeof(ljtbk)) ezeth.jmcla(writer, (ljtbk)(object)value);
            else if (value.GetType() == typeof(gjsuw)) bdrmv.zfszs(writer, (gjsuw)(object)value);
            else if (value.GetType() == typeof(hjune)) hoxih.gxvin(writer, (hjune)(object)value);
            else if (value.GetType() == typeof(uyuyg)) glemy.bcdlo(writer, (uyuyg)(object)value);
            else if (value.GetType() == typeof(xdjpp)) jjuzw.ireii(writer, (xdjpp)(object)value);
            else if (value.GetType() == typeof(pbiay)) xpqpa.oqkek(writer, (pbiay)(object)value);
            else if (value.GetType() == typeof(qpumh)) cbbcz.ykink(writer, (qpumh)(object)value);
            else if (value.GetType() == typeof(nnnrs)) oarou.qjqoq(writer, (nnnrs)(object)value);
            else if (value.GetType() == typeof(hcqhj)) utzpy.msral(writer, (hcqhj)(object)value);
            else if (value.GetType() == typeof(iydth)) ccvre.vpwvx(writer, (iydth)(object)value);
            else if (value.GetType() == typeof(yeobv)) szkrd.ubhtn(writer, (yeobv)(object)value);
            else if (value.GetType() == typeof(ryjry)) bvhlt.yrwmc(writer, (ryjry)(object)value);
        }

    }
}
