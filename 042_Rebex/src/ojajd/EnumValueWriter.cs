/*
 * Routes a boxed enum value to the static helper that handles its exact type, and passes the same
 * XmlWriter along so that helper can produce the output. Write compares value.GetType() against
 * one enum type per line, from top to bottom, and the first equal type decides which helper is
 * called. Each branch returns right after its call, so at most one helper runs for any value. No
 * state is kept between calls. A value whose type matches no line falls off the end, and the
 * method returns with nothing written and no error.
 */
using System;

namespace ojajd
{
/// <summary>
/// Holds no instance state and has a single static member, so it acts as a dispatch table written
/// out as code instead of a lookup structure.
/// </summary>
internal class EnumValueWriter
{
/// <summary>
/// value must not be null, because the first check calls value.GetType() and a null reference
/// throws NullReferenceException before any helper is reached. writer is not checked here and goes
/// unchanged to whichever helper is chosen. Matching uses exact type equality rather than an is
/// test, but enums cannot be derived from, so for an enum value the two give the same result.
/// </summary>
public static void Write(System.Xml.XmlWriter writer, Enum value)
{
// Every line follows one pattern: compare the runtime type, then cast through Object to the
// concrete enum. value is already a boxed enum held as Enum, so the (Object) cast only changes the
// static type and the second cast unboxes. Because the equality test comes right before it, that
// unboxing cannot fail with InvalidCastException. The return stops any later line from being
// tested.
if (value.GetType()==typeof(ccnwx)) { qnhgf.toghs(writer, (ccnwx)(Object)value); return;}
// Cost grows with position. A value of this type is compared twice before dispatch. A value
// matching the final check is compared 128 times before its helper is called. An unmatched value
// goes through all 128 comparisons and writes nothing.
if (value.GetType()==typeof(oopgq)) { pslsr.vamnm(writer, (oopgq)(Object)value); return;}
if (value.GetType()==typeof(goyph)) { ilyzq.ubwwy(writer, (goyph)(Object)value); return;}
if (value.GetType()==typeof(sioxr)) { zfvur.wqcko(writer, (sioxr)(Object)value); return;}
if (value.GetType()==typeof(levwl)) { diouf.lwtwc(writer, (levwl)(Object)value); return;}
if (value.GetType()==typeof(hyixg)) { vrmhx.utxct(writer, (hyixg)(Object)value); return;}
if (value.GetType()==typeof(bhwik)) { obgxh.wavsy(writer, (bhwik)(Object)value); return;}
if (value.GetType()==typeof(buotp)) { dpolv.rzaha(writer, (buotp)(Object)value); return;}
if (value.GetType()==typeof(hcmua)) { vamcr.oroqt(writer, (hcmua)(Object)value); return;}
if (value.GetType()==typeof(doekl)) { yucqp.hcvgv(writer, (doekl)(Object)value); return;}
if (value.GetType()==typeof(tesnw)) { uqfrw.pnvpe(writer, (tesnw)(Object)value); return;}
if (value.GetType()==typeof(rplaq)) { tkzdx.lwulo(writer, (rplaq)(Object)value); return;}
if (value.GetType()==typeof(qbhfj)) { fibmi.ntaoh(writer, (qbhfj)(Object)value); return;}
if (value.GetType()==typeof(krkbf)) { fwaeo.yqtpj(writer, (krkbf)(Object)value); return;}
if (value.GetType()==typeof(pkmhy)) { itfih.tgoxp(writer, (pkmhy)(Object)value); return;}
if (value.GetType()==typeof(offcy)) { yjhay.vmoli(writer, (offcy)(Object)value); return;}
if (value.GetType()==typeof(rcigr)) { arpkl.pbzyg(writer, (rcigr)(Object)value); return;}
if (value.GetType()==typeof(fwxkn)) { qqemb.cmguz(writer, (fwxkn)(Object)value); return;}
if (value.GetType()==typeof(ujhgi)) { xzswh.eviqx(writer, (ujhgi)(Object)value); return;}
// This type is written with its full namespace instead of a short name, but the pattern is the
// same: an exact type match, an unbox, and a call to akkve.gntcu with the same writer.
if (value.GetType()==typeof(Rebex.Exchange.SensitivityChoicesType)) { akkve.gntcu(writer, (Rebex.Exchange.SensitivityChoicesType)(Object)value); return;}
if (value.GetType()==typeof(eltsr)) { yueab.gedza(writer, (eltsr)(Object)value); return;}
if (value.GetType()==typeof(zpylb)) { gepgn.pzemv(writer, (zpylb)(Object)value); return;}
if (value.GetType()==typeof(pjudq)) { mooku.imrxa(writer, (pjudq)(Object)value); return;}
if (value.GetType()==typeof(tpani)) { sgdfe.mwrpa(writer, (tpani)(Object)value); return;}
if (value.GetType()==typeof(tkiyx)) { jszwe.mphpb(writer, (tkiyx)(Object)value); return;}
if (value.GetType()==typeof(exdqf)) { zruks.jcsyk(writer, (exdqf)(Object)value); return;}
if (value.GetType()==typeof(hzqwg)) { jwwxg.grjnj(writer, (hzqwg)(Object)value); return;}
if (value.GetType()==typeof(mzsma)) { brcae.jzecx(writer, (mzsma)(Object)value); return;}
if (value.GetType()==typeof(lxcym)) { kuryl.ycstf(writer, (lxcym)(Object)value); return;}
if (value.GetType()==typeof(xmjih)) { cciij.afisj(writer, (xmjih)(Object)value); return;}
if (value.GetType()==typeof(ohgsj)) { lfeub.yaabs(writer, (ohgsj)(Object)value); return;}
if (value.GetType()==typeof(toyai)) { sicrg.txtka(writer, (toyai)(Object)value); return;}
if (value.GetType()==typeof(kkuny)) { gqqpm.fiivt(writer, (kkuny)(Object)value); return;}
if (value.GetType()==typeof(vfgkf)) { xsndv.tlzfx(writer, (vfgkf)(Object)value); return;}
if (value.GetType()==typeof(latur)) { lwjwl.wrxjv(writer, (latur)(Object)value); return;}
if (value.GetType()==typeof(djujo)) { wowfg.emaqn(writer, (djujo)(Object)value); return;}
if (value.GetType()==typeof(psqrx)) { dfozb.mmfpa(writer, (psqrx)(Object)value); return;}
if (value.GetType()==typeof(utkwf)) { mzaih.ekpoh(writer, (utkwf)(Object)value); return;}
if (value.GetType()==typeof(wzken)) { alfvc.mwhpk(writer, (wzken)(Object)value); return;}
if (value.GetType()==typeof(jrpfr)) { bhikb.isini(writer, (jrpfr)(Object)value); return;}
// GetType() is evaluated again on every line rather than once up front. An enum handled near the
// bottom therefore pays for one GetType() call and one type comparison for each check above it
// before reaching its own branch.
if (value.GetType()==typeof(chdru)) { kotxx.vymud(writer, (chdru)(Object)value); return;}
if (value.GetType()==typeof(aizep)) { iaimf.gufyt(writer, (aizep)(Object)value); return;}
if (value.GetType()==typeof(ifzek)) { uitmt.odxyf(writer, (ifzek)(Object)value); return;}
if (value.GetType()==typeof(tusqp)) { zmank.ewusy(writer, (tusqp)(Object)value); return;}
if (value.GetType()==typeof(nbwsy)) { edqij.cvjau(writer, (nbwsy)(Object)value); return;}
if (value.GetType()==typeof(cchjf)) { ssebi.ylttl(writer, (cchjf)(Object)value); return;}
if (value.GetType()==typeof(eprkg)) { rskmx.ygijr(writer, (eprkg)(Object)value); return;}
if (value.GetType()==typeof(vhtrq)) { uehog.jkvgx(writer, (vhtrq)(Object)value); return;}
if (value.GetType()==typeof(oxtcd)) { gsrex.bsprc(writer, (oxtcd)(Object)value); return;}
if (value.GetType()==typeof(lahld)) { nkhxj.eirci(writer, (lahld)(Object)value); return;}
if (value.GetType()==typeof(xotdh)) { zuecl.wbmmh(writer, (xotdh)(Object)value); return;}
if (value.GetType()==typeof(nxere)) { spvbh.ctjyg(writer, (nxere)(Object)value); return;}
if (value.GetType()==typeof(bgkih)) { gakiq.jewsp(writer, (bgkih)(Object)value); return;}
if (value.GetType()==typeof(lboyj)) { nwham.chnip(writer, (lboyj)(Object)value); return;}
if (value.GetType()==typeof(qanot)) { xnvtn.omzyw(writer, (qanot)(Object)value); return;}
if (value.GetType()==typeof(humqo)) { muccj.cfcoo(writer, (humqo)(Object)value); return;}
if (value.GetType()==typeof(owppb)) { ahoxy.kyvxb(writer, (owppb)(Object)value); return;}
if (value.GetType()==typeof(mncsh)) { wexfk.svifp(writer, (mncsh)(Object)value); return;}
if (value.GetType()==typeof(uychx)) { wojdi.jhzxx(writer, (uychx)(Object)value); return;}
if (value.GetType()==typeof(npsmc)) { xuqfk.assjl(writer, (npsmc)(Object)value); return;}
// Supporting another enum type means adding a line in this same shape. An enum left out produces
// no exception, only no output from this method, so the gap shows up as absent content in whatever
// the writer produces.
if (value.GetType()==typeof(ndijt)) { axejw.fdwvc(writer, (ndijt)(Object)value); return;}
if (value.GetType()==typeof(dexxk)) { khtxh.ghywd(writer, (dexxk)(Object)value); return;}
if (value.GetType()==typeof(asezt)) { aqtsj.sxiqx(writer, (asezt)(Object)value); return;}
if (value.GetType()==typeof(idsmj)) { ndblv.hmdpl(writer, (idsmj)(Object)value); return;}
if (value.GetType()==typeof(uvefe)) { cnjta.hfvtx(writer, (uvefe)(Object)value); return;}
if (value.GetType()==typeof(luiag)) { cfuzq.xfpvh(writer, (luiag)(Object)value); return;}
if (value.GetType()==typeof(wppzl)) { twecg.yaxbg(writer, (wppzl)(Object)value); return;}
if (value.GetType()==typeof(tiwcy)) { hszxj.ctyjh(writer, (tiwcy)(Object)value); return;}
if (value.GetType()==typeof(pfwgc)) { iejsx.vemts(writer, (pfwgc)(Object)value); return;}
if (value.GetType()==typeof(krjej)) { jenvp.ljtlh(writer, (krjej)(Object)value); return;}
if (value.GetType()==typeof(zyvkd)) { lzrbp.ptvkb(writer, (zyvkd)(Object)value); return;}
if (value.GetType()==typeof(cfqvb)) { oqqcx.kgrol(writer, (cfqvb)(Object)value); return;}
if (value.GetType()==typeof(jpyed)) { iiyyc.phypn(writer, (jpyed)(Object)value); return;}
if (value.GetType()==typeof(jooxw)) { ntkvo.cbouy(writer, (jooxw)(Object)value); return;}
if (value.GetType()==typeof(odyly)) { obauc.rhnds(writer, (odyly)(Object)value); return;}
if (value.GetType()==typeof(jiabn)) { rvcsa.ycdip(writer, (jiabn)(Object)value); return;}
if (value.GetType()==typeof(rufdk)) { wqbyp.megqu(writer, (rufdk)(Object)value); return;}
if (value.GetType()==typeof(kannc)) { thlsg.diiac(writer, (kannc)(Object)value); return;}
if (value.GetType()==typeof(atawk)) { goiio.gfqhy(writer, (atawk)(Object)value); return;}
if (value.GetType()==typeof(fjivh)) { mvdgs.enoxn(writer, (fjivh)(Object)value); return;}
if (value.GetType()==typeof(gzrlh)) { zzktg.rrjzk(writer, (gzrlh)(Object)value); return;}
if (value.GetType()==typeof(rfwbf)) { dbegx.cyeae(writer, (rfwbf)(Object)value); return;}
if (value.GetType()==typeof(nvjar)) { pyrfv.jdnjh(writer, (nvjar)(Object)value); return;}
if (value.GetType()==typeof(hbunw)) { nmqha.mxbwj(writer, (hbunw)(Object)value); return;}
if (value.GetType()==typeof(skium)) { rberr.hepeh(writer, (skium)(Object)value); return;}
if (value.GetType()==typeof(mgapu)) { aojct.bqmfb(writer, (mgapu)(Object)value); return;}
if (value.GetType()==typeof(uxjap)) { ofufd.ojezj(writer, (uxjap)(Object)value); return;}
if (value.GetType()==typeof(jfrvg)) { kkwgz.wbbad(writer, (jfrvg)(Object)value); return;}
if (value.GetType()==typeof(zxljt)) { xgtun.xzjlk(writer, (zxljt)(Object)value); return;}
if (value.GetType()==typeof(yqdxc)) { dmwxs.tcrnq(writer, (yqdxc)(Object)value); return;}
// If the same type appeared on two lines, only the earlier line would ever run, because its return
// ends the method at the first match. Moving a line up or down changes only how many comparisons
// come before it, not which helper a value reaches.
if (value.GetType()==typeof(uehqr)) { trxjp.hssys(writer, (uehqr)(Object)value); return;}
if (value.GetType()==typeof(fvkhh)) { wkqzc.fxrhs(writer, (fvkhh)(Object)value); return;}
if (value.GetType()==typeof(gswio)) { hbngo.czxgx(writer, (gswio)(Object)value); return;}
if (value.GetType()==typeof(uqclm)) { tymcx.neqwp(writer, (uqclm)(Object)value); return;}
if (value.GetType()==typeof(alwym)) { kwliq.zrmeh(writer, (alwym)(Object)value); return;}
if (value.GetType()==typeof(pmrli)) { wwgsi.uazjv(writer, (pmrli)(Object)value); return;}
if (value.GetType()==typeof(bcxmx)) { otxge.bicem(writer, (bcxmx)(Object)value); return;}
if (value.GetType()==typeof(witnw)) { eirjl.udcnw(writer, (witnw)(Object)value); return;}
if (value.GetType()==typeof(jvonc)) { xwhon.vdlmw(writer, (jvonc)(Object)value); return;}
if (value.GetType()==typeof(nfiem)) { auigv.pdxca(writer, (nfiem)(Object)value); return;}
if (value.GetType()==typeof(cnydm)) { ssmge.kjwkb(writer, (cnydm)(Object)value); return;}
if (value.GetType()==typeof(btsle)) { iyjla.qnltm(writer, (btsle)(Object)value); return;}
if (value.GetType()==typeof(vnmbi)) { xyljm.nwmta(writer, (vnmbi)(Object)value); return;}
if (value.GetType()==typeof(mfvgo)) { dysvu.ubese(writer, (mfvgo)(Object)value); return;}
if (value.GetType()==typeof(cpyzq)) { qyxeb.wiuxx(writer, (cpyzq)(Object)value); return;}
if (value.GetType()==typeof(gbdos)) { iazfl.qgons(writer, (gbdos)(Object)value); return;}
if (value.GetType()==typeof(chenk)) { xarmp.ogkmh(writer, (chenk)(Object)value); return;}
if (value.GetType()==typeof(hxsod)) { ytacx.trwak(writer, (hxsod)(Object)value); return;}
if (value.GetType()==typeof(qlmnu)) { cfhlt.eflwz(writer, (qlmnu)(Object)value); return;}
if (value.GetType()==typeof(qqosy)) { qxjil.ihodv(writer, (qqosy)(Object)value); return;}
if (value.GetType()==typeof(cxazd)) { uuegh.cclho(writer, (cxazd)(Object)value); return;}
if (value.GetType()==typeof(ygjgn)) { wnlui.iftjb(writer, (ygjgn)(Object)value); return;}
if (value.GetType()==typeof(hzvio)) { pylnt.ddboa(writer, (hzvio)(Object)value); return;}
if (value.GetType()==typeof(vounm)) { wdlni.rshdj(writer, (vounm)(Object)value); return;}
if (value.GetType()==typeof(caizc)) { tfmdj.jiqzv(writer, (caizc)(Object)value); return;}
if (value.GetType()==typeof(uijqj)) { pbcsd.hvxzp(writer, (uijqj)(Object)value); return;}
if (value.GetType()==typeof(xtcfu)) { gvjtc.fkhfx(writer, (xtcfu)(Object)value); return;}
if (value.GetType()==typeof(bwqpr)) { mgcby.qdtkv(writer, (bwqpr)(Object)value); return;}
if (value.GetType()==typeof(pfrsd)) { sceqg.nqkjt(writer, (pfrsd)(Object)value); return;}
if (value.GetType()==typeof(hwlje)) { pwuaz.ikpqb(writer, (hwlje)(Object)value); return;}
if (value.GetType()==typeof(lnjez)) { oxwbd.frjcz(writer, (lnjez)(Object)value); return;}
if (value.GetType()==typeof(ffdbr)) { qmvlt.talzv(writer, (ffdbr)(Object)value); return;}
if (value.GetType()==typeof(nsygq)) { tnumz.hmmjq(writer, (nsygq)(Object)value); return;}
if (value.GetType()==typeof(uxclg)) { rzcyf.jwhav(writer, (uxclg)(Object)value); return;}
if (value.GetType()==typeof(neqet)) { rjool.kpljf(writer, (neqet)(Object)value); return;}
if (value.GetType()==typeof(glnzr)) { ozfha.kojwd(writer, (glnzr)(Object)value); return;}
if (value.GetType()==typeof(kmmch)) { cilqr.rzuep(writer, (kmmch)(Object)value); return;}
// Final check. If value's type is not pcgru either, control leaves the method here without this
// method touching the writer and without raising an exception. A caller therefore cannot tell from
// Write alone whether anything was emitted for the value it passed.
if (value.GetType()==typeof(pcgru)) { rtcyy.paogr(writer, (pcgru)(Object)value); return;}
}
}
}
