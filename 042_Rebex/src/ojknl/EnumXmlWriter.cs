/*
 * Routes a boxed enum value to the static writer method for its exact type, passing along the same
 * XmlWriter. WriteEnum tests the value's runtime type against 128 enum types in turn. On the first
 * match it unboxes the value, calls that type's writer and returns at once. Nothing is kept
 * between calls and nothing is written here directly, so all output comes from the called writers.
 * A value whose type matches no branch returns without writing anything.
 */
using System;
using System.Xml;
namespace ojknl {
/// <summary>
/// The class has no fields or instance members, so its single static entry point needs no instance
/// and keeps no state, and as an internal class it is reachable only within this assembly.
/// </summary>
internal class EnumXmlWriter {
/// <summary>
/// Precondition: value must not be null, because the first GetType call would throw
/// NullReferenceException before any branch is tried. The serializer is forwarded as is, so its
/// position and open elements are whatever the caller left. No element is opened or closed around
/// the call here.
/// </summary>
public static void WriteEnum(System.Xml.XmlWriter serializer, System.Enum value) {
// The test compares the exact runtime type with ==, so each branch matches one enum type only.
// Enums cannot be derived from, so this gives the same result as an is test would. The checks run
// in order, so a value of the last listed type first goes through 127 failed comparisons.
if (value.GetType() == typeof(qhlen)) {
// The cast unboxes the System.Enum back to its concrete enum type, which the called method takes
// as its parameter. The cast cannot fail here because the runtime type was checked on the line
// above.
tsjmd.itwah(serializer, (qhlen)value);
// Returning right after the write skips the remaining tests. Without it every later comparison
// would still run, although none could match the same value.
return;
} 
// Each further branch repeats the same steps: exact type test, unboxing cast, call to that type's
// writer with the shared serializer, then return. Supporting another enum type means adding a
// branch like this one. A type left out falls through to the end and produces no output.
if (value.GetType() == typeof(bvduk)) {
iyzjp.upsre(serializer, (bvduk)value);
return;
} 
if (value.GetType() == typeof(fmzak)) {
pxvlc.ppkrc(serializer, (fmzak)value);
return;
} 
if (value.GetType() == typeof(kvjbg)) {
ndbwy.rshxu(serializer, (kvjbg)value);
return;
} 
if (value.GetType() == typeof(gprrt)) {
memit.vmfos(serializer, (gprrt)value);
return;
} 
if (value.GetType() == typeof(lyifi)) {
nksvc.xojyo(serializer, (lyifi)value);
return;
} 
if (value.GetType() == typeof(ergup)) {
gakip.vfyff(serializer, (ergup)value);
return;
} 
if (value.GetType() == typeof(aacai)) {
ahctr.bqtfy(serializer, (aacai)value);
return;
} 
if (value.GetType() == typeof(aglsp)) {
pxdlt.avlid(serializer, (aglsp)value);
return;
} 
if (value.GetType() == typeof(vsfqj)) {
hhlen.xxfcu(serializer, (vsfqj)value);
return;
} 
if (value.GetType() == typeof(jkrnj)) {
amdhb.ecqgr(serializer, (jkrnj)value);
return;
} 
if (value.GetType() == typeof(otfcj)) {
iymna.nqvlf(serializer, (otfcj)value);
return;
} 
if (value.GetType() == typeof(bdoeg)) {
ywgmj.ylncg(serializer, (bdoeg)value);
return;
} 
if (value.GetType() == typeof(bvepk)) {
hpgcf.nulsa(serializer, (bvepk)value);
return;
} 
if (value.GetType() == typeof(twzik)) {
blqrm.bdtky(serializer, (twzik)value);
return;
} 
if (value.GetType() == typeof(kknlk)) {
npzqd.huecq(serializer, (kknlk)value);
return;
} 
if (value.GetType() == typeof(qqycm)) {
neasn.ragpt(serializer, (qqycm)value);
return;
} 
if (value.GetType() == typeof(ovdoe)) {
dpvom.ctcny(serializer, (ovdoe)value);
return;
} 
if (value.GetType() == typeof(anerd)) {
qjxwe.culqr(serializer, (anerd)value);
return;
} 
// This is the one branch that names its type by a full global:: path rather than a bare name. It
// therefore resolves to SensitivityChoicesType in the Exchange namespace even if a type with the
// same simple name is in scope nearer by.
if (value.GetType() == typeof(global::Rebex.Exchange.SensitivityChoicesType)) {
tbmbg.jaszv(serializer, (global::Rebex.Exchange.SensitivityChoicesType)value);
return;
} 
if (value.GetType() == typeof(rercy)) {
ppaqi.hxwei(serializer, (rercy)value);
return;
} 
if (value.GetType() == typeof(zaeyl)) {
pvfdv.alolp(serializer, (zaeyl)value);
return;
} 
if (value.GetType() == typeof(vfbgi)) {
xubjh.qvdey(serializer, (vfbgi)value);
return;
} 
if (value.GetType() == typeof(pcfok)) {
rnhjn.rspdk(serializer, (pcfok)value);
return;
} 
if (value.GetType() == typeof(qadur)) {
fyzmu.tbybd(serializer, (qadur)value);
return;
} 
if (value.GetType() == typeof(bblsg)) {
uwngf.pyoqo(serializer, (bblsg)value);
return;
} 
if (value.GetType() == typeof(jqivn)) {
zszzq.tygnz(serializer, (jqivn)value);
return;
} 
if (value.GetType() == typeof(huszn)) {
nhcjb.xeryb(serializer, (huszn)value);
return;
} 
if (value.GetType() == typeof(lgzam)) {
slyxo.zsfti(serializer, (lgzam)value);
return;
} 
if (value.GetType() == typeof(znspb)) {
hmiss.dfezd(serializer, (znspb)value);
return;
} 
if (value.GetType() == typeof(ihgrn)) {
cgowl.yknwc(serializer, (ihgrn)value);
return;
} 
if (value.GetType() == typeof(pjntp)) {
fyooo.jpoxo(serializer, (pjntp)value);
return;
} 
if (value.GetType() == typeof(hswtc)) {
saykz.wusft(serializer, (hswtc)value);
return;
} 
if (value.GetType() == typeof(lsxgl)) {
xxruf.udwmc(serializer, (lsxgl)value);
return;
} 
if (value.GetType() == typeof(lidtp)) {
webgn.kovlf(serializer, (lidtp)value);
return;
} 
if (value.GetType() == typeof(dnjml)) {
mpqqf.qkumj(serializer, (dnjml)value);
return;
} 
// If the same enum type were listed twice, only its earlier branch could ever run, because a match
// returns before the later test is reached.
if (value.GetType() == typeof(twhjo)) {
sizur.maeic(serializer, (twhjo)value);
return;
} 
if (value.GetType() == typeof(xdyjd)) {
wdxah.lnqlz(serializer, (xdyjd)value);
return;
} 
if (value.GetType() == typeof(khftg)) {
dfirm.iwrjf(serializer, (khftg)value);
return;
} 
if (value.GetType() == typeof(icnhr)) {
zhaph.evzof(serializer, (icnhr)value);
return;
} 
if (value.GetType() == typeof(mztvo)) {
ehxpf.vaohh(serializer, (mztvo)value);
return;
} 
if (value.GetType() == typeof(mnepb)) {
bpqld.vylrx(serializer, (mnepb)value);
return;
} 
if (value.GetType() == typeof(ndxad)) {
jjxlb.qkuaj(serializer, (ndxad)value);
return;
} 
if (value.GetType() == typeof(epglm)) {
knqbz.ylwvb(serializer, (epglm)value);
return;
} 
if (value.GetType() == typeof(txpbd)) {
psdtp.rozdy(serializer, (txpbd)value);
return;
} 
if (value.GetType() == typeof(nvxur)) {
yaytx.paoqn(serializer, (nvxur)value);
return;
} 
if (value.GetType() == typeof(qrwwi)) {
tuflm.urvyx(serializer, (qrwwi)value);
return;
} 
if (value.GetType() == typeof(tqhvx)) {
ekbkm.dynbx(serializer, (tqhvx)value);
return;
} 
if (value.GetType() == typeof(wggct)) {
vnqsq.dibqz(serializer, (wggct)value);
return;
} 
if (value.GetType() == typeof(hoqno)) {
ptljh.elrfb(serializer, (hoqno)value);
return;
} 
if (value.GetType() == typeof(csgdk)) {
rzghs.aeeer(serializer, (csgdk)value);
return;
} 
if (value.GetType() == typeof(uonsa)) {
drsnd.pqyrz(serializer, (uonsa)value);
return;
} 
if (value.GetType() == typeof(huleq)) {
rybgd.uvgwr(serializer, (huleq)value);
return;
} 
if (value.GetType() == typeof(dgyjw)) {
rjopm.xxgiw(serializer, (dgyjw)value);
return;
} 
if (value.GetType() == typeof(vnkws)) {
lcgdt.blxez(serializer, (vnkws)value);
return;
} 
if (value.GetType() == typeof(safgb)) {
tydkp.pzeld(serializer, (safgb)value);
return;
} 
if (value.GetType() == typeof(fjohm)) {
bsxon.fjxed(serializer, (fjohm)value);
return;
} 
if (value.GetType() == typeof(renbw)) {
rrrru.bkjpf(serializer, (renbw)value);
return;
} 
if (value.GetType() == typeof(ekntj)) {
xejoe.pbuza(serializer, (ekntj)value);
return;
} 
if (value.GetType() == typeof(nscrd)) {
ivykd.mqcix(serializer, (nscrd)value);
return;
} 
if (value.GetType() == typeof(rxvag)) {
aziln.fazjs(serializer, (rxvag)value);
return;
} 
if (value.GetType() == typeof(qgfey)) {
qqthd.mmlbq(serializer, (qgfey)value);
return;
} 
if (value.GetType() == typeof(kqfil)) {
sydae.fudil(serializer, (kqfil)value);
return;
} 
if (value.GetType() == typeof(nekta)) {
hgweb.nijrr(serializer, (nekta)value);
return;
} 
if (value.GetType() == typeof(igdxr)) {
avzgr.liomx(serializer, (igdxr)value);
return;
} 
if (value.GetType() == typeof(qfltp)) {
vucqo.xrbkk(serializer, (qfltp)value);
return;
} 
if (value.GetType() == typeof(kzhfe)) {
cswsk.jvuth(serializer, (kzhfe)value);
return;
} 
if (value.GetType() == typeof(esipj)) {
liegr.jhrvf(serializer, (esipj)value);
return;
} 
if (value.GetType() == typeof(hpnao)) {
zxifp.agwoj(serializer, (hpnao)value);
return;
} 
if (value.GetType() == typeof(qgxiu)) {
ieocl.lkwpa(serializer, (qgxiu)value);
return;
} 
if (value.GetType() == typeof(apzxf)) {
tvlyy.enixw(serializer, (apzxf)value);
return;
} 
if (value.GetType() == typeof(qwtcq)) {
jnsxa.iaucw(serializer, (qwtcq)value);
return;
} 
if (value.GetType() == typeof(fwmon)) {
gdrei.fnlyw(serializer, (fwmon)value);
return;
} 
if (value.GetType() == typeof(barsi)) {
dlkcb.tcuzh(serializer, (barsi)value);
return;
} 
if (value.GetType() == typeof(nimrv)) {
enugu.osgrb(serializer, (nimrv)value);
return;
} 
if (value.GetType() == typeof(gmbcs)) {
stcjr.xvnwo(serializer, (gmbcs)value);
return;
} 
if (value.GetType() == typeof(nlapz)) {
prudv.sfihh(serializer, (nlapz)value);
return;
} 
if (value.GetType() == typeof(fbost)) {
kpmbg.zosmr(serializer, (fbost)value);
return;
} 
if (value.GetType() == typeof(xztda)) {
sbwas.hlkem(serializer, (xztda)value);
return;
} 
// Branch order changes only how many tests run before a match, not what gets written. Each value
// has one runtime type, so at most one branch can match it.
if (value.GetType() == typeof(kxmbk)) {
dndgm.dackm(serializer, (kxmbk)value);
return;
} 
if (value.GetType() == typeof(xacre)) {
pjfsx.hwrnm(serializer, (xacre)value);
return;
} 
if (value.GetType() == typeof(yrnds)) {
izwoc.qbddm(serializer, (yrnds)value);
return;
} 
if (value.GetType() == typeof(mvflc)) {
epfey.rvcrw(serializer, (mvflc)value);
return;
} 
if (value.GetType() == typeof(yywhw)) {
amekh.bagcd(serializer, (yywhw)value);
return;
} 
if (value.GetType() == typeof(ggdtq)) {
xahck.eonqk(serializer, (ggdtq)value);
return;
} 
if (value.GetType() == typeof(esaam)) {
ifxax.ncgod(serializer, (esaam)value);
return;
} 
if (value.GetType() == typeof(zjghv)) {
flqcp.zxdnz(serializer, (zjghv)value);
return;
} 
if (value.GetType() == typeof(lthgg)) {
rpyvd.lrpuz(serializer, (lthgg)value);
return;
} 
if (value.GetType() == typeof(nbqap)) {
whbqk.kcmdl(serializer, (nbqap)value);
return;
} 
if (value.GetType() == typeof(cstdz)) {
jzsvf.ozdpw(serializer, (cstdz)value);
return;
} 
if (value.GetType() == typeof(roume)) {
xalbr.isryn(serializer, (roume)value);
return;
} 
if (value.GetType() == typeof(qtexj)) {
afnot.ccuwt(serializer, (qtexj)value);
return;
} 
if (value.GetType() == typeof(thjdy)) {
kmvis.chuwt(serializer, (thjdy)value);
return;
} 
if (value.GetType() == typeof(jxshr)) {
tsdqg.gvevg(serializer, (jxshr)value);
return;
} 
if (value.GetType() == typeof(tlbog)) {
oeezg.pckfm(serializer, (tlbog)value);
return;
} 
if (value.GetType() == typeof(zfvla)) {
zdire.ppvad(serializer, (zfvla)value);
return;
} 
if (value.GetType() == typeof(opewj)) {
aochs.yzkqc(serializer, (opewj)value);
return;
} 
if (value.GetType() == typeof(shlmu)) {
ocugm.wdivp(serializer, (shlmu)value);
return;
} 
if (value.GetType() == typeof(ovtru)) {
ropfr.wrazk(serializer, (ovtru)value);
return;
} 
if (value.GetType() == typeof(rewgk)) {
yqtwu.tkdwf(serializer, (rewgk)value);
return;
} 
if (value.GetType() == typeof(tfunl)) {
zewck.roloe(serializer, (tfunl)value);
return;
} 
if (value.GetType() == typeof(myqwg)) {
ssbry.swisq(serializer, (myqwg)value);
return;
} 
if (value.GetType() == typeof(kjzwj)) {
mxdsc.gkcmf(serializer, (kjzwj)value);
return;
} 
// A combined flags value or an undefined numeric value still has its enum's runtime type, so it
// takes that type's branch. How such a value is written is decided by the called writer, not here.
if (value.GetType() == typeof(ktrco)) {
vajpx.nclkh(serializer, (ktrco)value);
return;
} 
if (value.GetType() == typeof(okkao)) {
tanbu.rtvxi(serializer, (okkao)value);
return;
} 
if (value.GetType() == typeof(rbwzy)) {
exbzy.yqhme(serializer, (rbwzy)value);
return;
} 
if (value.GetType() == typeof(gsjdc)) {
qevqp.iibnn(serializer, (gsjdc)value);
return;
} 
if (value.GetType() == typeof(ruyyp)) {
julwo.ygbbn(serializer, (ruyyp)value);
return;
} 
if (value.GetType() == typeof(vlzpe)) {
emigd.bvdjf(serializer, (vlzpe)value);
return;
} 
if (value.GetType() == typeof(hmsdr)) {
njqzd.nbodv(serializer, (hmsdr)value);
return;
} 
if (value.GetType() == typeof(nvwql)) {
kcizp.hudyg(serializer, (nvwql)value);
return;
} 
if (value.GetType() == typeof(rhlfd)) {
lctxz.vnole(serializer, (rhlfd)value);
return;
} 
if (value.GetType() == typeof(jgikl)) {
nndbx.kkelz(serializer, (jgikl)value);
return;
} 
if (value.GetType() == typeof(faxvz)) {
bkntz.xojhx(serializer, (faxvz)value);
return;
} 
if (value.GetType() == typeof(szqji)) {
cthbx.egshz(serializer, (szqji)value);
return;
} 
if (value.GetType() == typeof(vbzch)) {
uzcru.dglur(serializer, (vbzch)value);
return;
} 
if (value.GetType() == typeof(laidu)) {
glwtg.vkdoj(serializer, (laidu)value);
return;
} 
if (value.GetType() == typeof(injxg)) {
obiwv.nessv(serializer, (injxg)value);
return;
} 
if (value.GetType() == typeof(pictm)) {
lbpqf.vdiud(serializer, (pictm)value);
return;
} 
if (value.GetType() == typeof(oncvm)) {
peaip.vjbyn(serializer, (oncvm)value);
return;
} 
if (value.GetType() == typeof(mqoxg)) {
yhgkx.yveih(serializer, (mqoxg)value);
return;
} 
if (value.GetType() == typeof(ppxoe)) {
jfmjq.pyoyb(serializer, (ppxoe)value);
return;
} 
if (value.GetType() == typeof(brypa)) {
jbavf.pnzjg(serializer, (brypa)value);
return;
} 
if (value.GetType() == typeof(eqvss)) {
ckjto.zzlbk(serializer, (eqvss)value);
return;
} 
if (value.GetType() == typeof(unrkn)) {
teqjr.oafbp(serializer, (unrkn)value);
return;
} 
if (value.GetType() == typeof(omooi)) {
sxtvs.ksucd(serializer, (omooi)value);
return;
} 
if (value.GetType() == typeof(fjfhv)) {
rxwol.fcgxg(serializer, (fjfhv)value);
return;
} 
// This is the last branch. A value of any enum type not listed above reaches the end of the method
// and returns normally, with nothing written by this method. That holds even for an enum with the
// same member names or underlying values as a listed one.
if (value.GetType() == typeof(kfsfw)) {
// Nothing in this method catches exceptions, so anything the called writer throws, such as a
// failure from the XmlWriter, propagates straight to the caller of WriteEnum.
uqjru.pykwf(serializer, (kfsfw)value);
return;
} 
}
}
}
