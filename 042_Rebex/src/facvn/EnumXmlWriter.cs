/*
 * Routes a boxed enum value to a type-specific static routine by comparing its runtime type
 * against a fixed list of enum types, one after another. Each match casts the value back to its
 * concrete enum type and hands it, with the caller's XmlWriter, to a method on a separate class,
 * then returns at once. No state is kept between calls, and nothing is written here directly; all
 * output depends on the called routine. A value whose type is not in the list passes every check,
 * and the method returns without calling anything or raising an error.
 */
namespace facvn {
/// <summary>
/// Has no fields or instances and its one member is static, so callers use EnumXmlWriter.WriteEnum
/// directly. Being internal, it is reachable only from the same assembly.
/// </summary>
internal class EnumXmlWriter {
/// <summary>
/// The writer is not inspected or checked here; it is passed unchanged to whichever routine
/// matches, so any null handling or state requirements on it, such as an element already open,
/// belong to that routine. A null value is not guarded: the first GetType call dereferences it and
/// throws NullReferenceException before any routine runs.
/// </summary>
public static void WriteEnum(System.Xml.XmlWriter writer, System.Enum value) {
// Both sides are cast to object, so the comparison is plain reference equality on the Type
// instances rather than the overloaded Type equality operator. The runtime keeps one Type object
// per loaded type, so this amounts to an exact type match. Enums cannot be derived from, so
// exactness loses nothing, but a value whose type merely shares an underlying integer type or
// member names with a listed enum does not match.
if ((object)value.GetType() == (object)typeof(anuij)) {
// The value arrives boxed as System.Enum, so the double cast through object unboxes it to the
// concrete enum. It cannot fail because the check above has already proved the exact type; for
// example, a boxed anuij takes this branch and the callee receives an unboxed anuij.
wsnze.zbdzv(writer,(anuij)(object)value);
// Returning right after a match keeps later checks from running. Without it, every remaining
// comparison would still execute, and if a type were ever listed twice its routine would be called
// twice instead of once.
return;
}
// Each further block repeats the same pattern: exact type test, unboxing cast, call, return.
// Checks run strictly in listed order, so a type near the end pays for every comparison above it,
// and each test calls GetType again.
if ((object)value.GetType() == (object)typeof(loawz)) {
cvwbv.tqtkq(writer,(loawz)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(spfki)) {
iejvm.ulrkb(writer,(spfki)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(wlblp)) {
qcnai.cyhva(writer,(wlblp)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(omjgm)) {
fsfuv.orzom(writer,(omjgm)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(lzhgc)) {
pmosk.viozd(writer,(lzhgc)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(gfyno)) {
gbmzc.rlcdk(writer,(gfyno)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(fhtka)) {
jeenl.txhrf(writer,(fhtka)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(aewnw)) {
wwvrn.ogbho(writer,(aewnw)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(qgzjb)) {
onmvz.ucocd(writer,(qgzjb)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(abuoo)) {
lkikb.ksmke(writer,(abuoo)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(goysd)) {
mkpmr.zudwt(writer,(goysd)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(dhpzg)) {
ybuom.omaon(writer,(dhpzg)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(vweyd)) {
sloyn.vnrbn(writer,(vweyd)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(awtvj)) {
hpknq.qmjxj(writer,(awtvj)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(rlukb)) {
sdzib.xdpar(writer,(rlukb)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(ebeyw)) {
chnoc.ywpzg(writer,(ebeyw)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(oernh)) {
tnzrl.dwoia(writer,(oernh)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(nigxd)) {
eevhd.zjrqt(writer,(nigxd)(object)value);
return;
}
// This is the only listed type referenced by a namespace-qualified name, from Rebex.Exchange. The
// matching is no different, so it follows the same exact-type rule as its neighbours.
if ((object)value.GetType() == (object)typeof(Rebex.Exchange.SensitivityChoicesType)) {
ttpyz.ygoih(writer,(Rebex.Exchange.SensitivityChoicesType)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(pvpaw)) {
bqnta.iiebo(writer,(pvpaw)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(wtmfk)) {
mnpmr.jsuee(writer,(wtmfk)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(niwhh)) {
ordjz.hnthi(writer,(niwhh)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(myvpl)) {
seuim.pszbb(writer,(myvpl)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(yjjdf)) {
ekwpg.sxttz(writer,(yjjdf)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(cllzm)) {
blqfj.iazpe(writer,(cllzm)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(senmv)) {
qzlkm.jhpzw(writer,(senmv)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(yjpla)) {
gckzm.plgfn(writer,(yjpla)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(hpoih)) {
cuxta.qsvua(writer,(hpoih)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(onzsj)) {
rtoaj.utlsa(writer,(onzsj)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(qqmju)) {
mxjyw.nvpcd(writer,(qqmju)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(htfmq)) {
kffci.egrbk(writer,(htfmq)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(ckcoa)) {
jducb.piftv(writer,(ckcoa)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(pqxjl)) {
aului.zhlty(writer,(pqxjl)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(fptrd)) {
kgsgk.xhjtz(writer,(fptrd)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(cnvgl)) {
svrdh.bjrve(writer,(cnvgl)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(izlnp)) {
zrejh.oqdlr(writer,(izlnp)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(ysusf)) {
vuggj.ljhvc(writer,(ysusf)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(azvhz)) {
tnvri.wdwuu(writer,(azvhz)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(lkjap)) {
keawf.vnngb(writer,(lkjap)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(yqlqx)) {
udwfd.iramz(writer,(yqlqx)(object)value);
return;
}
// Every callee takes the writer first and the concretely typed value second, so each routine is
// bound at compile time to a single enum type. The runtime type test here bridges the loosely
// typed System.Enum parameter to those strongly typed signatures.
if ((object)value.GetType() == (object)typeof(wmytv)) {
fxfph.frche(writer,(wmytv)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(tqxcf)) {
tcuov.kcnpi(writer,(tqxcf)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(umbjg)) {
tlkvk.wdqvt(writer,(umbjg)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(bzakm)) {
aplms.fiyov(writer,(bzakm)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(bucjh)) {
blcgz.iosjh(writer,(bucjh)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(bknej)) {
tpeju.sauov(writer,(bknej)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(zvlxd)) {
hrkpy.koycx(writer,(zvlxd)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(ubnku)) {
acxup.bjaxc(writer,(ubnku)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(ycdyo)) {
sofnv.fzlpc(writer,(ycdyo)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(fnvcd)) {
plivc.odkdi(writer,(fnvcd)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(cadir)) {
awlbx.qfeuq(writer,(cadir)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(xvpdr)) {
hqmsa.wnlzw(writer,(xvpdr)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(zhhsa)) {
asskl.rtutn(writer,(zhhsa)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(ozart)) {
wxyfg.tplsj(writer,(ozart)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(dbsqu)) {
samjp.elhok(writer,(dbsqu)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(mubsx)) {
wktjy.cvzip(writer,(mubsx)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(erpha)) {
ncnah.hohsd(writer,(erpha)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(ybnmw)) {
ijvhc.dvwwp(writer,(ybnmw)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(lqsmv)) {
elhqn.xryfz(writer,(lqsmv)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(trtro)) {
ljvsa.iqbfw(writer,(trtro)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(zdgtp)) {
oilji.lbmuy(writer,(zdgtp)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(bjseq)) {
uaozx.pauzh(writer,(bjseq)(object)value);
return;
}
// To support another enum, add a block of the same shape before the end. Placement only affects
// how many comparisons run first, because two branches can match the same type only if that type
// is repeated, and then only the earlier block is reached.
if ((object)value.GetType() == (object)typeof(cruxf)) {
rbdca.gcsge(writer,(cruxf)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(yhanv)) {
gbsid.xtgse(writer,(yhanv)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(nvcfn)) {
vcnop.xnfou(writer,(nvcfn)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(ehzkp)) {
sphgb.bsucd(writer,(ehzkp)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(prqqu)) {
qszrb.nesdn(writer,(prqqu)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(eepib)) {
qjwgr.rufur(writer,(eepib)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(xtmdv)) {
zfxmc.nklmf(writer,(xtmdv)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(cquid)) {
iuxre.kljew(writer,(cquid)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(pstaw)) {
toxjc.frnrf(writer,(pstaw)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(qhiud)) {
kbpzg.wzmnl(writer,(qhiud)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(chcpm)) {
molkj.lthzx(writer,(chcpm)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(ktmnk)) {
hclsp.ocmkl(writer,(ktmnk)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(vxsyn)) {
althw.yymsz(writer,(vxsyn)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(stkzn)) {
yfybz.dvikl(writer,(stkzn)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(wxfml)) {
ryspz.cliwp(writer,(wxfml)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(kdurk)) {
pftiy.rznvk(writer,(kdurk)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(jhusq)) {
zyjet.jwwoc(writer,(jhusq)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(vjjlw)) {
qlcfz.tzjbv(writer,(vjjlw)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(ohugo)) {
hwmoi.aamlc(writer,(ohugo)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(fkaij)) {
hmvse.wukeg(writer,(fkaij)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(kfjfy)) {
vxvlc.ncmcy(writer,(kfjfy)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(kwjac)) {
vrsjf.ybaup(writer,(kwjac)(object)value);
return;
}
// Nothing in the chain depends on the numeric value of the enum; the routine is picked by type
// alone. For example, two different enum types each holding the number 3 take two different
// branches.
if ((object)value.GetType() == (object)typeof(veqar)) {
xgojk.lljeq(writer,(veqar)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(lzfug)) {
apqcn.ierbu(writer,(lzfug)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(niybz)) {
dxnvk.ifwuf(writer,(niybz)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(dohxb)) {
rstzt.sqqtc(writer,(dohxb)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(ojxxx)) {
bpbhq.buzeo(writer,(ojxxx)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(rolvg)) {
bqkoi.pgtyd(writer,(rolvg)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(bcpss)) {
rjemm.xpfgu(writer,(bcpss)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(uqqje)) {
ofeky.wvpjl(writer,(uqqje)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(ouhra)) {
rgbgv.vfzgz(writer,(ouhra)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(zbmrn)) {
mrizr.vewww(writer,(zbmrn)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(bbytz)) {
abbzy.jtcck(writer,(bbytz)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(rygwh)) {
zgeee.mvtqq(writer,(rygwh)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(crjjt)) {
djrrz.lvfgy(writer,(crjjt)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(hckfs)) {
mzcth.lnezg(writer,(hckfs)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(hiooj)) {
zqkpp.mytnu(writer,(hiooj)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(qzazd)) {
xuovz.iqjze(writer,(qzazd)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(dosgx)) {
twxon.qdrox(writer,(dosgx)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(agkyq)) {
zvezv.ifoul(writer,(agkyq)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(jowxt)) {
edlqt.mqsxe(writer,(jowxt)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(cnunv)) {
emawp.iuilb(writer,(cnunv)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(vtgyb)) {
jvydr.uzits(writer,(vtgyb)(object)value);
return;
}
// No try/catch surrounds any call, so an exception raised inside a routine passes straight out of
// WriteEnum. Whatever that routine had already sent to the writer stays there, and the caller must
// decide how to recover.
if ((object)value.GetType() == (object)typeof(usjht)) {
wubeg.bzxyp(writer,(usjht)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(yngzk)) {
bijny.cyorg(writer,(yngzk)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(vrvzt)) {
yffzm.dchkx(writer,(vrvzt)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(qtjkk)) {
pzdzy.pvzrm(writer,(qtjkk)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(awoav)) {
wanhe.autoj(writer,(awoav)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(hsusr)) {
oatra.gmwgr(writer,(hsusr)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(xwppq)) {
tgzql.uesqy(writer,(xwppq)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(whled)) {
wpjoc.jecpi(writer,(whled)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(ekeot)) {
oueea.xxudr(writer,(ekeot)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(fxjfn)) {
xtpmw.lweab(writer,(fxjfn)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(drpxw)) {
fsaiv.qbqad(writer,(drpxw)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(urcbp)) {
glzzu.bfwtg(writer,(urcbp)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(riwpf)) {
tspwl.okfdi(writer,(riwpf)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(rnzwz)) {
afgbz.nhgyo(writer,(rnzwz)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(gmjlb)) {
cojwm.kerys(writer,(gmjlb)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(kccjl)) {
aykwn.qpcmg(writer,(kccjl)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(yjitl)) {
bsatz.vtgfb(writer,(yjitl)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(xpqbh)) {
wgwgq.glsdj(writer,(xpqbh)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(xiwsp)) {
jhhyd.fyyis(writer,(xiwsp)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(aaqtl)) {
axejc.ybrav(writer,(aaqtl)(object)value);
return;
}
if ((object)value.GetType() == (object)typeof(tqxcj)) {
hgwbs.ufbkp(writer,(tqxcj)(object)value);
return;
}
// Last check in the chain. A value of any type not listed, such as System.DayOfWeek, reaches this
// test, fails it and falls out of the method silently, so callers get no sign that nothing was
// handled.
if ((object)value.GetType() == (object)typeof(ixisn)) {
// No return follows this call because it is already the final statement reached before the method
// ends.
lugnh.pnaiu(writer,(ixisn)(object)value);
}
}
}
}
